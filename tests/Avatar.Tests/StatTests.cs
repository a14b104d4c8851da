/*
 * Tests of the statistics form, which is opened from the main window's menu. SaveNotes builds a
 * fixed data set, OpenStat opens the form, and Stat presses its statistics button. Each test then
 * reads three grids: the notes, their lines and the per-goods sums. The tests check totals and
 * footers, the date, customer and own-notes filters, expand and collapse, the Excel export, and
 * how column layouts are saved, restored and reset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Avatar;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MiniExcelLibs;
using Xunit;

namespace Avatar.Tests
{
    public class StatTests : NoteTestBase
    {
        /// <summary>
        /// Midnight of each day; the notes add hours, so a range that begins and ends on the same
        /// day must still include them.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2024, 3, 1), Day2 = new DateTime(2024, 3, 2);

        /// <summary>Three notes over two days for two customers, and a deleted fourth; returns the three Ids.</summary>
        private static string[] SaveNotes()
        {
            // Note 1 totals 2 × 10 + 1 × 5 = 25, note 2 totals 6 and note 3 totals 4, 35 in all;
            // the deleted note's 200 must never be counted.
            string n1 = SaveNote("C01", "张三", Day1.AddHours(10), ("G01", "螺丝", "2", "10"), ("G02", "螺母", "1", "5"));
            string n2 = SaveNote("C02", "李四", Day2.AddHours(9), ("G01", "螺丝", "2", "3"));
            string n3 = SaveNote("C01", "张三", Day2.AddHours(15), ("G02", "螺母", "1", "4"));
            // The deleted note's Id is not returned; the tests only check that it is absent.
            DeleteNote(SaveNote("C02", "李四", Day2.AddHours(16), ("G01", "螺丝", "2", "100")));
            return new[] { n1, n2, n3 };
        }

        /// <summary>Opens 单据统计 from the main window's menu.</summary>
        private static FrmStat OpenStat()
        {
            Get<ToolStripMenuItem>(FrmMain.Instance, "mnuStat").PerformClick();
            Pump();
            // Single fails if the menu opened no statistics window or more than one.
            return FrmMain.Instance.MdiChildren.OfType<FrmStat>().Single();
        }

        private static void Stat(FrmStat stat)
        {
            Get<SimpleButton>(stat, "btnStat").PerformClick();
        }

        /// <summary>
        /// Each value is turned into text, so a null cell value would throw.
        /// </summary>
        private static List<string> Values(GridView gv, string field)
        {
            return Enumerable.Range(0, gv.RowCount).Select(i => gv.GetRowCellValue(i, field).ToString()).ToList();
        }

        /// <summary>统计 with no box ticked: the non-deleted notes with their lines, all lines, and per-goods sums with footers; expand all.</summary>
        [Fact]
        public void StatWithoutFiltersShowsAllNotDeleted()
        {
            StartMain();
            string[] ids = SaveNotes();
            FrmStat stat = OpenStat();
            Stat(stat);

            var gvMain = Get<GridView>(stat, "gvStat_ReceiptMain");
            // Sorted because row order is not under test; the deleted note must be absent.
            Assert.Equal(ids, Values(gvMain, "Id").OrderBy(s => s));
            Assert.Equal(35m, gvMain.Columns["Total"].SummaryItem.SummaryValue);
            // The Status footer counts the notes: 3.
            Assert.Equal(3, gvMain.Columns["Status"].SummaryItem.SummaryValue);
            var master = ((DataSet)Get<GridControl>(stat, "gcStat_Receipt").DataSource).Tables[0];
            // The grid is bound to a DataSet whose first table holds the notes; the relation named
            // here links each note to its lines.
            DataRow first = master.Select("Id = " + ids[0]).Single();
            Assert.Equal(new[] { "螺丝", "螺母" }, first.GetChildRows("单据明细").Select(r => r["GoodsName"].ToString()));

            var gvDetail = Get<GridView>(stat, "gvStat_Detail");
            // 2 + 1 + 1 lines across the three kept notes.
            Assert.Equal(4, gvDetail.RowCount);
            Assert.Equal(35m, gvDetail.Columns["SubTotal"].SummaryItem.SummaryValue);
            Assert.Contains("李四", Values(gvDetail, "CustomerName"));

            var gvSale = Get<GridView>(stat, "gvStat_Sale");
            var sums = Enumerable.Range(0, gvSale.RowCount).ToDictionary(i => gvSale.GetRowCellValue(i, "GoodsNo").ToString(),
                                                                          i => Convert.ToDecimal(gvSale.GetRowCellValue(i, "SumNum")));
            // G01 is 10 + 3 = 13 and G02 is 5 + 4 = 9; the deleted note's 100 of G01 is left out.
            Assert.Equal(new Dictionary<string, decimal> { { "G01", 13m }, { "G02", 9m } }, sums);
            Assert.Equal(35m, gvSale.Columns["SumSubTotal"].SummaryItem.SummaryValue);
            // The GoodsNo footer counts the goods rows: 2.
            Assert.Equal(2, gvSale.Columns["GoodsNo"].SummaryItem.SummaryValue);

            var expand = Get<BarItem>(stat, "barBtnExpand");
            // The same item toggles: the first click expands every note row and the second
            // collapses them.
            Call(stat, "popupMenuItem_ItemClick", expand, new ItemClickEventArgs(expand));
            Assert.Equal(new[] { true, true, true }, Enumerable.Range(0, 3).Select(gvMain.GetMasterRowExpanded));
            Call(stat, "popupMenuItem_ItemClick", expand, new ItemClickEventArgs(expand));
            Assert.Equal(new[] { false, false, false }, Enumerable.Range(0, 3).Select(gvMain.GetMasterRowExpanded));
        }

        /// <summary>汇总 keeps fractional sums when the first goods' sums are whole.</summary>
        [Fact]
        public void SaleSumsKeepFractions()
        {
            StartMain();
            // G01's sums are whole: 10 × 5 + 10 × 2 = 70 and 7 pieces. G02 (13.5) and G03
            // (quantity 2.5) carry fractions, so the total is 70 + 13.5 + 5 = 88.5.
            SaveNote("C01", "张三", Day1, ("G01", "螺丝", "10", "5"), ("G02", "螺母", "4.5", "3"));
            SaveNote("C01", "张三", Day2, ("G01", "螺丝", "10", "2"), ("G03", "垫片", "2", "2.5"));
            FrmStat stat = OpenStat();
            Stat(stat);

            var gvSale = Get<GridView>(stat, "gvStat_Sale");
            Func<string, string> sums = field => string.Join(" ", Enumerable.Range(0, gvSale.RowCount)
                .Select(i => gvSale.GetRowCellValue(i, "GoodsNo") + "=" + Convert.ToDecimal(gvSale.GetRowCellValue(i, field))));
            Assert.Equal("G01=70 G02=13.5 G03=5", sums("SumSubTotal"));
            Assert.Equal("G01=7 G02=3 G03=2.5", sums("SumNum"));
            Assert.Equal(88.5m, gvSale.Columns["SumSubTotal"].SummaryItem.SummaryValue);
            var table = (DataTable)gvSale.GridControl.DataSource;
            // Both sum columns are double in the bound table, so the fractions survive.
            Assert.Equal(typeof(double), table.Columns["SumSubTotal"].DataType);
            Assert.Equal(typeof(double), table.Columns["SumNum"].DataType);
        }

        /// <summary>The date boxes (both ends inclusive) and the customer box narrow all three grids.</summary>
        [Fact]
        public void DateAndCustomerBoxesNarrowAllGrids()
        {
            StartMain();
            string[] ids = SaveNotes();
            FrmStat stat = OpenStat();
            var gvMain = Get<GridView>(stat, "gvStat_ReceiptMain");
            var gvDetail = Get<GridView>(stat, "gvStat_Detail");
            var gvSale = Get<GridView>(stat, "gvStat_Sale");

            Get<CheckBox>(stat, "chkBeginDate").Checked = true;
            Get<CheckBox>(stat, "chkEndDate").Checked = true;
            Get<DateEdit>(stat, "deBeginDate").DateTime = Day1;
            // The range begins and ends on the same day yet still includes the 10:00 note, so the
            // end date covers that whole day.
            Get<DateEdit>(stat, "deEndDate").DateTime = Day1;
            Stat(stat);
            Assert.Equal(new[] { ids[0] }, Values(gvMain, "Id"));
            Assert.Equal(2, gvDetail.RowCount);
            Assert.Equal(new[] { "G01", "G02" }, Values(gvSale, "GoodsNo").OrderBy(s => s));

            Get<DateEdit>(stat, "deBeginDate").DateTime = Day2;
            Get<DateEdit>(stat, "deEndDate").DateTime = Day2;
            Get<CheckBox>(stat, "chkCustomerNo").Checked = true;
            // On Day2 only note 3 is for C01; note 2 is for another customer and the 16:00 note is
            // deleted.
            Get<GridLookUpEdit>(stat, "cbbCustomerNo").Text = "C01";
            Stat(stat);
            Assert.Equal(new[] { ids[2] }, Values(gvMain, "Id"));
            Assert.Equal(new[] { "螺母" }, Values(gvDetail, "GoodsName"));
            // Note 3 has a single line: 4 of G02.
            Assert.Equal(new[] { "4" }, Values(gvSale, "SumNum"));
        }

        /// <summary>With IsOnlyShowOwn a non-administrator sees only the notes he made; an administrator sees all.</summary>
        [Fact]
        public void OnlyShowOwnLimitsNonAdministrator()
        {
            StartMain();
            SaveNote("C01", "张三", Day1, ("G01", "螺丝", "2", "10"));
            // Notes saved from here on are made under clerk; the first note was made under the
            // previous user.
            CurrentUser.Username = "clerk";
            string own = SaveNote("C02", "李四", Day1, ("G02", "螺母", "1", "5"));
            CurrentUser.Power = "操作员";
            IniHelper.WriteBoolean("Setting", "IsOnlyShowOwn", true);
            FrmStat stat = OpenStat();

            // As a non-administrator with IsOnlyShowOwn on, all three grids hold only clerk's
            // note.
            Stat(stat);
            Assert.Equal(new[] { own }, Values(Get<GridView>(stat, "gvStat_ReceiptMain"), "Id"));
            Assert.Equal(new[] { "G02" }, Values(Get<GridView>(stat, "gvStat_Detail"), "GoodsNo"));
            Assert.Equal(new[] { "G02" }, Values(Get<GridView>(stat, "gvStat_Sale"), "GoodsNo"));

            CurrentUser.Power = "管理员";
            // Same form and same setting; only the power changes, and both notes come back.
            Stat(stat);
            Assert.Equal(2, Get<GridView>(stat, "gvStat_ReceiptMain").RowCount);
        }

        /// <summary>导出主记录 writes an .xlsx whose first row is the shown columns' captions, then one row per note.</summary>
        [Fact]
        public void ExportWritesCaptionsAsHeader()
        {
            StartMain();
            string[] ids = SaveNotes();
            FrmStat stat = OpenStat();
            Stat(stat);

            // The single message is a fixed prefix, a newline, then the path of the written file.
            string said = Answer(Get<SimpleButton>(stat, "btnExportReceiptMain").PerformClick).Single();

            Assert.StartsWith("导出成功：\n", said);
            string file = said.Substring("导出成功：\n".Length);
            Assert.Equal(".xlsx", Path.GetExtension(file));
            // Each row's values in column order; MiniExcel reads the header as row 0 of the data.
            var rows = MiniExcel.Query(file).Cast<IDictionary<string, object>>().Select(r => r.Values.Select(v => v?.ToString()).ToList()).ToList();
            var captions = Get<GridView>(stat, "gvStat_ReceiptMain").Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.Caption);
            Assert.Equal(new[] { "单据状态", "单据编号", "开单日期", "客户编号" }, rows[0].Take(4));
            Assert.Equal(captions, rows[0]);
            // A column with this caption must not be exported.
            Assert.DoesNotContain("字体颜色", rows[0]);
            // Column 1 holds the receipt numbers; both sides are sorted because row order is not
            // under test.
            Assert.Equal(ids.Select(ReceiptNoOf).OrderBy(s => s), rows.Skip(1).Select(r => r[1]).OrderBy(s => s));
        }

        /// <summary>A changed layout is saved on close and restored on opening; 恢复默认显示格式 brings the default columns back and deletes the saved layouts.</summary>
        [Fact]
        public void RestoreDefaultLayout()
        {
            StartMain();
            FrmStat stat = OpenStat();
            GridColumnCollection columns = Get<GridView>(stat, "gvStat_ReceiptMain").Columns;
            columns["CustomerName"].VisibleIndex = 0;
            columns["Total"].Width = 300;
            // Closing saves the layout to a file under Dir/Layout, named by form and view.
            stat.Close();
            Pump();
            string layouts = Path.Combine(Dir, "Layout");
            Assert.Contains(Path.Combine(layouts, "FrmStat.gvStat_ReceiptMain.xml"), Directory.GetFiles(layouts));

            stat = OpenStat();
            columns = Get<GridView>(stat, "gvStat_ReceiptMain").Columns;
            // Reopening restores both the moved column and the width.
            Assert.Equal(0, columns["CustomerName"].VisibleIndex);
            Assert.Equal(300, columns["Total"].Width);

            var restore = Get<BarItem>(stat, "barBtnRestoreLayout");
            // Restoring resets the columns to their default order and removes every saved layout
            // file in the folder.
            Call(stat, "popupMenuItem_ItemClick", restore, new ItemClickEventArgs(restore));
            columns = Get<GridView>(stat, "gvStat_ReceiptMain").Columns;
            Assert.Equal(new[] { "Status", "ReceiptNo", "ReceiptDate", "CustomerNo", "CustomerName" },
                         columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Take(5).Select(c => c.FieldName));
            Assert.NotEqual(300, columns["Total"].Width);
            Assert.Empty(Directory.GetFiles(layouts));
        }
    }
}
