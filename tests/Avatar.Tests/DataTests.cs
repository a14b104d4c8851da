/*
 * Tests of sign-in, of the all-or-nothing batch insert, and of edit-form choices that survive a
 * restart of the main window. Each test drives the real forms and DBHelper, then checks the
 * messages shown, the dialog result, the current user or the table contents.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Xunit;

namespace Avatar.Tests
{
    public class DataTests : TestBase
    {
        /// <summary>A wrong password keeps the sign-in open with a message; the right one closes it with OK and sets the user.</summary>
        [Fact]
        public void SignIn()
        {
            // Cleared first so that the null check after the failed attempt proves the wrong
            // password set nothing.
            CurrentUser.Username = null;
            CurrentUser.Power = null;
            using (var login = new FrmLogin())
            {
                login.Show();
                Pump();
                var password = Get<TextEdit>(login, "txtPassword");
                var ok = Get<SimpleButton>(login, "btnLogin");
                Assert.Equal("admin", Get<ComboBoxEdit>(login, "cbbUsername").Text);

                password.Text = "654321";
                // Answer returns the messages shown during the click: exactly one here, while the
                // form stays open with DialogResult None.
                Assert.Equal(new[] { "用户名或密码错误" }, Answer(ok.PerformClick));
                Assert.True(login.Visible);
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.Null(CurrentUser.Username);

                password.Text = "123456";
                Assert.Empty(Answer(ok.PerformClick));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("admin", CurrentUser.Username);
                Assert.Equal("管理员", CurrentUser.Power);
            }
        }

        /// <summary>A batch whose second statement fails is rolled back whole and the reason is shown.</summary>
        [Fact]
        public void FailedInsertBatchLeavesNoRow()
        {
            var sql = new StringBuilder(" insert into tb_Customer (CustomerNo) values ('K1');");
            sql.Append(" insert into tb_NoSuchTable (X) values (1);");
            // Starts true so the assertion below proves Insert returned false rather than the
            // value staying unset.
            bool saved = true;

            var messages = Answer(() => saved = DBHelper.Insert(sql));

            Assert.False(saved);
            Assert.Single(messages);
            Assert.StartsWith("保存失败", messages[0]);
            // The first insert is valid on its own, so finding no K1 row shows the whole batch was
            // rolled back.
            Assert.Empty(Query("select * from tb_Customer where CustomerNo = 'K1'").Rows);
        }

        /// <summary>The status chosen and the hand-entered date mode are read back by a new FrmEdit (Config.ini).</summary>
        [Fact]
        public void EditFormChoicesSurviveRestart()
        {
            var main = StartMain();
            FrmEdit.Instance.cbbStatus.SelectedIndex = 2;
            // Invokes the caption's double-click handler by name, which switches the receipt date
            // to hand entry: its timer stops and the editor becomes writable.
            Call(FrmEdit.Instance, "itemReceiptDate_DoubleClick", Get<LayoutControlItem>(FrmEdit.Instance, "itemReceiptDate"), EventArgs.Empty);
            // Disposing the main window ends this session; the second StartMain builds new forms
            // that can only get these choices back from Config.ini.
            main.Dispose();

            StartMain();
            Assert.Equal(2, FrmEdit.Instance.cbbStatus.SelectedIndex);
            Assert.Equal("已送货", FrmEdit.Instance.cbbStatus.Text);
            Assert.False(Get<Timer>(FrmEdit.Instance, "timerReceiptDate").Enabled);
            Assert.False(Get<DateEdit>(FrmEdit.Instance, "deReceiptDate").ReadOnly);
        }
    }
}
