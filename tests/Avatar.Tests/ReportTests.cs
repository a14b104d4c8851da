/*
 * Tests of report text and printing. Each test saves notes through NoteTestBase and points
 * ReceiptMain.Id at one of them. The tests check ReportHelper's filled template text and the error
 * shown when no template is marked default. They also check how previewing from the list, or
 * choosing a template from the edit form's print drop-down, raises PrintCount and changes
 * tb_Template.
 */
using System;
using System.Linq;
using System.Text;
using Avatar;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Avatar.Tests
{
    public class ReportTests : NoteTestBase
    {
        /// <summary>
        /// The exact message expected whenever no template has IsDefault set to 'True'.
        /// </summary>
        private const string NoTemplate = "没有默认的打印模板，请先在打印按钮的下拉菜单中选择一个模板！";

        /// <summary>
        /// Returns the raw cell; callers convert it with Convert.ToInt32 whatever type the column
        /// holds.
        /// </summary>
        private static object PrintCountOf(string id)
        {
            return Query("select PrintCount from tb_ReceiptMain where Id = " + id).Rows[0][0];
        }

        /// <summary>The seeded default template filled with a two-line note: main values once, the line row once per line.</summary>
        [Fact]
        public void DefaultTemplateFilledWithNote()
        {
            StartMain();
            string id = SaveNote("C01", "张三", new DateTime(2024, 3, 1, 10, 0, 0), ("G01", "螺丝", "2.5", "4"), ("G02", "螺母", "1", "5"));
            // Set explicitly so that the text is built for this note.
            ReceiptMain.Id = id;

            // The text is split on CRLF only; each assertion then matches one whole line.
            string[] lines = ReportHelper.GetReportText().Split(new[] { "\r\n" }, StringSplitOptions.None);

            Assert.Contains("单据编号：" + ReceiptNoOf(id) + "                    开单日期：2024-03-01 10:00:00", lines);
            Assert.Contains("客户编号：C01    客户名称：张三    客户电话：", lines);
            // Line rows are picked by the two spaces before G0. The first row reads: index 1,
            // quantity 4, price 2.5, discount 10, then 10 and 10 (2.5 × 4).
            Assert.Equal(new[] { "1  G01  螺丝      4  2.5  10  10  10", "2  G02  螺母      5  1  10  5  5" },
                         lines.Where(l => l.Contains("  G0")));
            Assert.Single(lines, l => l.StartsWith("序号"));
            // The two lines give 10 + 5 = 15, which is followed by the same amount in written
            // form.
            Assert.Contains("合计金额：15    大写：壹拾伍元整", lines);
            Assert.Contains("核准：            会计：            开单人：admin", lines);
            // No '[' may remain anywhere in the filled text.
            Assert.DoesNotContain(lines, l => l.Contains("["));
        }

        /// <summary>Without a default template: the error, no text, and printing neither prints nor counts.</summary>
        [Fact]
        public void NoDefaultTemplateGivesError()
        {
            StartMain();
            string id = SaveNote("C01", "张三", new DateTime(2024, 3, 1, 10, 0, 0), ("G01", "螺丝", "2", "1"));
            // Clears the flag on every template, which is the state the error is for.
            DBHelper.Update(new StringBuilder("update tb_Template set IsDefault = 'False'"));
            ReceiptMain.Id = id;

            string text = "";
            Assert.Equal(new[] { NoTemplate }, Answer(() => text = ReportHelper.GetReportText()));
            // text starts as an empty string, so this proves that GetReportText returned null.
            Assert.Null(text);
            ALLHelper.IsPreview = true;
            // With IsPreview set, PrintReport still stops at the same message and counts nothing.
            Assert.Equal(new[] { NoTemplate }, Answer(ReportHelper.PrintReport));
            Assert.Equal(0, Convert.ToInt32(PrintCountOf(id)));
        }

        /// <summary>预览 in the list shows the focused note and adds one to its print count each time; the list keeps that note focused and shows the new count.</summary>
        [Fact]
        public void ListPreviewCountsEachPrint()
        {
            StartMain();
            string id = SaveNote("C01", "张三", new DateTime(2024, 3, 1, 10, 0, 0), ("G01", "螺丝", "2", "1"));
            SaveNote("C02", "李四", new DateTime(2024, 3, 2, 10, 0, 0), ("G01", "螺丝", "2", "1"));
            SaveNote("C03", "王五", new DateTime(2024, 3, 3, 10, 0, 0), ("G01", "螺丝", "2", "1"));
            var gv = Get<GridView>(FrmList.Instance, "gvList");
            // The list shows newest first, so row 2 is the first note saved, id.
            gv.FocusedRowHandle = 2;
            var preview = Get<SimpleButton>(FrmList.Instance, "btnPreview");

            // Each click shows the preview; without a printer Mono's preview may add its own notice.
            var said = new[] { Answer(preview.PerformClick), Answer(preview.PerformClick) };

            Assert.All(said, Assert.NotEmpty);
            // Whatever the preview shows, no message may mention ReportHelper.
            Assert.DoesNotContain(said.SelectMany(s => s), s => s.Contains("ReportHelper"));
            Assert.Equal(2, Convert.ToInt32(PrintCountOf(id)));
            Assert.Equal("admin", Query("select PrintLastMan from tb_ReceiptMain where Id = " + id).Rows[0][0]);
            Assert.Equal(id, gv.GetFocusedRowCellValue("Id").ToString());
            // The list keeps the focus on the same note and shows the count of 2 stored by the two
            // previews.
            Assert.Equal(2, Convert.ToInt32(gv.GetFocusedRowCellValue("PrintCount")));
        }

        /// <summary>Choosing the other template on the arrow makes it the only default, saves the note and prints it once.</summary>
        [Fact]
        public void TemplateMenuMakesDefaultSavesAndPrints()
        {
            StartMain();
            FrmEdit f = FrmEdit.Instance;
            FillNote("C01", "张三", new DateTime(2024, 3, 1, 10, 0, 0), ("G01", "螺丝", "2", "3"));
            // Invokes the drop-down handler directly so that pmTemplate holds the template items
            // the next line searches.
            Call(f, "btnAdd_Preview_ShowDropDownControl", Get<DropDownButton>(f, "btnAdd_Preview"), new ShowDropDownControlEventArgs());
            PopupMenu menu = Get<PopupMenu>(f, "pmTemplate");
            var other = (BarCheckItem)menu.Manager.Items.Single(i => i.Caption == "收据(分格)");

            // The note was only filled, not saved; picking a template must save it and print it
            // once.
            var said = Answer(() => Call(f, "pmTemplate_ItemClick", menu.Manager, new ItemClickEventArgs(other)));

            Assert.NotEmpty(said);
            Assert.DoesNotContain(said, s => s.Contains("ReportHelper"));
            Assert.True(other.Checked);
            // Afterwards, exactly one template is default.
            Assert.Equal(new[] { "收据(分格)" }, Query("select Title from tb_Template where IsDefault = 'True'").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            var notes = Query("select Id, PrintCount from tb_ReceiptMain");
            Assert.Equal(1, notes.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(notes.Rows[0]["PrintCount"]));
            Assert.Equal(1, Convert.ToInt32(Get<GridView>(FrmList.Instance, "gvList").GetRowCellValue(0, "PrintCount")));
            ReceiptMain.Id = notes.Rows[0]["Id"].ToString();
            // The chosen template's text is built from the saved note's customer.
            Assert.Contains("今收到：张三（C01）", ReportHelper.GetReportText());
        }
    }
}
