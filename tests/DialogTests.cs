/*
 * Tests three dialogs: the password prompt behind the accounting-review box on the expense,
 * shipment and purchase screens, the inspection window opened by double-clicking a receipt row,
 * and the per-customer daily summary. TickReview toggles the box by keyboard and answers the
 * prompt through Ui.OnDialog. SeedReceipts writes one ordinary order and one monthly settlement
 * order of today, plus older settlement data. The receipt tests read each dialog's grids through
 * their DataTable sources.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace valnelin.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Computed once when the class loads; seeded order ids are Ymd followed by a three-digit
        /// number.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        private static readonly string Ymd = DateTime.Today.ToString("yyyyMMdd");

        /// <summary>Ticks 會計覆核 on a new record with the keyboard (space) and answers the password dialog.</summary>
        private static bool TickReview(string button, string password)
        {
            bool kept = false;
            Ui.Run(() =>
            {
                Form screen = Ui.OpenScreen<Form>(button);
                Ui.Click(screen, "new_btn");
                // For a wrong password the handler first confirms with the box empty to get
                // "請輸入密碼", then types the password and confirms to get "密碼錯誤", and cancels the
                // prompt if it is still visible; the right password needs only one confirm.
                Ui.OnDialog = f =>
                {
                    Assert.IsType<PasswordInputForm>(f);
                    if (password != "review123") Ui.Click(f, "confirm_btn");
                    Ui.Find<TextBox>(f, "password_textBox").Text = password;
                    Ui.Click(f, "confirm_btn");
                    if (f.Visible) Ui.Click(f, "cancel_btn");
                };
                var box = Ui.Find<CheckBox>(screen, "accounting_review_checkBox");
                // Space down and up toggles the box as a keypress does; the prompt opens from this
                // toggle, and Checked afterwards tells whether the tick was kept.
                Ui.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Ui.Raise(box, "OnKeyUp", new KeyEventArgs(Keys.Space));
                kept = box.Checked;
                // Exactly these two messages, in this order, are allowed for a rejected password.
                if (password != "review123") Assert.Equal(new[] { "請輸入密碼", "密碼錯誤" }, Ui.Messages);
            });
            return kept;
        }

        [Theory]
        [InlineData("expense_btn")]
        [InlineData("shipment_btn")]
        [InlineData("purchase_btn")]
        public void ReviewTickNeedsTheAccountingPassword(string button)
        {
            // Each call opens a fresh screen, so the rejected tick also starts from an unticked
            // box.
            Assert.True(TickReview(button, "review123"));
            Assert.False(TickReview(button, "wrong"));
        }

        private static void SeedReceipts()
        {
            Db.Clear("order", "customer", "driver", "remittance_list", "report_day", "product", "order_collection_proxy");
            // past(n) is the yyyy-MM-dd date n days back; relative to the settlement order Ymd900,
            // P0 is the previous settlement at 20 days, P1 is a 月結 line before it at 25 days, and
            // P2 is one after it at 5 days.
            string past(int days) => DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd");
            Db.Exec(
                "INSERT INTO customer (customer_id, customer_id_mark, customer_name) VALUES ('C1', 'M1', '甲商行')",
                "INSERT INTO driver (driver_id, driver_name) VALUES ('D1', '阿明')",
                // an ordinary order of today, paid by bank transfer, with a report_day line of the same number
                $"INSERT INTO `order` (order_id, product_index, order_day, customer_id, product_id, product_name, subtotal, collect_money, collect_OK, driver_id) VALUES " +
                $"('{Ymd}001', '1', '{Today}', 'C1', '1', '桶裝水', '300', '現金', 'True', 'D1'), ('{Ymd}001', '2', '{Today}', 'C1', '201', '押金', '200', '現金', 'True', 'D1')",
                $"INSERT INTO remittance_list (order_id, money_remittance, remittance_day, bank) VALUES ('{Ymd}001', '銀行匯款', '{Today}', '台銀')",
                $"INSERT INTO report_day (order_id, product_index, order_day, customer_id, product_name, collect_OK) VALUES ('{Ymd}001', '1', '{Today}', 'C1', '桶裝水', 'True')",
                // a monthly settlement order of today; the previous one settled 20 days ago
                $"INSERT INTO `order` (order_id, product_index, order_day, customer_id, product_id, product_name, subtotal, collect_money, collect_OK, remark) VALUES " +
                $"('{Ymd}900', '1', '{Today}', 'C1', '0000', '月結單', '450', '現金', 'True', '月結 結帳日：{Today}'), " +
                $"('P0', '1', '{past(20)}', 'C1', '0000', '月結單', '100', '現金', 'True', '月結 結帳日：{past(20)}'), " +
                $"('P1', '1', '{past(25)}', 'C1', '1', '桶裝水', '100', '月結', 'True', ''), " +
                $"('P2', '1', '{past(5)}', 'C1', '1', '桶裝水', '450', '月結', 'True', '')");
        }

        /// <summary>
        /// A grid with no DataSource gives null, which the ordinary-order check relies on; any
        /// source other than a DataTable throws.
        /// </summary>
        private static DataTable Shown(Form form, string grid) => (DataTable)Ui.Find<DataGridView>(form, grid).DataSource;

        [Fact]
        public void DoubleClickOnReceiptOpensInspectionForOrdinaryAndMonthlyOrders()
        {
            SeedReceipts();
            Ui.Run(() =>
            {
                var receipts = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                Ui.Click(receipts, "btnSearch");
                var grid = Ui.Find<DataGridView>(receipts, "dgvReceipts");
                // Two rows are expected: Ymd001, whose two lines share one row, and Ymd900; the P
                // orders are dated earlier.
                Assert.Equal(2, grid.Rows.Count);

                Form inspect = null;
                string header = null;
                bool periodShown = true;
                DataTable lines = null, remits = null, refs = null, period = null;
                Ui.OnDialog = f =>
                {
                    inspect = f;
                    header = Ui.Find<Label>(f, "lblHeader").Text;
                    periodShown = Ui.Find<DataGridView>(f, "dgvPeriodOrders").Visible;
                    lines = Shown(f, "dgvOrderLines");
                    remits = Shown(f, "dgvRemittances");
                    refs = Shown(f, "dgvReferences");
                    period = Shown(f, "dgvPeriodOrders");
                    f.Close();
                };
                // Looks rows up by order id so the checks do not depend on grid order; an unknown
                // id throws with the id as its message.
                int Row(string orderId)
                {
                    foreach (DataGridViewRow r in grid.Rows)
                        if (r.Cells["colOrderId"].Value.ToString() == orderId) return r.Index;
                    throw new InvalidOperationException(orderId);
                }

                // For the ordinary order, the header names the customer and both lines are listed.
                // The remittance row gives the method, and the report_day row with the same number
                // appears as 同單號. The period grid is hidden and has no source.
                Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, Row(Ymd + "001")));
                Assert.IsType<ReceiptInspectForm>(inspect);
                Assert.Equal($"訂單 {Ymd}001（甲商行）", header);
                Assert.Equal(2, lines.Rows.Count);
                Assert.Equal("銀行匯款", remits.Rows[0]["money_remittance"]);
                Assert.Equal("同單號", refs.Rows[0]["kind"]);
                Assert.Null(period);
                Assert.False(periodShown);

                // For the settlement order, the header adds the date from its remark, and the
                // period grid lists only P2. P1 lies before the previous settlement P0, and P0 is
                // itself a settlement order.
                Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, Row(Ymd + "900")));
                Assert.Equal($"月結單 {Ymd}900（甲商行）- 結帳日：{Today}", header);
                Assert.Equal("0000", lines.Rows[0]["product_id"]);
                Assert.True(periodShown);
                Assert.Equal("P2", Assert.Single(period.Rows.Cast<DataRow>())["order_id"]);
                // Neither dialog may raise a message box.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void DailySummaryShowsOneCustomersAmountsByDepositDay()
        {
            SeedReceipts();
            // a 月結 line of the settlement day, which the settlement collected today already holds
            Db.Exec($"INSERT INTO `order` (order_id, product_index, order_day, customer_id, product_id, subtotal, collect_money, collect_OK) VALUES ('P3', '1', '{Today}', 'C1', '1', '150', '月結', 'True')",
                $"INSERT INTO report_day (order_id, order_day, customer_id, product_name, collect_OK) VALUES ('R1', '{Today}', 'C1', '未收款月結單{Today}', 'True')");
            Ui.Run(() =>
            {
                var receipts = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                // Without a customer entered, the summary only asks for one.
                Ui.Click(receipts, "btnDailySum");
                Assert.Equal(new[] { "請先輸入客戶編號（例如：310105）" }, Ui.Messages);

                DataTable rows = null;
                string title = null;
                Ui.OnDialog = f =>
                {
                    title = Ui.Find<Label>(f, "lblTitle").Text;
                    rows = Shown(f, "dgvDaily");
                    f.Close();
                };
                // The summary is given the customer_id C1, whereas the search filter in
                // ReceiptTests takes the mark M1.
                Ui.Find<TextBox>(receipts, "txtCustomerMark").Text = "C1";
                Ui.Click(receipts, "btnDailySum");
                Assert.Equal("客戶 C1：按日實收彙總", title);
                // One row: everything counted for C1 here has today as its deposit day.
                Assert.Single(rows.Rows);
                Assert.Equal(Today, rows.Rows[0]["入帳日"]);
                // today's transfer order (300 + 200) and the settlement order (450), without the 月結 line it holds
                Assert.Equal(950m, Convert.ToDecimal(rows.Rows[0]["金額"]));
            });
        }
    }
}
