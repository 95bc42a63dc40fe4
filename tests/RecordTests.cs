/*
 * Drives the purchase, shipment and expense record screens on the UI thread that Ui provides. Each
 * test types into controls by name and clicks buttons, then checks the message boxes recorded in
 * Ui.Messages and the rows left in MySQL through Db. Every test first clears its tables and seeds
 * its own rows, so no result depends on an earlier test. Purchase and shipment tests also read the
 * inventory table, because saving, editing or deleting those records moves current_stock:
 * purchases add to it and shipments take from it. Most database checks run after Ui.Run returns,
 * when every form has been closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace valnelin.Tests
{
    /// <summary>進貨、出貨、支出紀錄：add, edit, delete, browse and list, with the stock they move.</summary>
    public class RecordTests
    {
        /// <summary>
        /// Sets the Text of each named control in order. Ui.Find searches nested containers too and
        /// fails unless exactly one control has the name, so a renamed control stops the test here
        /// rather than at a later assertion.
        /// </summary>
        private static void Fill(Form form, params (string name, string text)[] fields)
        {
            foreach (var (name, text) in fields) Ui.Find<Control>(form, name).Text = text;
        }

        private static string Text(Form form, string name) => Ui.Find<Control>(form, name).Text;

        /// <summary>
        /// Reads current_stock for one product as text, such as 13.00. The IFNULL around the
        /// subquery turns a missing inventory row into none instead of an empty result, so Rows[0]
        /// in Db.Scalar always exists.
        /// </summary>
        private static string Stock(string product) =>
            Db.Scalar($"SELECT IFNULL((SELECT current_stock FROM inventory WHERE product_name = '{product}'), 'none')");

        /// <summary>Clicks a button that may await (purchase save / delete) and waits for the screen to settle.</summary>
        private static void ClickAndWait(Form form, string button, string message)
        {
            // Counts the messages before the click, so only messages raised by this click can end
            // the wait, even if the same text appeared earlier.
            int seen = Ui.Messages.Count;
            Ui.Click(form, button);
            // Pumps the UI thread until the success message arrives and new_btn is enabled again.
            // If the save or delete fails instead, WaitUntil throws a TimeoutException after 20
            // seconds, listing the messages seen.
            Ui.WaitUntil(() => Ui.Messages.Skip(seen).Contains(message) && Ui.Find<Button>(form, "new_btn").Enabled);
        }

        private static void SeedStock(string product, int stock) =>
            Db.Exec($"INSERT INTO inventory (product_name, current_stock) VALUES ('{product}', {stock})");

        [Fact]
        public void PurchaseAddComputesTotalAndRaisesStock()
        {
            Db.Clear("purchase_record", "inventory");
            SeedStock("桶裝水", 10);
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<PurchaseRecordForm>("purchase_btn");
                Ui.Click(form, "new_btn");
                Fill(form, ("product_name_comboBox", "桶裝水"), ("quantity_textBox", "3"));
                Ui.Click(form, "save_btn");
                // Unit price is still empty, so the save stops at the required-field message.
                // Comparing the whole list also proves that no other message box opened.
                Assert.Equal(new[] { "品名、數量、單價為必填欄位" }, Ui.Messages);

                // All required fields are now filled, but the Chinese numeral in quantity is not a
                // number. This gives the second message, while the first stays in the list.
                Fill(form, ("unit_price_textBox", "100"), ("tax_textBox", "15"), ("quantity_textBox", "三"));
                Ui.Click(form, "save_btn");
                Assert.Equal(new[] { "品名、數量、單價為必填欄位", "數量必須為數字" }, Ui.Messages);
                // Neither failed save wrote a row.
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM purchase_record"));
                Fill(form, ("quantity_textBox", "3"));
                // With quantity 3, unit price 100 and tax 15, the total is 3 × 100 + 15 = 315.00,
                // recomputed as soon as the quantity text changes.
                Assert.Equal("315.00", Text(form, "total_amount_textBox"));
                Ui.Find<CheckBox>(form, "tax_included_checkBox").Checked = true;
                // Checking tax included leaves the tax out of the total: 3 × 100 = 300.00.
                Assert.Equal("300.00", Text(form, "total_amount_textBox"));
                ClickAndWait(form, "save_btn", "進貨記錄新增成功");
            });
            // The stored row keeps the displayed total, tax_included as 1, and the operator name
            // that OpenScreen logged in with.
            Assert.Equal("桶裝水 3 300.00 1 測試員", Db.Scalar(
                "SELECT CONCAT_WS(' ', product_name, quantity, total_amount, tax_included, operator) FROM purchase_record"));
            // Stock rises by the purchased quantity: 10 + 3 = 13.00.
            Assert.Equal("13.00", Stock("桶裝水"));
        }

        [Fact]
        public void PurchaseEditMovesStockFromOldToNewProduct()
        {
            Db.Clear("purchase_record", "inventory");
            SeedStock("桶裝水", 10);
            // This is the only purchase record, so the screen shows it on opening and revise_btn
            // edits it.
            Db.Exec("INSERT INTO purchase_record (purchase_date, product_name, quantity, unit_price) VALUES ('2026-12-01', '桶裝水', '10', '100')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<PurchaseRecordForm>("purchase_btn");
                Ui.Click(form, "revise_btn");
                Fill(form, ("product_name_comboBox", "紙箱水"), ("quantity_textBox", "12"));
                ClickAndWait(form, "save_btn", "進貨記錄修改成功");
            });
            Assert.Equal("紙箱水 12", Db.Scalar("SELECT CONCAT_WS(' ', product_name, quantity) FROM purchase_record"));
            // The old quantity leaves the old product, 10 − 10 = 0.00, and the new product gets
            // all 12. 紙箱水 had no inventory row, so the save created one.
            Assert.Equal("0.00", Stock("桶裝水"));
            Assert.Equal("12.00", Stock("紙箱水"));
        }

        [Fact]
        public void PurchaseDeleteAsksAndLowersStock()
        {
            Db.Clear("purchase_record", "inventory");
            SeedStock("桶裝水", 10);
            Db.Exec("INSERT INTO purchase_record (purchase_date, product_name, quantity, unit_price) VALUES ('2026-12-01', '桶裝水', '4', '100')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<PurchaseRecordForm>("purchase_btn");
                // Answering No to the yes/no message box must leave the record in place.
                Ui.YesNoAnswer = DialogResult.No;
                Ui.Click(form, "remove_btn");
                Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM purchase_record"));
                Ui.YesNoAnswer = DialogResult.Yes;
                ClickAndWait(form, "remove_btn", "進貨記錄刪除成功");
            });
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM purchase_record"));
            // Deleting the purchase of 4 takes it back out of stock: 10 − 4 = 6.00.
            Assert.Equal("6.00", Stock("桶裝水"));
        }

        [Fact]
        public void ShipmentAddFillsCustomerAndLowersStock()
        {
            Db.Clear("shipment_record", "inventory", "customer");
            SeedStock("桶裝水", 10);
            Db.Exec("INSERT INTO customer (customer_id, customer_name) VALUES ('C1', '甲商行'), ('C12', '乙商行')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ShipmentRecordForm>("shipment_btn");
                Ui.Click(form, "new_btn");
                // Choosing the first customer id fills the customer name from the customer table.
                Ui.Find<ComboBox>(form, "customer_id_comboBox").SelectedIndex = 0;
                Assert.Equal("甲商行", Text(form, "customer_name_textBox"));
                Ui.Click(form, "save_btn");
                // Shipments have no unit price, so their required-field message names only product
                // and quantity.
                Assert.Equal(new[] { "品名、數量為必填欄位" }, Ui.Messages);
                Fill(form, ("product_name_comboBox", "桶裝水"), ("quantity_textBox", "三"));
                Ui.Click(form, "save_btn");
                Assert.Equal(new[] { "品名、數量為必填欄位", "數量必須為數字" }, Ui.Messages);
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM shipment_record"));
                Fill(form, ("quantity_textBox", "3"));
                ClickAndWait(form, "save_btn", "出貨記錄新增成功");
            });
            // A new shipment stores the customer id and name with the line, and its
            // accounting_review starts as 未覆核.
            Assert.Equal("C1 甲商行 桶裝水 3 測試員 未覆核", Db.Scalar(
                "SELECT CONCAT_WS(' ', customer_id, customer_name, product_name, quantity, operator, accounting_review) FROM shipment_record"));
            // Shipping 3 takes them from stock: 10 − 3 = 7.00.
            Assert.Equal("7.00", Stock("桶裝水"));
        }

        [Fact]
        public void ShipmentEditGivesBackOldAndTakesNew()
        {
            Db.Clear("shipment_record", "inventory", "customer");
            SeedStock("桶裝水", 10);
            Db.Exec("INSERT INTO shipment_record (shipment_date, product_name, quantity) VALUES ('2026-12-01', '桶裝水', '4')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ShipmentRecordForm>("shipment_btn");
                Ui.Click(form, "revise_btn");
                // A 501-character remark makes the update fail, so the screen reports 修改失敗 instead
                // of success.
                Fill(form, ("quantity_textBox", "6"), ("remark_textBox", new string('備', 501)));
                ClickAndWait(form, "save_btn", "修改失敗");
                // The failed update leaves stock untouched.
                Assert.Equal("10.00", Stock("桶裝水"));
                // revise_btn is clickable again after the failure, so the same record can be
                // edited once more.
                Ui.Click(form, "revise_btn");
                Fill(form, ("quantity_textBox", "6"), ("remark_textBox", ""));
                ClickAndWait(form, "save_btn", "出貨記錄修改成功");
            });
            Assert.Equal("6", Db.Scalar("SELECT quantity FROM shipment_record"));
            // The edit returns the old 4 and takes the new 6: 10 + 4 − 6 = 8.00.
            Assert.Equal("8.00", Stock("桶裝水"));
        }

        [Fact]
        public void ShipmentDeleteGivesStockBack()
        {
            Db.Clear("shipment_record", "inventory", "customer");
            SeedStock("桶裝水", 10);
            Db.Exec("INSERT INTO shipment_record (shipment_date, product_name, quantity) VALUES ('2026-12-01', '桶裝水', '4')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ShipmentRecordForm>("shipment_btn");
                // Ui.Run resets YesNoAnswer to Yes, so this confirmation is accepted. Its text is
                // the first message recorded.
                ClickAndWait(form, "remove_btn", "出貨記錄刪除成功");
                Assert.Equal("確定要刪除此筆出貨記錄嗎？", Ui.Messages[0]);
            });
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM shipment_record"));
            // The deleted shipment of 4 goes back into stock: 10 + 4 = 14.00.
            Assert.Equal("14.00", Stock("桶裝水"));
        }

        [Fact]
        public void ExpenseAddRequiresSummaryAndNumericAmount()
        {
            Db.Clear("expense_record");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ExpenseRecordForm>("expense_btn");
                Ui.Click(form, "new_btn");
                // A unit price that is not a number leaves the computed amount empty rather than
                // showing zero.
                Fill(form, ("unit_price_textBox", "-"));
                Assert.Equal("", Text(form, "amount_textBox"));
                Fill(form, ("unit_price_textBox", "100"), ("quantity_textBox", "2"), ("tax_textBox", "10"));
                // Unit price 100 × quantity 2 + tax 10 = 210.00.
                Assert.Equal("210.00", Text(form, "amount_textBox"));
                Ui.Find<CheckBox>(form, "tax_included_checkBox").Checked = true;
                // With tax included the tax is not added: 100 × 2 = 200.00.
                Assert.Equal("200.00", Text(form, "amount_textBox"));
                // Summary is still empty, so this save gives the required-field message even
                // though the amount is filled.
                Ui.Click(form, "save_btn");
                // The amount typed over the computed one has the letter O in place of zeros, so it
                // fails the number check.
                Fill(form, ("summary_textBox", "文具"), ("amount_textBox", "2OO"));
                Ui.Click(form, "save_btn");
                Assert.Equal(new[] { "摘要、金額為必填欄位", "金額必須為數字" }, Ui.Messages);
                Fill(form, ("amount_textBox", "200.00"), ("category_comboBox", "雜支"));
                ClickAndWait(form, "save_btn", "支出記錄新增成功");
            });
            // The stored amount is the typed 200.00, and tax_included keeps the checked box as 1.
            Assert.Equal("文具 200.00 雜支 1 測試員", Db.Scalar(
                "SELECT CONCAT_WS(' ', summary, amount, category, tax_included, operator) FROM expense_record"));
        }

        [Fact]
        public void ExpenseEditAndDelete()
        {
            Db.Clear("expense_record");
            Db.Exec("INSERT INTO expense_record (expense_date, summary, amount) VALUES ('2026-12-01', '文具', '50')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ExpenseRecordForm>("expense_btn");
                Ui.Click(form, "revise_btn");
                Fill(form, ("summary_textBox", "郵資"), ("amount_textBox", "60"));
                ClickAndWait(form, "save_btn", "支出記錄修改成功");
                // Checked inside Ui.Run because the delete that follows runs on the same open
                // screen.
                Assert.Equal("郵資 60", Db.Scalar("SELECT CONCAT_WS(' ', summary, amount) FROM expense_record"));
                // The delete is confirmed by the default Yes answer.
                ClickAndWait(form, "remove_btn", "支出記錄刪除成功");
            });
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM expense_record"));
        }

        [Theory]
        [InlineData("purchase_btn", "purchase_record", "purchase_date, product_name, quantity", "product_name_comboBox")]
        [InlineData("shipment_btn", "shipment_record", "shipment_date, product_name, quantity", "product_name_comboBox")]
        [InlineData("expense_btn", "expense_record", "expense_date, summary, quantity", "summary_textBox")]
        public void BrowseAndList(string button, string table, string columns, string field)
        {
            Db.Clear(table);
            // Three rows whose name column holds 甲, 乙, 丙 in ascending date order. For expenses the
            // name goes into summary.
            Db.Exec($"INSERT INTO {table} ({columns}) VALUES ('2026-12-01', '甲', '1'), ('2026-12-02', '乙', '1'), ('2026-12-03', '丙', '1')");
            Ui.Run(() =>
            {
                Form form = Ui.OpenScreen<Form>(button);
                // The screen opens on the latest record.
                Assert.Equal("丙", Text(form, field));
                string Go(string b) { Ui.Click(form, b); return Text(form, field); }
                Assert.Equal("甲", Go("first_data_btn"));
                // up_data_btn on the first record stays there instead of wrapping.
                Assert.Equal("甲", Go("up_data_btn"));
                Assert.Equal("乙", Go("down_data_btn"));
                Assert.Equal("丙", Go("last_data_btn"));
                // down_data_btn on the last record also stays put.
                Assert.Equal("丙", Go("down_data_btn"));
                Assert.Equal("乙", Go("up_data_btn"));

                var tabs = Ui.Find<TabControl>(form, "data_tabControl");
                tabs.SelectedIndex = 1;
                var grid = Ui.Find<DataGridView>(form, "all_data_dataGridView");
                // The list tab shows the rows newest first. Expense rows are read from the summary
                // column, the others from product_name.
                Assert.Equal(new[] { "丙", "乙", "甲" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[field == "summary_textBox" ? "summary" : "product_name"].Value.ToString()));
                grid.ClearSelection();
                // Selecting the third row, 甲, and returning to the detail tab makes that row the
                // current record.
                grid.Rows[2].Selected = true;
                tabs.SelectedIndex = 0;
                Assert.Equal("甲", Text(form, field));
            });
        }
    }
}
