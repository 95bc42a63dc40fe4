/*
 * Checks start-up: an empty operator name is refused, and otherwise login opens one main window
 * that stores the name in MainForm.Maker. Each main-window button opens its own screen with no
 * message box. MySqlHelper falls over from an unreachable primary host to the secondary for both
 * reads and writes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace valnelin.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoginRefusesEmptyNameThenOpensMainWindowWithMaker()
        {
            Ui.Run(() =>
            {
                var login = new LoginForm();
                login.Show();
                Ui.Click(login, "login_btn");
                // WaitUntil pumps until the message box has been answered and recorded.
                Ui.WaitUntil(() => Ui.Messages.Count == 1);
                Assert.Equal("請輸入操作人員姓名", Ui.Messages[0]);
                Assert.Empty(Application.OpenForms.OfType<MainForm>());

                Ui.Find<TextBox>(login, "operator_textBox").Text = "王小明";
                Ui.Click(login, "login_btn");
                // Single proves that the second login opened exactly one main window.
                Assert.Single(Application.OpenForms.OfType<MainForm>());
                Assert.Equal("王小明", MainForm.Maker);
            });
        }

        [Theory]
        [InlineData("purchase_btn", typeof(PurchaseRecordForm))]
        [InlineData("shipment_btn", typeof(ShipmentRecordForm))]
        [InlineData("expense_btn", typeof(ExpenseRecordForm))]
        [InlineData("receipt_btn", typeof(ReceiptLogForm))]
        [InlineData("report_btn", typeof(AccountingReportForm))]
        public void EachMainButtonOpensItsScreen(string button, System.Type screen)
        {
            Ui.Run(() =>
            {
                Form form = Ui.OpenScreen<Form>(button);
                Assert.IsType(screen, form);
                Assert.True(form.Visible);
                // An empty list also rules out unhandled UI exceptions, since Ui records those as
                // messages too.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void FailoverReadsAndWritesOnSecondaryAndStaysThere()
        {
            // Test App.config: primary 127.0.0.2 (nothing listens), secondary 127.0.0.1.
            DbEndpointProvider.SwitchToHost("127.0.0.2");
            // Runs outside Ui.Run, since no window is involved.
            var table = new MySqlHelper().ReadData("SELECT 42 AS answer");
            Assert.Equal(42L, System.Convert.ToInt64(table.Rows[0]["answer"]));
            Assert.Equal("127.0.0.1", DbEndpointProvider.CurrentHost);

            DbEndpointProvider.SwitchToHost("127.0.0.2");
            // ReviseData returns the affected row count as text: 0 for this delete, which matches
            // nothing.
            Assert.Equal("0", new MySqlHelper().ReviseData("DELETE FROM order_collection_proxy WHERE 1 = 0"));
            Assert.Equal("127.0.0.1", DbEndpointProvider.CurrentHost);
        }
    }
}
