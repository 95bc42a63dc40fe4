/*
 * Tests the receipt log screen: searching under each filter, re-filtering loaded rows with
 * auto-sum, the today and reset buttons, Excel export, and two private helpers reached by
 * reflection. Seed writes seven single-line orders of today for two customers and two drivers.
 * Rows in report_day, remittance_list and order_collection_proxy decide each order's shown method
 * and whether it counts as collected or proxied. Shown reduces the grid to sorted "number:method"
 * text and Summary reads the totals label, so whole results compare as strings regardless of row
 * order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace valnelin.Tests
{
    /// <summary>收款紀錄：查詢 with its filters, 自動統計, 今天 / 清空 and 匯出.</summary>
    public class ReceiptTests
    {
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        private static readonly string Ymd = DateTime.Today.ToString("yyyyMMdd");

        private static void Seed()
        {
            Db.Clear("order", "customer", "driver", "remittance_list", "report_day", "order_collection_proxy");
            // The searches expect these seeded methods: 001 has a report_day row, giving 司機收現金.
            // 002–004 have remittance rows, giving 匯款, 支票 and 到廠付現. 005 has nothing, giving a
            // blank method, and 006 has a report_day row and is proxied. 007 is a collected 月結
            // line that no search lists.
            string order(string n, string customer, string driver, int amount, string collect, string ok) =>
                $"('{Ymd}{n}', '1', '{Today}', '{customer}', '1', '桶裝水', '{amount}', '{collect}', '{ok}', '{driver}')";
            Db.Exec(
                "INSERT INTO customer (customer_id, customer_id_mark, customer_name) VALUES ('C1', 'M1', '甲商行'), ('C2', 'M2', '乙商店')",
                "INSERT INTO driver (driver_id, driver_name) VALUES ('D1', '阿明'), ('D2', '阿華')",
                "INSERT INTO `order` (order_id, product_index, order_day, customer_id, product_id, product_name, subtotal, collect_money, collect_OK, driver_id) VALUES " +
                string.Join(", ", order("001", "C1", "D1", 100, "現金", "True"), order("002", "C2", "D2", 200, "現金", "False"),
                    order("003", "C1", "D2", 300, "現金", "False"), order("004", "C2", "D1", 400, "現金", "False"),
                    order("005", "C1", "D1", 500, "現金", "False"), order("006", "C2", "D1", 600, "現金", "True"),
                    order("007", "C1", "D1", 700, "月結", "True")),
                $"INSERT INTO report_day (order_id, order_day, customer_id, product_name, collect_OK) VALUES ('{Ymd}001', '{Today}', 'C1', '桶裝水', 'True'), ('{Ymd}006', '{Today}', 'C2', '桶裝水', 'True')",
                $"INSERT INTO remittance_list (order_id, money_remittance, remittance_day) VALUES ('{Ymd}002', '銀行匯款', '{Today}'), ('{Ymd}003', '支票入帳', '{Today}'), ('{Ymd}004', '到廠付現', '{Today}')",
                $"INSERT INTO order_collection_proxy (collected_order_id) VALUES ('{Ymd}006')");
        }

        /// <summary>
        /// Substring(8) drops the yyyyMMdd prefix and leaves the three-digit number; an empty grid
        /// gives "".
        /// </summary>
        private static string Shown(Form form) =>
            string.Join(" ", Ui.Find<DataGridView>(form, "dgvReceipts").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["colOrderId"].Value.ToString().Substring(8) + ":" + r.Cells["colPayMethod"].Value).OrderBy(s => s));

        private static string Summary(Form form) => Ui.Find<Label>(form, "lblSummary").Text;

        private static void Reset(Form form)
        {
            Ui.Click(form, "btnReset");
        }

        [Fact]
        public void SearchWithEachFilter()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                // 只看已收 and 排除代收 start ticked
                Ui.Click(form, "btnSearch");
                // With both filters on, 002–004 are expected as collected through their remittance
                // rows although collect_OK is False, while 005 (uncollected) and 006 (proxied)
                // drop out: 100 + 200 + 300 + 400 = 1,000.
                Assert.Equal("001:司機收現金 002:匯款 003:支票 004:到廠付現", Shown(form));
                Assert.Equal("司機現金：100　匯款：200　支票：300　到廠付現：400　總計：1,000", Summary(form));
                var row = Ui.Find<DataGridView>(form, "dgvReceipts").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["colOrderId"].Value.ToString().EndsWith("002"));
                // For 002, the order day and deposit day are both today, and the amount comes back
                // as a decimal.
                Assert.Equal(new object[] { Today, Today, 200m }, new[] { row.Cells["colOrderDay"].Value, row.Cells["colDepositDay"].Value, row.Cells["colAmount"].Value });

                var onlyCollected = Ui.Find<CheckBox>(form, "chkOnlyCollected");
                var excludeProxy = Ui.Find<CheckBox>(form, "chkExcludeProxy");
                onlyCollected.Checked = false;
                excludeProxy.Checked = false;
                Ui.Click(form, "btnSearch");
                // Turning both filters off adds 005 and 006: 司機現金 becomes 100 + 600 = 700 and the
                // total 1,600, while 005's 500, having no method, stays out of every sum.
                Assert.Equal("001:司機收現金 002:匯款 003:支票 004:到廠付現 005: 006:司機收現金", Shown(form));
                Assert.Equal("司機現金：700　匯款：200　支票：300　到廠付現：400　總計：1,600", Summary(form));
                onlyCollected.Checked = true;
                Ui.Click(form, "btnSearch");
                // Only-collected drops 005; excluding proxies alone, below, drops 006.
                Assert.Equal("001:司機收現金 002:匯款 003:支票 004:到廠付現 006:司機收現金", Shown(form));
                onlyCollected.Checked = false;
                excludeProxy.Checked = true;
                Ui.Click(form, "btnSearch");
                Assert.Equal("001:司機收現金 002:匯款 003:支票 004:到廠付現 005:", Shown(form));
                excludeProxy.Checked = false;

                // M1 is C1's mark, which leaves C1's 001, 003 and 005 with both filters still off.
                Ui.Find<TextBox>(form, "txtCustomerMark").Text = "M1";
                Ui.Click(form, "btnSearch");
                Assert.Equal("001:司機收現金 003:支票 005:", Shown(form));

                Reset(form);
                Ui.Find<ComboBox>(form, "cmbDriver").SelectedItem = "D1-阿明";
                Ui.Click(form, "btnSearch");
                // Reset leaves both filters off, since 005 and 006 appear among D1's orders.
                Assert.Equal("001:司機收現金 004:到廠付現 005: 006:司機收現金", Shown(form));

                Reset(form);
                Ui.Find<CheckBox>(form, "chkOnlyCollected").Checked = true;
                Ui.Find<CheckBox>(form, "chkExcludeProxy").Checked = true;
                Ui.Click(form, "btnSearch");
                Assert.Equal("001:司機收現金 002:匯款 003:支票 004:到廠付現", Shown(form));

                Reset(form);
                var methods = Ui.Find<CheckedListBox>(form, "clbPayMethods");
                // Only the ticked methods are listed, and the summary counts only their amounts:
                // 200 + 300 = 500.
                methods.SetItemChecked(methods.Items.IndexOf("匯款"), true);
                methods.SetItemChecked(methods.Items.IndexOf("支票"), true);
                Ui.Click(form, "btnSearch");
                Assert.Equal("002:匯款 003:支票", Shown(form));
                Assert.Equal("司機現金：0　匯款：200　支票：300　到廠付現：0　總計：500", Summary(form));
                // No message box may appear during any of these searches.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void AutoSumFiltersLoadedRowsInMemory()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                var autoSum = Ui.Find<CheckBox>(form, "chkAutoSum");
                // With auto-sum off, the name typed below does not yet change the six loaded rows.
                autoSum.Checked = false;
                Ui.Find<CheckBox>(form, "chkOnlyCollected").Checked = false;
                Ui.Find<CheckBox>(form, "chkExcludeProxy").Checked = false;
                Ui.Click(form, "btnSearch");
                Db.Clear("order");   // the filtering below works on the rows already loaded
                Ui.Find<TextBox>(form, "txtCustomerName").Text = "甲";
                Assert.Equal(6, Ui.Find<DataGridView>(form, "dgvReceipts").Rows.Count);
                // Ticking auto-sum re-filters the rows already loaded by name: 甲 matches C1,
                // giving 001, 003 and 005, which sum to 100 + 300 = 400.
                autoSum.Checked = true;
                Assert.Equal("001:司機收現金 003:支票 005:", Shown(form));
                Assert.Equal("司機現金：100　匯款：0　支票：300　到廠付現：0　總計：400", Summary(form));

                // Driver D2 narrows C1's rows to 003.
                Ui.Find<ComboBox>(form, "cmbDriver").SelectedItem = "D2-阿華";
                Assert.Equal("003:支票", Shown(form));

                Ui.Find<TextBox>(form, "txtCustomerName").Text = "";
                Ui.Find<ComboBox>(form, "cmbDriver").SelectedIndex = 0;
                var methods = Ui.Find<CheckedListBox>(form, "clbPayMethods");
                methods.SetItemChecked(methods.Items.IndexOf("司機收現金"), true);
                // Polls until the method filter shows only 001 and 006, the two rows with 司機收現金,
                // whose amounts sum to 100 + 600 = 700.
                Ui.WaitUntil(() => Shown(form) == "001:司機收現金 006:司機收現金");
                Assert.Equal("司機現金：700　匯款：0　支票：0　到廠付現：0　總計：700", Summary(form));
            });
        }

        [Fact]
        public void TodayAndReset()
        {
            Seed();
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                var from = Ui.Find<DateTimePicker>(form, "dtpFrom");
                var to = Ui.Find<DateTimePicker>(form, "dtpTo");
                // A past range is set first, so btnToday visibly moves it to today through
                // tomorrow.
                from.Value = DateTime.Today.AddDays(-30);
                to.Value = DateTime.Today.AddDays(-20);
                Ui.Click(form, "btnToday");
                Assert.Equal((DateTime.Today, DateTime.Today.AddDays(1)), (from.Value.Date, to.Value.Date));

                Ui.Find<TextBox>(form, "txtCustomerMark").Text = "M2";
                Ui.Click(form, "btnSearch");
                // M2's 006 is proxied and left out by the default filters.
                Assert.Equal("002:匯款 004:到廠付現", Shown(form));
                Ui.Click(form, "btnReset");
                Assert.Equal("", Ui.Find<TextBox>(form, "txtCustomerMark").Text);
                Assert.Equal("", Shown(form));
                Assert.Equal("司機現金：0　匯款：0　支票：0　到廠付現：0　總計：0", Summary(form));
            });
        }

        [Fact]
        public void ExportWritesTheShownRows()
        {
            Seed();
            string path = Path.Combine(Path.GetTempPath(), "receipts-" + Guid.NewGuid().ToString("N") + ".xlsx");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                // Exporting before any search only reports that there is nothing to export.
                Ui.Click(form, "btnExport");
                Assert.Equal(new[] { "沒有資料可匯出" }, Ui.Messages);
                Ui.Find<TextBox>(form, "txtCustomerMark").Text = "M2";
                Ui.Click(form, "btnSearch");
                // The save dialog is answered with the temp path.
                Ui.OnDialog = f => Ui.SaveAs(f, path);
                Ui.Click(form, "btnExport");
                Assert.Equal("已匯出 Excel", Ui.Messages.Last());
            });
            // The file is read after Ui.Run returns. Column 3 holds order_id under a header row
            // and column 8 holds the amount, matching the two rows shown for M2.
            using (var wb = new XLWorkbook(path))
            {
                var ws = wb.Worksheet("收款紀錄");
                Assert.Equal("order_id", ws.Cell(1, 3).GetString());
                var rows = ws.RowsUsed().Skip(1).Select(r => r.Cell(3).GetString().Substring(8) + ":" + r.Cell(8).GetValue<decimal>()).OrderBy(s => s);
                Assert.Equal(new[] { "002:200", "004:400" }, rows);
            }
        }

        [Fact]
        public void PayMethodNamesAndSettlementDates()
        {
            var normalize = typeof(ReceiptLogForm).GetMethod("NormalizeMethod", BindingFlags.NonPublic | BindingFlags.Static);
            string N(string s) => (string)normalize.Invoke(null, new object[] { s });
            // 到場付現 and the 自取 variant become 到廠付現, and the driver-cash forms become 司機收現金. 轉帳 and
            // atm become 匯款, 支票入帳 becomes 支票, blank becomes "", and an unknown name stays as it
            // is.
            Assert.Equal(new[] { "到廠付現", "到廠付現", "司機收現金", "司機收現金", "匯款", "匯款", "支票", "", "其他" },
                new[] { "到場付現", " 自取 現金", "現金(司機)", "司機現金", "轉帳", "atm", "支票入帳", "  ", "其他" }.Select(N));

            // a settlement order whose remark holds no date cannot be opened
            Seed();
            // Ymd900's remark gives a 結帳日 that is not a date, and Ymd901's remark has none; both
            // belong to C1, so the M1 search lists them.
            Db.Exec($"INSERT INTO `order` (order_id, product_index, order_day, customer_id, product_id, product_name, subtotal, collect_money, collect_OK, remark) VALUES " +
                    $"('{Ymd}900', '1', '{Today}', 'C1', '0000', '月結單', '450', '現金', 'True', '月結 結帳日：下月'), ('{Ymd}901', '1', '{Today}', 'C1', '0000', '月結單', '450', '現金', 'True', '月結')");
            Ui.Run(() =>
            {
                var form = Ui.OpenScreen<ReceiptLogForm>("receipt_btn");
                Ui.Find<TextBox>(form, "txtCustomerMark").Text = "M1";
                Ui.Click(form, "btnSearch");
                var grid = Ui.Find<DataGridView>(form, "dgvReceipts");
                foreach (DataGridViewRow r in grid.Rows)
                    if (r.Cells["colOrderId"].Value.ToString().StartsWith(Ymd + "90"))
                        Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, r.Index));
                // Each failure becomes one message box rather than an exception; ordering the
                // messages by length, longest first, keeps the check independent of row order.
                Assert.Equal(new[] { "載入月結單明細失敗：\r\n結帳日期格式錯誤：下月", "載入月結單明細失敗：\r\n無法解析結帳日期" }, Ui.Messages.OrderBy(m => m.Length).Reverse());
            });
        }
    }
}
