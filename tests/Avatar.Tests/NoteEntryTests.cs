using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Avatar.Tests
{
    public class NoteEntryTests : TestBase
    {
        /// <summary>
        /// Read once when the class loads; receipt numbers are this yyyyMMdd date followed by four
        /// digits.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyyMMdd");

        private static FrmEdit F => FrmEdit.Instance;

        private static DataGridView Dgv => FrmEdit.Instance.dgvDetail;

        /// <summary>Types one detail line as a user would (the row made current first); no message may appear.</summary>
        private static void Line(int row, string no, string name, string price, string num, string discount)
        {
            Assert.Empty(Answer(() =>
            {
                Dgv.CurrentCell = Dgv.Rows[row].Cells["GoodsNo"];
                DataGridViewCellCollection c = Dgv.Rows[row].Cells;
                c["GoodsNo"].Value = no;
                c["GoodsName"].Value = name;
                c["GoodsPrice"].Value = price;
                c["Discount"].Value = discount;
                c["Num"].Value = num;
            }));
        }

        private static void SetCell(int row, string col, string value)
        {
            Assert.Empty(Answer(() =>
            {
                Dgv.CurrentCell = Dgv.Rows[row].Cells[col];
                Dgv.Rows[row].Cells[col].Value = value;
            }));
        }

        private static decimal Cell(int row, string col) => Convert.ToDecimal(Dgv.Rows[row].Cells[col].Value);

        private static decimal Box(string name) => Convert.ToDecimal(Get<TextEdit>(F, name).Text);

        private static string[] Save() => Answer(Get<SimpleButton>(F, "btnAdd").PerformClick).ToArray();

        private static DataRowCollection Rows(string sql) => Query(sql).Rows;

        /// <summary>A two-line note saves main row, lines, a new customer and the goods; the lookup fills a known customer; the form moves on.</summary>
        [Fact]
        public void SaveNoteWithTwoLines()
        {
            DBHelper.Update(new StringBuilder("insert into tb_Customer (CustomerNo, CustomerName, CustomerPhone, CustomerAddress) values ('C01','张三','13800000000','北京路1号')"));
            StartMain();
            // With no notes today, the first number is the date plus 0001.
            Assert.Equal(Today + "0001", F.lblReceiptNo.Text);

            var customer = Get<GridLookUpEdit>(F, "cbbCustomerNo");
            customer.EditValue = "C01";
            Assert.Equal("张三", Get<TextEdit>(F, "txtCustomerName").Text);
            Assert.Equal("13800000000", Get<TextEdit>(F, "txtCustomerPhone").Text);
            Assert.Equal("北京路1号", Get<TextEdit>(F, "txtCustomerAddress").Text);
            // Typing a customer number that is not stored clears the fields the lookup filled.
            customer.Text = "C02";
            Assert.Equal("", Get<TextEdit>(F, "txtCustomerName").Text);
            Get<TextEdit>(F, "txtCustomerName").Text = "李四";

            Get<DateEdit>(F, "deReceiptDate").DateTime = new DateTime(2024, 5, 6, 7, 8, 9);
            Line(0, "G1", "螺丝", "10", "3", "8");
            Line(1, "G2", "螺母", "2.5", "4", "10");
            Get<TextEdit>(F, "txtPrepay").Text = "20";

            Assert.Equal(new[] { "保存成功，可在【开单记录】界面继续打印" }, Save());

            DataRow m = Rows("select * from tb_ReceiptMain").Cast<DataRow>().Single();
            Assert.Equal(Today + "0001", m["ReceiptNo"]);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), Convert.ToDateTime(m["ReceiptDate"]));
            Assert.Equal("C02", m["CustomerNo"]);
            Assert.Equal("admin", m["Creator"]);
            Assert.Equal(new[] { 40m, 34m, 20m, 14m }, new[] { "Total", "ActualTotal", "Prepay", "Unpay" }.Select(c => Convert.ToDecimal(m[c])));
            // The words are for Total (40), not ActualTotal.
            Assert.Equal("肆拾元整", m["TotalBig"]);
            Assert.Equal("4", m["Total2"]);
            Assert.Equal("0", m["Total1"]);

            var lines = Rows("select * from tb_ReceiptDetail order by [Index]");
            Assert.Equal(new[] { "1 G1 30 24 叁", "2 G2 10 10 肆" }, lines.Cast<DataRow>().Select(r =>
                $"{r["Index"]} {r["GoodsNo"]} {Convert.ToDecimal(r["SubTotal"]):0.##} {Convert.ToDecimal(r["ActualSubTotal"]):0.##} {r["NumBig"]}"));
            Assert.Equal("李四", Rows("select CustomerName from tb_Customer where CustomerNo = 'C02'")[0][0]);
            // Goods numbers not yet stored are added on saving.
            Assert.Equal(new[] { "G1", "G2" }, Rows("select GoodsNo from tb_Goods order by GoodsNo").Cast<DataRow>().Select(r => r[0]));

            // After saving, the form takes the next number and clears itself; the list already
            // holds the new note.
            Assert.Equal(Today + "0002", F.lblReceiptNo.Text);
            Assert.Equal("", customer.Text);
            Assert.Equal("", Convert.ToString(Dgv.Rows[0].Cells["GoodsNo"].Value));
            Assert.Equal(0m, Box("txtTotal"));
            Assert.Equal(1, Get<GridView>(FrmList.Instance, "gvList").RowCount);
        }

        /// <summary>A note with no lines, and one whose total is zero, are refused and nothing is stored.</summary>
        [Fact]
        public void EmptyNoteAndZeroTotalRefused()
        {
            StartMain();
            Assert.Equal(new[] { "请至少填写一行单据明细" }, Save());

            // With no price or quantity the line totals 0, so the note is refused.
            Line(0, "G1", "螺丝", "", "", "");
            Assert.Equal(new[] { "合计金额不能小于或等于 0 ，\n\n 填写下面的单据明细会自动计算出合计金额！" }, Save());

            Assert.Empty(Rows("select * from tb_ReceiptMain"));
            Assert.Empty(Rows("select * from tb_ReceiptDetail"));
            // Refused saves take no number.
            Assert.Equal(Today + "0001", F.lblReceiptNo.Text);
        }

        /// <summary>Editing a saved note (as the list's 修改 opens it) loads each line as saved, replaces its lines and counts the edit.</summary>
        [Fact]
        public void EditReplacesLinesAndCountsEdit()
        {
            StartMain();
            Line(0, "G1", "螺丝", "9.99", "3", "7.5");
            Line(1, "G2", "螺母", "12.345", "1", "10");
            Save();
            string id = Rows("select Id from tb_ReceiptMain")[0][0].ToString();

            Assert.Empty(Answer(() =>
            {
                // These are the same steps the list's 修改 takes.
                ReceiptMain.Id = id;
                F.btnEdit.Tag = id;
                F.BeginEdit();
                F.ShowReceipt();
            }));
            Assert.Equal(Today + "0001", F.lblReceiptNo.Text);
            Assert.Equal("G2", Dgv.Rows[1].Cells["GoodsNo"].Value);
            // 9.99×3=29.97 and 12.345×1 rounds to 12.35, so the total is 42.32.
            Assert.Equal(42.32m, Box("txtTotal"));
            Assert.Equal(new[] { 3m, 22.48m, 12.35m, 34.83m }, new[] { Cell(0, "Num"), Cell(0, "ActualSubTotal"), Cell(1, "SubTotal"), Box("txtActualTotal") });

            Line(0, "G1", "螺丝", "10", "5", "8");
            Line(1, "G3", "垫片", "1", "6", "10");
            Assert.Equal(new[] { "修改成功！" }, Answer(F.btnEdit.PerformClick));

            // The old lines are replaced, not merged: G2 is gone and G3 takes its place.
            Assert.Equal(new[] { "G1 5", "G3 6" }, Rows("select GoodsNo, Num from tb_ReceiptDetail where Id = " + id + " order by [Index]")
                .Cast<DataRow>().Select(r => $"{r[0]} {Convert.ToDecimal(r[1]):0.##}"));
            DataRow m = Rows("select * from tb_ReceiptMain").Cast<DataRow>().Single();
            // Editing keeps the note's number.
            Assert.Equal(Today + "0001", m["ReceiptNo"]);
            // 10×5=50 plus 1×6=6 gives 56; the actual total is 50×0.8=40 plus 6, which is 46.
            Assert.Equal(56m, Convert.ToDecimal(m["Total"]));
            Assert.Equal(46m, Convert.ToDecimal(m["ActualTotal"]));
            Assert.Equal(1, Convert.ToInt32(m["DataEditCount"]));
            // The edit button is off again once the edit is saved.
            Assert.False(F.btnEdit.Enabled);
        }

        /// <summary>A line's discount price, subtotal and actual subtotal, the way back from either subtotal, the totals, the balance and the deposit key filter.</summary>
        [Fact]
        public void LineAmountsTotalsAndBalance()
        {
            StartMain();
            Line(0, "G1", "螺丝", "25", "2", "8");
            // At discount 8 the price 25 becomes 20; 2 pieces give 50, and 40 after the discount.
            Assert.Equal(new[] { 20m, 50m, 40m }, new[] { "DiscountPrice", "SubTotal", "ActualSubTotal" }.Select(c => Cell(0, c)));
            Line(1, "G2", "螺母", "12.345", "1", "10");
            // The discount price keeps all three decimals, while both subtotals are rounded to
            // cents.
            Assert.Equal(new[] { 12.345m, 12.35m, 12.35m }, new[] { "DiscountPrice", "SubTotal", "ActualSubTotal" }.Select(c => Cell(1, c)));

            // The quantity is worked back from the subtotal, 75/25=3, and the actual subtotal then
            // becomes 3×20=60.
            SetCell(0, "SubTotal", "75");
            Assert.Equal(new[] { 3m, 60m }, new[] { "Num", "ActualSubTotal" }.Select(c => Cell(0, c)));
            // From the actual side, 80/20=4, which gives a subtotal of 4×25=100.
            SetCell(0, "ActualSubTotal", "80");
            Assert.Equal(new[] { 4m, 100m }, new[] { "Num", "SubTotal" }.Select(c => Cell(0, c)));
            // 100+12.35=112.35; the actual total is 80+12.35=92.35.
            Assert.Equal(112.35m, Box("txtTotal"));
            Assert.Equal(92.35m, Box("txtActualTotal"));

            var prepay = Get<TextEdit>(F, "txtPrepay");
            prepay.Text = "50";
            // 92.35−50=42.35.
            Assert.Equal(42.35m, Box("txtUnpay"));
            prepay.Text = "";
            Assert.Equal(0m, Box("txtUnpay"));

            prepay.Text = "1.5";
            // Handled true means the key is refused: a letter is refused, a digit is allowed, and
            // a second point is refused because "1.5" already has one.
            Assert.Equal(new[] { true, false, true }, new[] { 'a', '7', '.' }.Select(ch =>
            {
                var e = new KeyPressEventArgs(ch);
                Call(prepay, "OnKeyPress", e);
                return e.Handled;
            }));

            // With the discount cleared, a new quantity leaves no stale actual subtotal behind.
            SetCell(0, "Discount", "");
            SetCell(0, "Num", "5");
            Assert.Equal(new[] { 125m, 0m, 12.35m }, new[] { Cell(0, "SubTotal"), Cell(0, "ActualSubTotal"), Box("txtActualTotal") });
        }

        /// <summary>Money in capital words, quantities in words, and the single digits by position.</summary>
        [Fact]
        public void MoneyWordsAndDigitPositions()
        {
            Assert.Equal("壹佰贰拾叁元肆角伍分", RMBHelper.MoneyToCHS(123.45m));
            Assert.Equal("壹佰元整", RMBHelper.MoneyToCHS(100m));
            Assert.Equal("零元整", RMBHelper.MoneyToCHS(0m));
            // Zeros inside the number are read as one 零 (tens and hundreds, and the missing 角).
            Assert.Equal("壹仟零伍元零柒分", RMBHelper.MoneyToCHS(1005.07m));
            // With 分 at zero the words end at 角, with no 整.
            Assert.Equal("壹拾万零叁元伍角", RMBHelper.MoneyToCHS(100003.5m));
            Assert.Equal("壹亿零壹万元整", RMBHelper.MoneyToCHS(100010000m));

            Assert.Equal("拾贰", RMBHelper.NumberToCHS(12m));
            Assert.Equal("贰点伍", RMBHelper.NumberToCHS(2.5m));
            Assert.Equal("壹佰零伍", RMBHelper.NumberToCHS(105m));

            // Position 2 is the 分 digit, 3 the 角, 4 the units, and so on upwards; 1234.5 has its 1
            // at position 7 and nothing at 8.
            Assert.Equal(new[] { "0", "0", "5", "4", "1", "" }, new[] { 1, 2, 3, 4, 7, 8 }.Select(p => StringHelper.GetDigitOfNumber(1234.5m, p)));
            // For 0.07 the units position gives "0", and the tens position, above the number,
            // gives "".
            Assert.Equal(new[] { "7", "0", "" }, new[] { 2, 4, 5 }.Select(p => StringHelper.GetDigitOfNumber(0.07m, p)));
        }

        /// <summary>With the clock off, the date box starts at the current time, so a note saved without touching it carries today's date.</summary>
        [Fact]
        public void DateStartsTodayWithClockOff()
        {
            IniHelper.WriteBoolean("Main", "CanEditDate", false);
            StartMain();
            Line(0, "G1", "螺丝", "10", "3", "10");

            Assert.Equal(new[] { "保存成功，可在【开单记录】界面继续打印" }, Save());
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Rows("select ReceiptDate from tb_ReceiptMain")[0][0]).Date);
        }

        /// <summary>A right click on a column header opens the column menu; unticking hides the column, and after a restart it stays hidden.</summary>
        [Fact]
        public void HeaderMenuHidesColumnAfterRestart()
        {
            StartMain();
            // Row index −1 marks a click on the header.
            var args = new DataGridViewCellMouseEventArgs(Dgv.Columns["GoodsSpec"].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Call(Dgv, "OnColumnHeaderMouseClick", args);
            BarItem spec = Get<PopupMenu>(F, "pmHead").ItemLinks.Single(i => i.Caption == "规格");
            Assert.True(((BarCheckItem)spec).Checked);

            Call(spec, "OnItemClick");
            Assert.False(Dgv.Columns["GoodsSpec"].Visible);

            Timer clock = Get<Timer>(F, "timerReceiptDate");
            // Closing the main form stops the date clock.
            FrmMain.Instance.Dispose();
            Assert.False(clock.Enabled);
            StartMain();
            Assert.False(Dgv.Columns["GoodsSpec"].Visible);
            Assert.True(Dgv.Columns["GoodsName"].Visible);
        }

        /// <summary>The next number follows today's highest; a number taken meanwhile is replaced on saving.</summary>
        [Fact]
        public void NextNumberAndExistsCheck()
        {
            string yesterday = DateTime.Now.AddDays(-1).ToString("yyyyMMdd");
            // The highest four-digit number today is 0012, so the next is 0013. Yesterday's 0099
            // and today's longer 00123 do not count.
            DBHelper.Update(new StringBuilder("insert into tb_ReceiptMain (Id, ReceiptNo) values " +
                $"(1,'{Today}0007'), (2,'{Today}0012'), (3,'{yesterday}0099'), (4,'{Today}00123')"));
            Assert.Equal(Today + "0013", ReceiptNoHelper.GetReceiptNo());
            Assert.True(ReceiptNoHelper.ExistsReceiptNo(Today + "0007"));
            Assert.False(ReceiptNoHelper.ExistsReceiptNo(Today + "0008"));

            StartMain();
            Assert.Equal(Today + "0013", F.lblReceiptNo.Text);
            // 0013 is taken behind the form's back, so saving stores 0014 and the form then moves
            // on to 0015.
            DBHelper.Update(new StringBuilder($"insert into tb_ReceiptMain (Id, ReceiptNo) values (5,'{Today}0013')"));
            Line(0, "G1", "螺丝", "10", "1", "10");
            Assert.Single(Save());

            Assert.Equal(Today + "0014", Rows("select ReceiptNo from tb_ReceiptMain where Id > 5")[0][0]);
            Assert.Equal(Today + "0015", F.lblReceiptNo.Text);
        }
    }
}
