/*
 * Tests the driver's order confirmation dialog and the line calculator. Seed writes order OK1 with
 * two taxed bucket lines, one of them paid 預收, and a deposit line, plus a driver_order count of 0.
 * Lines reads each line's quantity, tax and subtotal back, so table state can be compared before
 * and after. Each dialog test builds the form for OK1 directly, edits the first quantity through
 * the grid, then confirms, refuses or cancels.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace valnelin.Tests
{
    public class OrderOKTests
    {
        private static void Seed()
        {
            Db.Clear("order", "product", "driver_order");
            Db.Exec(
                "INSERT INTO product (product_id, product_name, is_join_bucket, is_join_tex) VALUES ('1', '桶裝水', TRUE, TRUE), ('2', '小桶水', TRUE, TRUE), ('201', '押金', FALSE, FALSE)",
                "INSERT INTO `order` (order_id, product_index, product_id, product_name, product_price, product_quantity, collect_money, give_free, give_nofree, customer_bill_form, tex, subtotal) VALUES " +
                "('OK1', '1', '1', '桶裝水', '150', '2', '現金', 'False', 'False', '三聯未稅', '15', '315'), " +
                "('OK1', '2', '2', '小桶水', '100', '3', '預收', 'False', 'False', '三聯未稅', '15', '315'), " +
                "('OK1', '3', '201', '押金', '500', '1', '現金', 'False', 'False', '三聯未稅', '0', '500')",
                "INSERT INTO driver_order (order_id, order_quantity) VALUES ('OK1', 0)");
        }

        /// <summary>
        /// Lines in product_index order, formatted as "quantity,tax,subtotal" and joined by " | ";
        /// the seed gives "2,15,315 | 3,15,315 | 1,0,500".
        /// </summary>
        private static string Lines() =>
            string.Join(" | ", Db.Read("SELECT product_quantity, tex, subtotal FROM `order` WHERE order_id = 'OK1' ORDER BY product_index")
                .Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]},{r[1]},{r[2]}"));

        private static void EditFirstQuantity(Form form, string quantity)
        {
            var grid = Ui.Find<DataGridView>(form, "dataGridView_details");
            // The column is found by its bound property, and Single throws unless exactly one
            // column binds product_quantity; raising OnCellEndEdit makes the form react as after a
            // typed edit, which setting Value alone does not do.
            var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "product_quantity");
            grid.Rows[0].Cells[column.Index].Value = quantity;
            Ui.Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(column.Index, 0));
        }

        [Fact]
        public void ConfirmWritesLinesAndDriverBucketCount()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = new OrderOKDriverOrderInputForm("OK1", "4", "950", true);
                form.Show();
                var grid = Ui.Find<DataGridView>(form, "dataGridView_details");
                Assert.Equal(3, grid.Rows.Count);
                // lines are recomputed on opening: 150 × 2 = 300 plus 5% tax
                Assert.Equal("15", grid.Rows[0].Cells["tex"].Value.ToString());

                EditFirstQuantity(form, "3");
                // Quantity 3 gives 150 × 3 = 450 and tax 22.5, which rounds away from zero to 23,
                // so the subtotal is 473.
                Assert.Equal("473", grid.Rows[0].Cells["subtotal"].Value.ToString());
                Ui.Click(form, "confirm_btn");

                Assert.Empty(Ui.Messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The recycled count and paid amount passed to the constructor come back
                // unchanged.
                Assert.Equal("4", form.RecyeleQuantityText);
                Assert.Equal("950", form.PayMoneyText);
            });
            Assert.Equal("3,23,473 | 3,15,315 | 1,0,500", Lines());
            // bucket lines are product ids 1–200, without the prepaid purchase line
            Assert.Equal("3", Db.Scalar("SELECT order_quantity FROM driver_order WHERE order_id = 'OK1'"));
        }

        [Fact]
        public void RefusalsNotDeliveredAndCancelWriteNothing()
        {
            Seed();
            string before = Lines();
            Ui.Run(() =>
            {
                // With the last argument false, confirm is refused until checkBox_delivered is
                // ticked.
                var form = new OrderOKDriverOrderInputForm("OK1", "4", "950", false);
                form.Show();
                EditFirstQuantity(form, "5");
                Ui.Click(form, "confirm_btn");
                Ui.Find<CheckBox>(form, "checkBox_delivered").Checked = true;
                Ui.Find<TextBox>(form, "textBox_recyele").Text = "1.5";
                Ui.Click(form, "confirm_btn");
                Ui.Find<TextBox>(form, "textBox_recyele").Text = "1";
                Ui.Find<TextBox>(form, "textBox_pay_money").Text = "9O0";
                Ui.Click(form, "confirm_btn");
                // One message per refused confirm: not delivered, then the 1.5 recycled count,
                // then the letter O in "9O0".
                Assert.Equal(3, Ui.Messages.Count);
                Assert.StartsWith("銷單須為「司機已送達」", Ui.Messages[0]);
                Assert.Equal("回桶數請輸入整數。", Ui.Messages[1]);
                Assert.Equal("實收金額格式不正確。", Ui.Messages[2]);

                // Not delivered closes the form with Ignore and leaves RecyeleQuantityText null.
                Ui.Click(form, "not_delivered_btn");
                Assert.Equal(DialogResult.Ignore, form.DialogResult);
                Assert.Null(form.RecyeleQuantityText);

                form = new OrderOKDriverOrderInputForm("OK1", "4", "950", true);
                form.Show();
                EditFirstQuantity(form, "5");
                Ui.Click(form, "cancel_btn");
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            });
            // Neither the refusals, nor not delivered, nor cancel wrote any line or bucket count,
            // even after the quantity 5 edits.
            Assert.Equal(before, Lines());
            Assert.Equal("0", Db.Scalar("SELECT order_quantity FROM driver_order WHERE order_id = 'OK1'"));
        }

        /// <summary>
        /// The expected pairs follow a 5% rate rounded away from zero. 三聯未稅 adds the tax (300 → 15,
        /// 315). The 含稅 forms take it out of the amount and keep the amount (1050 − 1050 / 1.05 =
        /// 50; 100 − 95.24 → 5). 不開, an untaxed product and either free flag give no tax, and the
        /// free flags zero the subtotal as well.
        /// </summary>
        [Theory]
        [InlineData("1", 150, 2, "三聯未稅", "False", "False", true, 15, 315)]
        [InlineData("1", 2.5, 3, "三聯未稅", "False", "False", true, 0, 8)]   // 7.5 → 8, tax 0.4 → 0
        [InlineData("1", 10, 1, "三聯未稅", "False", "False", true, 1, 11)]   // tax 0.5 rounds away from zero
        [InlineData("1", 105, 10, "三聯含稅", "False", "False", true, 50, 1050)]
        [InlineData("1", 100, 1, "二聯含稅", "False", "False", true, 5, 100)]
        [InlineData("1", 150, 2, "不開", "False", "False", true, 0, 300)]
        [InlineData("201", 500, 1, "三聯未稅", "False", "False", false, 0, 500)]
        [InlineData("1", 150, 2, "三聯未稅", "True", "False", true, 0, 0)]
        [InlineData("1", 150, 2, "三聯含稅", "False", "True", true, 0, 0)]
        public void CalculatorBranches(string productId, double price, int quantity, string billForm,
            string giveFree, string giveNoFree, bool isJoinTex, int expectedTex, int expectedSubtotal)
        {
            // Both outputs are compared as one tuple, so a failure shows tax and subtotal
            // together.
            OrderOKOrderLineCalculator.ComputeTexSubtotal(productId, price, quantity, billForm, giveFree, giveNoFree, isJoinTex,
                out int tex, out int subtotal);
            Assert.Equal((expectedTex, expectedSubtotal), (tex, subtotal));
        }
    }
}
