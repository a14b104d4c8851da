/*
 * Tests of the note list and the edit form. NoteTestBase makes notes the way a user would:
 * FillNote writes grid cells and header editors on the single FrmEdit instance, and SaveNote then
 * invokes the save handler and reads the Id the save left in ReceiptMain.Id. DeleteNote and
 * ReceiptNoOf work on tb_ReceiptMain directly. ListTests uses these helpers to check which notes
 * the list shows and in what order, loading a note back for editing, and the administrator-only
 * receipt number dialog.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Avatar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Avatar.Tests
{
    /// <summary>Notes made as the program makes them: FrmEdit's detail grid, customer and date, then 保存.</summary>
    public abstract class NoteTestBase : TestBase
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so this write runs before
        /// every test derived from this base.
        /// </summary>
        protected NoteTestBase()
        {
            // FrmEdit's clock would overwrite the dates the tests give.
            IniHelper.WriteBoolean("Main", "CanEditDate", false);
        }

        /// <summary>Fills FrmEdit: one row per line (goods no, name, price, quantity; no discount), customer, date.</summary>
        protected static void FillNote(string customerNo, string customerName, DateTime date,
                                       params (string no, string name, string price, string num)[] lines)
        {
            FrmEdit f = FrmEdit.Instance;
            for (int i = 0; i < lines.Length; i++)
            {
                // Row i is indexed directly, so dgvDetail must already hold at least lines.Length
                // rows.
                DataGridViewRow row = f.dgvDetail.Rows[i];
                row.Cells["GoodsNo"].Value = lines[i].no;
                row.Cells["GoodsName"].Value = lines[i].name;
                row.Cells["GoodsPrice"].Value = lines[i].price;
                row.Cells["Num"].Value = lines[i].num;
                // A discount of 10 means no discount here, so a line's subtotal is price times
                // quantity, e.g. 2 × 10 = 20.
                row.Cells["Discount"].Value = "10";
            }
            Get<GridLookUpEdit>(f, "cbbCustomerNo").Text = customerNo;
            Get<TextEdit>(f, "txtCustomerName").Text = customerName;
            Get<DateEdit>(f, "deReceiptDate").DateTime = date;
        }

        /// <summary>Fills FrmEdit and presses 保存; returns the saved note's Id.</summary>
        protected static string SaveNote(string customerNo, string customerName, DateTime date,
                                         params (string no, string name, string price, string num)[] lines)
        {
            FillNote(customerNo, customerName, date, lines);
            FrmEdit f = FrmEdit.Instance;
            // Call invokes the form's click handler by name; the success message is asserted so
            // that a failed save stops the test here rather than returning a stale Id.
            var said = Answer(() => Call(f, "btnAdd_Click", Get<SimpleButton>(f, "btnAdd"), EventArgs.Empty));
            Assert.Equal(new[] { "保存成功，可在【开单记录】界面继续打印" }, said);
            // The save leaves the new note's Id in the static ReceiptMain.Id; read it before the
            // next save replaces it.
            return ReceiptMain.Id;
        }

        /// <summary>The program has no delete: the flag is set in the table.</summary>
        protected static void DeleteNote(string id)
        {
            DBHelper.Update(new StringBuilder("update tb_ReceiptMain set IsDeleted = 1 where Id = " + id));
        }

        protected static string ReceiptNoOf(string id)
        {
            // Reads the first column of the first row; an unknown id throws instead of returning
            // empty.
            return Query("select ReceiptNo from tb_ReceiptMain where Id = " + id).Rows[0][0].ToString();
        }
    }

    public class ListTests : NoteTestBase
    {
        /// <summary>The list shows saved notes newest first, not a deleted one; 修改 loads the focused note into FrmEdit.</summary>
        [Fact]
        public void ListShowsNotesAndEditLoadsOne()
        {
            StartMain();
            string older = SaveNote("C01", "张三", new DateTime(2024, 3, 1, 10, 0, 0), ("G01", "螺丝", "2", "10"), ("G02", "螺母", "1", "5"));
            string newer = SaveNote("C02", "李四", new DateTime(2024, 3, 2, 9, 0, 0), ("G01", "螺丝", "2", "3"));
            string deleted = SaveNote("C02", "李四", new DateTime(2024, 3, 3, 9, 0, 0), ("G01", "螺丝", "2", "1"));
            DeleteNote(deleted);
            // Rebinds the list so that it reflects the flag set directly in the table.
            FrmList.Instance.BindReceiptMain();

            var gv = Get<GridView>(FrmList.Instance, "gvList");
            // Only two rows, newest first; the deleted note is filtered out.
            Assert.Equal(new[] { newer, older }, Enumerable.Range(0, gv.RowCount).Select(i => gv.GetRowCellValue(i, "Id").ToString()));

            Get<ToolStripMenuItem>(FrmMain.Instance, "mnuList").PerformClick();
            Assert.Same(FrmList.Instance, FrmMain.Instance.ActiveMdiChild);
            // Given the order just checked, row 1 is the older note.
            gv.FocusedRowHandle = 1;
            Get<SimpleButton>(FrmList.Instance, "btnEdit").PerformClick();
            Pump();

            FrmEdit f = FrmEdit.Instance;
            Assert.True(f.btnEdit.Enabled);
            Assert.Same(f, FrmMain.Instance.ActiveMdiChild);
            Assert.Equal(ReceiptNoOf(older), f.lblReceiptNo.Text);
            Assert.Equal("张三", Get<TextEdit>(f, "txtCustomerName").Text);
            // Two loaded lines followed by an empty row; the subtotals are 2 × 10 = 20 and 1 × 5 =
            // 5.
            Assert.Equal(new[] { "螺丝", "螺母", "" }, Enumerable.Range(0, 3).Select(i => DgvHelper.GetString(f.dgvDetail, i, "GoodsName")));
            Assert.Equal(new[] { 20m, 5m }, Enumerable.Range(0, 2).Select(i => DgvHelper.GetDecimal(f.dgvDetail, i, "SubTotal")));
        }

        /// <summary>Double-clicking the number caption: refused for a non-administrator; an administrator's dialog changes the number a note is saved with.</summary>
        [Fact]
        public void NumberDialogOnlyForAdministrator()
        {
            StartMain();
            FrmEdit f = FrmEdit.Instance;
            // Typed as object because it is only passed on as the handler's sender.
            object caption = Get<object>(f, "itemReceiptNo");

            CurrentUser.Power = "操作员";
            Assert.Equal(new[] { "只有管理员权限才能使用该功能" }, Answer(() => Call(f, "itemReceiptNo_DoubleClick", caption, EventArgs.Empty)));
            // The refusal comes before any dialog is opened.
            Assert.DoesNotContain(FrmMain.Instance.MdiChildren, c => c is FrmReceiptNo);

            CurrentUser.Power = "管理员";
            Call(f, "itemReceiptNo_DoubleClick", caption, EventArgs.Empty);
            Pump();
            FrmReceiptNo dialog = FrmMain.Instance.MdiChildren.OfType<FrmReceiptNo>().Single();
            TextEdit txt = Get<TextEdit>(dialog, "txtReceiptNo");
            Assert.Equal(f.lblReceiptNo.Text, txt.Text);
            // Padded on purpose: the label below must receive the trimmed number.
            txt.Text = " 201801010099 ";
            Get<SimpleButton>(dialog, "btnOk").PerformClick();
            Pump();

            Assert.Equal("201801010099", f.lblReceiptNo.Text);
            Assert.True(dialog.IsDisposed);
            string id = SaveNote("C01", "张三", new DateTime(2024, 3, 1, 10, 0, 0), ("G01", "螺丝", "2", "1"));
            // The next save writes the number from the dialog to tb_ReceiptMain.
            Assert.Equal("201801010099", ReceiptNoOf(id));
        }
    }
}
