/*
 * Checks the accounting report screen by choosing a report type and a start day, pressing search,
 * and reading named columns of the result grid as space-joined rows. Seed rebuilds one order of
 * two lines, with matching report_day rows, two customers, one driver and two products. The first
 * line is a taxed water line that was collected; the second is an untaxed deposit that was not.
 * Expected values are traced from those rows through each report. One test also exports to Excel
 * and reads the file back with ClosedXML.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace valnelin.Tests
{
    /// <summary>會計報表：查詢 of each report type on seeded rows, 查無資料 and 匯出 Excel.</summary>
    public class ReportTests
    {
        private static void Seed()
        {
            // order is a reserved word in SQL, which is why the statements below quote it with
            // backticks. Db.Clear quotes every table the same way.
            Db.Clear("order", "report_day", "product", "customer", "driver");
            // collect_OK is True only for the water line, and the reports show that state as 已收 or
            // 未收.
            Db.Exec(
                "INSERT INTO product (product_id, product_name, is_join_bucket, is_join_tex) VALUES ('1', '桶裝水', TRUE, TRUE), ('201', '押金', FALSE, FALSE)",
                "INSERT INTO customer (customer_id, customer_name, customer_address, customer_telephone, company, add_day) VALUES " +
                "('C1', '甲商行', '高雄市左營區', '07-1234567', '甲公司', '2026-11-05'), ('C2', '乙商店', '台南市', '06-7654321', '乙公司', '2026-10-01')",
                "INSERT INTO driver (driver_id, driver_name) VALUES ('D1', '阿明')",
                "INSERT INTO `order` (order_id, product_index, order_day, customer_id, product_id, product_name, product_price, product_quantity, customer_bill_form, collect_money, subtotal, driver_id) VALUES " +
                "('O1', '1', '2026-11-10', 'C1', '1', '桶裝水', '150', '3', '三聯未稅', '現金', '473', 'D1'), " +
                "('O1', '2', '2026-11-10', 'C1', '201', '押金', '500', '1', '不開', '現金', '500', 'D1')",
                "INSERT INTO report_day (order_id, product_index, order_day, customer_id, product_name, product_price, product_quantity, collect_money, collect_OK, subtotal, remark, driver_id) VALUES " +
                "('O1', '1', '2026-11-10', 'C1', '桶裝水', '150', '3', '現金', 'True', '473', '現金', 'D1'), " +
                "('O1', '2', '2026-11-10', 'C1', '押金', '500', '1', '現金', 'False', '500', '現金', 'D1')");
        }

        private static string[] Report(Form form, string type, string day, params string[] columns)
        {
            Ui.Find<ComboBox>(form, "cbReportType").SelectedItem = type;
            Ui.Find<DateTimePicker>(form, "dtpStart").Value = DateTime.Parse(day);
            Ui.Click(form, "btnSearch");
            // The grid's placeholder row for new entries is skipped. An empty cell becomes an
            // empty string, which is why some expected rows have leading or doubled spaces.
            return Ui.Find<DataGridView>(form, "dgvResult").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join(" ", columns.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
        }

        [Fact]
        public void DailyReportTaxesInvoicedLines()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<AccountingReportForm>("report_btn");
                // Water is 3 × 150 = 450 before tax, with 22.50 tax, which is 5% of 450. The
                // deposit line carries no tax, and the uncollected line comes first.
                Assert.Equal(new[] { "未收 押金 1.00 500.00 500 0.00 D1", "已收 桶裝水 3.00 150.00 450 22.50 D1" },
                    Report(form, "日報表", "2026-11-10", "收款狀態", "類別", "數量", "單價", "稅前金額", "稅額", "司機"));
                // A day without orders gives no rows and a single 查無資料 message.
                Assert.Empty(Report(form, "日報表", "2026-11-11", "日期"));
                Assert.Equal(new[] { "查無資料" }, Ui.Messages);
            });
        }

        [Fact]
        public void MonthlyReportTotalStaysLastAndExports()
        {
            Seed();
            string path = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<AccountingReportForm>("report_btn");
                var rows = Report(form, "月報表", "2026-11-20", "日期", "收款狀態", "當日銷售額", "桶裝水", "押金", "稅額");
                // There is one row per collection state for day 10: collected water of 450 with
                // 22.50 tax, then the uncollected 500 deposit with empty day and sales. The 合計 row
                // sums each column after them.
                Assert.Equal(new[] { "10 已收 450 450 0 22.50", " 未收  0 500 0.00", "合計  450 450 500 22.50" }, rows);

                var grid = Ui.Find<DataGridView>(form, "dgvResult");
                // header clicks do not sort, so the total row stays last
                Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.Equal(DataGridViewColumnSortMode.NotSortable, c.SortMode));

                Ui.OnDialog = f => Ui.SaveAs(f, path);
                Ui.Click(form, "btnExportExcel");
                Assert.Equal("匯出完成！", Ui.Messages.Last());
            });
            using (var wb = new XLWorkbook(path))
            {
                var ws = wb.Worksheet("報表");
                Assert.Equal("日期", ws.Cell(1, 1).GetString());
                Assert.Equal("合計", ws.LastRowUsed().Cell(1).GetString());
                // A header row, two data rows and the total row make four used rows, with 合計 still
                // last.
                Assert.Equal(4, ws.RowsUsed().Count());
            }
        }

        [Fact]
        public void ProductUninvoicedAndNewCustomerReports()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<AccountingReportForm>("report_btn");
                // Quantities per product over the month are 3 water and 1 deposit.
                Assert.Equal(new[] { "1 桶裝水 3.00", "201 押金 1.00" }, Report(form, "商品統計表", "2026-11-01", "商品編號", "商品名稱", "統計數量"));
                // Only the deposit line, whose bill form is 不開, counts as uninvoiced. The driver
                // column shows the name from the driver table rather than D1.
                Assert.Equal(new[] { "C1 甲商行 押金 500 現金 阿明 甲公司" },
                    Report(form, "未開發票明細表", "2026-11-30", "客戶編號", "客戶名稱", "商品名稱", "金額", "扣單別", "司機", "公司"));
                // C1 is listed although its add day falls before the chosen day in that month,
                // while C2, added in an earlier month, is not.
                Assert.Equal(new[] { "C1 甲商行 高雄市左營區 07-1234567 甲公司" },
                    Report(form, "新客戶明細表", "2026-11-15", "客戶編號", "客戶名稱", "客戶地址", "電話", "公司"));
                // None of these reports opened a message box.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void VoucherJournalSplitsTaxAndBalances()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<AccountingReportForm>("report_btn");
                var rows = Report(form, "文中傳票累積表", "2026-11-10", "年度", "日期", "科目代號", "借/貸", "金額");
                // The collected water line balances at 946 on each side: debits of 473 + 473
                // against credits of 473 + 23 + 450, with the 22.50 tax rounded to 23. The deposit
                // adds one 500 debit and one 500 credit. Year and date appear only on a voucher's
                // first row. The fourth and fifth rows are compared sorted because their order is
                // not fixed.
                Assert.Equal(new[]
                {
                    "115 2026-11-10 1105 1 473", "  1130 1 473", "  1130 2 473", "  2290 2 23", "  4100 2 450",
                    "115 2026-11-10 1130 1 500", "  4100 2 500",
                }, rows.Take(5).Take(3).Concat(rows.Skip(3).Take(2).OrderBy(r => r)).Concat(rows.Skip(5)));

                // 年度 is the voucher date's Minguo year
                Db.Exec("INSERT INTO `order` (order_id, product_index, order_day, customer_bill_form) VALUES ('O2', '1', '2025-06-30', '不開')",
                    "INSERT INTO report_day (order_id, product_index, order_day, customer_id, product_name, collect_OK, subtotal, remark) VALUES ('O2', '1', '2025-06-30', 'C1', '押金', 'False', '500', '現金')");
                // An order one year earlier shows a year value one lower.
                Assert.Equal(new[] { "114 2025-06-30 1130", "  4100" }, Report(form, "文中傳票累積表", "2025-06-30", "年度", "日期", "科目代號"));
            });
        }
    }
}
