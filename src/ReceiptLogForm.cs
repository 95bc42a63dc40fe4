/*
 * Shows a receipt log window over a MySQL database. A search builds one aggregating SQL statement
 * from the filter controls, stores the result in _sourceDt and copies it into _viewDt, which the
 * grid is bound to. When the auto-sum box is checked, changes to the pay-method list, driver combo
 * or customer-name text filter _sourceDt in memory into _viewDt and recompute the per-method
 * totals in lblSummary. Double-clicking a row runs follow-up queries for that order, or for its
 * monthly settlement period, and shows them in ReceiptInspectForm. Excel export writes _viewDt,
 * and the daily button shows one customer's per-deposit-day totals in DailySummaryPopup.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


namespace valnelin
{
    public partial class ReceiptLogForm : Form
    {
        /// <summary>
        /// Rows exactly as returned by the last successful search. It is the input to every
        /// in-memory filter pass, so it must not be narrowed by a filter itself.
        /// </summary>
        private DataTable _sourceDt;
        /// <summary>
        /// Filtered copy of _sourceDt with the same schema, made by Clone in BuildSchema. The grid,
        /// the summary label and the Excel export all read this table.
        /// </summary>
        private DataTable _viewDt;


        /// <summary>
        /// 助理函式：包 using/呼叫 MySqlHelper，避免到處重複 new
        /// method: "新增" / "查詢" / "修改" / "刪除"
        /// query : SQL 字串（已經做過必要的內嵌轉義）
        /// return: 新增回傳 string；查詢回傳 DataTable；其他回 null
        /// </summary>
        private object ConnectDatabase(string method, string query)
        {
            // A new helper is created on every call and is not kept, so no connection state
            // carries over between queries.
            var db = new MySqlHelper();
            // Dispatches on the Chinese verb string. Call sites cast the result with "as
            // DataTable", so an unmatched verb returns null and yields a null table there.
            switch (method)
            {
                case "新增": return db.InsertData(query);
                case "查詢": return db.ReadData(query);
                case "修改": return db.ReviseData(query);
                case "刪除": return db.RemoveData(query);
                default: return null;
            }
        }






        //載入視窗
        protected override void OnLoad(EventArgs e)
        {
            // Runs after InitializeComponent in the constructor, so every designer control already
            // exists when the steps below run.
            base.OnLoad(e);
            // Must come before the grid binding and before inputDriverData. Setting the driver
            // combo's SelectedIndex raises cmbDriver_SelectedIndexChanged, which with auto-sum
            // checked (the designer default) filters _sourceDt, so the tables have to exist by
            // then.
            BuildSchema();
            if (dtpFrom != null) dtpFrom.Value = DateTime.Today;
            // The default To date is tomorrow. The search SQL treats To as an exclusive bound, so
            // the initial range is today only.
            if (dtpTo != null) dtpTo.Value = DateTime.Today.AddDays(1);
            // Columns are the designer's own and bind through DataPropertyName. Without this
            // setting the grid would append a column for each DataTable column.
            dgvReceipts.AutoGenerateColumns = false;
            dgvReceipts.DataSource = _viewDt;
            // Only columns whose names exist in the grid are touched, so a name with no matching
            // column is skipped silently.
            EnsureGridColumnsMapping();

            // Fills the driver combo and leaves "全部" selected, which counts as no driver filter
            // both in memory and in SQL.
            inputDriverData();
            // Shows zero totals because _viewDt is still empty.
            UpdateSummary();

        }

        private void BuildSchema()
        {
            // Column names match the aliases in BuildReceiptSqlLiteral's outer SELECT. ImportRow
            // copies values by column name, so a renamed alias would leave that column empty in
            // the grid.
            _sourceDt = new DataTable("ReceiptData");
            _sourceDt.Columns.Add("order_day", typeof(string));
            _sourceDt.Columns.Add("deposit_day", typeof(string));
            _sourceDt.Columns.Add("order_id", typeof(string));
            _sourceDt.Columns.Add("customer_id", typeof(string));
            _sourceDt.Columns.Add("customer_name", typeof(string));
            _sourceDt.Columns.Add("driver_name", typeof(string));
            _sourceDt.Columns.Add("pay_method", typeof(string));
            // Typed as decimal because SumBy reads it with Field<decimal> and ExportExcel formats
            // it as a number.
            _sourceDt.Columns.Add("amount", typeof(decimal));
            _sourceDt.Columns.Add("remark", typeof(string));
            // Clone copies the schema without any rows, so both tables share the same columns.
            _viewDt = _sourceDt.Clone();
        }
        private void EnsureGridColumnsMapping()
        {
            // Local helper that sets the binding only when the grid has a column of that name.
            void map(string colName, string dataProp)
            {
                if (dgvReceipts.Columns.Contains(colName))
                    dgvReceipts.Columns[colName].DataPropertyName = dataProp;
            }
            map("colPayDay", "pay_day");
            map("colOrderId", "order_id");
            map("colCustomerId", "customer_id");
            map("colCustomerName", "customer_name");
            map("colDriver", "driver_name");
            map("colPayMethod", "pay_method");
            map("colAmount", "amount");
            map("colRemark", "remark");
        }

        public ReceiptLogForm()
        {
            InitializeComponent();
        }

        private void inputDriverData()
        {
            // Each driver becomes a combo item of the form "id-name". ApplyFilterInMemory and
            // GetDriverId split that text on the first dash, so the item format and those parsers
            // must change together.
            string query = "SELECT driver_id, driver_name FROM `driver`";
            DataTable table = ConnectDatabase("查詢", query) as DataTable;
            cmbDriver.Items.Clear();
            // Index 0 is reserved for "全部". Code elsewhere treats SelectedIndex 0 or the text "全部"
            // as meaning no driver filter.
            cmbDriver.Items.Add("全部");

            foreach (DataRow row in table.Rows)
            {
                cmbDriver.Items.Add($"{row[0]}-{row[1]}");
            }
            // Setting the index raises SelectedIndexChanged, which can trigger an in-memory filter
            // pass.
            cmbDriver.SelectedIndex = 0;
        }

        private void LoadFromDatabase()
        {
            // The SQL already applies the dates, customer mark, driver, pay methods and both
            // checkboxes. The customer-name box is not part of it, and no in-memory filter runs
            // here, so the grid shows every returned row until an auto-filter handler fires.
            string sql = BuildReceiptSqlLiteral();
            Console.WriteLine(sql);
            var source = ConnectDatabase("查詢", sql) as DataTable;
            // An empty or missing result clears both tables and returns before rebinding.
            // btnSearch_Click then still calls UpdateSummary, so the totals drop to zero.
            if (source == null || source.Rows.Count == 0)
            {
                _sourceDt.Clear();
                _viewDt.Clear();
                MessageBox.Show("查詢結果為空");
                return;
            }
            // 1) 重新抓最新資料
            _sourceDt.Clear();
            // ImportRow keeps only columns whose names exist in the schema and ignores any extra
            // columns from the query.
            foreach (System.Data.DataRow row in source.Rows)
                _sourceDt.ImportRow(row);

            // 2) 原樣複製到檢視表
            _viewDt.Clear();
            foreach (System.Data.DataRow row in _sourceDt.Rows)
                _viewDt.ImportRow(row);


            // Reassigning the same table also refreshes the binding.
            dgvReceipts.DataSource = _viewDt;
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The try/finally restores the cursor even when the query throws. The error text is
            // shown instead of being rethrown.
            Cursor = Cursors.WaitCursor;
            try
            {
                LoadFromDatabase();            // 重新抓資料到 _sourceDt，並複製到 _viewDt
                UpdateSummary();                 // 算統計
            }
            catch (Exception ex)
            {
                MessageBox.Show("查詢失敗：\r\n" + ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Case-insensitive substring test. An empty needle matches everything, so a blank filter
        /// term keeps every row, and an empty haystack never matches a non-empty needle.
        /// </summary>
        private static bool ContainsCI(string haystack, string needle)
        {
            if (string.IsNullOrEmpty(needle)) return true;
            if (string.IsNullOrEmpty(haystack)) return false;
            return haystack.IndexOf(needle, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void ApplyFilterInMemory()
        {

            // The upper bound adds one day, so the To date itself is included. For example, From =
            // To = the same day keeps rows whose order_day falls on that day.
            var from = dtpFrom.Value.Date; var toExclusive = dtpTo.Value.Date.AddDays(1);
            var mark = (txtCustomerMark.Text ?? "").Trim();
            var cname = (txtCustomerName.Text ?? "").Trim();

            // Index 0 is "全部", so only a real driver item counts as a driver filter.
            bool hasDriver = (cmbDriver != null && cmbDriver.SelectedIndex > 0);
            var drvRaw = hasDriver ? (cmbDriver.SelectedItem?.ToString() ?? "").Trim() : "";
            string driverId = "", driverName = "";
            if (hasDriver && !string.IsNullOrEmpty(drvRaw))
            {
                // For an item "12-ABC", dash is 2, giving id "12" and name "ABC". Text with no
                // dash, or a dash at position 0, is used as both id and name.
                int dash = drvRaw.IndexOf('-');
                if (dash > 0) { driverId = drvRaw.Substring(0, dash).Trim(); driverName = drvRaw.Substring(dash + 1).Trim(); }
                else { driverId = drvRaw; driverName = drvRaw; }
            }
            // Empty when nothing is checked, which disables the method filter further down.
            var methods = GetCheckedMethods();

            IEnumerable<DataRow> q = _sourceDt.AsEnumerable()
                .Where(r =>
                {
                    // Rows whose order_day is blank or not exactly yyyy-MM-dd are dropped, not
                    // kept. This depends on the DATE_FORMAT alias in the search SQL.
                    var od = r.Field<string>("order_day");
                    if (string.IsNullOrEmpty(od)) return false;
                    if (!DateTime.TryParseExact(od, "yyyy-MM-dd",
                                                CultureInfo.InvariantCulture, DateTimeStyles.None,
                                                out var d)) return false;
                    // Half-open interval: the start day is included and toExclusive is not.
                    return d >= from && d < toExclusive;    // ★ 固定區間語意
                });

            if (!string.IsNullOrEmpty(mark))
                q = q.Where(r =>
                {
                    // The mark is matched as a substring of customer id, mark column or name.
                    // _sourceDt's schema from BuildSchema has no customer_id_mark column, so id2
                    // is always empty here. The SQL's mark filter is an exact match on
                    // customer_id_mark instead.
                    var id1 = r.Field<string>("customer_id") ?? "";
                    var id2 = r.Table.Columns.Contains("customer_id_mark")
                              ? (r.Field<string>("customer_id_mark") ?? "") : "";
                    var name = r.Field<string>("customer_name") ?? "";
                    return ContainsCI(id1, mark) || ContainsCI(id2, mark) || ContainsCI(name, mark);
                });

            // Substring match, case-insensitive, on the customer name only.
            if (!string.IsNullOrEmpty(cname))
                q = q.Where(r => ContainsCI(r.Field<string>("customer_name") ?? "", cname));

            if (hasDriver)
            {
                q = q.Where(r =>
                {
                    // A row passes if it contains either the name part or the id part of the
                    // selected item. With an id like "1", any driver text containing that digit
                    // also passes.
                    var drv = r.Field<string>("driver_name") ?? "";
                    // 兼容：driver_name 可能存 ID，也可能存姓名（SQL 用的是 COALESCE(d.driver_name, b.driver_id)）
                    return (driverName != "" && ContainsCI(drv, driverName)) ||
                           (driverId != "" && ContainsCI(drv, driverId));
                });
            }
            // Both sides are canonical method names. The checked items are the four canonical
            // strings, and NormalizeMethod maps row values onto them. A row whose value normalizes
            // to something else is dropped whenever any method is checked.
            if (methods.Count > 0)
                q = q.Where(r => methods.Contains(NormalizeMethod(r.Field<string>("pay_method") ?? "")));

            // CopyToDataTable throws on an empty sequence, so an empty result uses an empty schema
            // clone instead.
            DataTable filtered = q.Any() ? q.CopyToDataTable() : _sourceDt.Clone();
            //複製資料

            _viewDt.Clear();
            // _viewDt is cleared and refilled in place rather than replaced, so the grid keeps the
            // same bound object and only rebinds if something else was assigned.
            foreach (DataRow row in filtered.Rows) _viewDt.ImportRow(row);
            if (dgvReceipts.DataSource != _viewDt)
                dgvReceipts.DataSource = _viewDt;
            // Totals always follow the freshly filtered view.
            UpdateSummary();
        }

        private HashSet<string> GetCheckedMethods()
        {
            // A set, so duplicate item texts count once. Only the non-empty text of each checked
            // item is kept.
            var set = new HashSet<string>();
            foreach (var o in clbPayMethods.CheckedItems)
            {
                var s = o?.ToString();
                if (!string.IsNullOrEmpty(s)) set.Add(s);
            }
            return set;
        }

        private void UpdateSummary()
        {
            // Each total comes from _viewDt, so the label reflects the current filter and not the
            // whole search result.
            decimal sumDriver = SumBy("司機收現金");
            decimal sumRemit = SumBy("匯款");
            decimal sumCheque = SumBy("支票");
            decimal sumAtPlant = SumBy("到廠付現");

            // Only the four canonical methods are summed. A row whose pay_method is empty or
            // unrecognised shows in the grid but is not in any total, including the grand total.
            decimal all = sumDriver + sumRemit + sumCheque + sumAtPlant;

            // {n:N0} formats with digit grouping and no decimals in the current culture, so 1234.5
            // is shown rounded as "1,235" under typical cultures.
            lblSummary.Text = string.Format(
              "司機現金：{0:N0}　匯款：{1:N0}　支票：{2:N0}　到廠付現：{3:N0}　總計：{4:N0}",
              sumDriver, sumRemit, sumCheque, sumAtPlant, all);
        }

        private decimal SumBy(string method)
        {
            // Guards against calls before BuildSchema has run.
            if (_viewDt == null) return 0;
            var q = _viewDt.AsEnumerable()
                .Where(r => string.Equals(NormalizeMethod(r.Field<string>("pay_method")),
                                          method, StringComparison.Ordinal));
            // Any() is tested first, and an empty match returns 0m.
            return q.Any() ? q.Sum(r => r.Field<decimal>("amount")) : 0m;
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            // Same defaults as OnLoad. It changes only the pickers and does not search or filter.
            dtpFrom.Value = DateTime.Today;
            dtpTo.Value = DateTime.Today.AddDays(1);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing a text box raises TextChanged. For txtCustomerName that can start an
            // auto-filter pass on the data that has not been cleared yet.
            txtCustomerMark.Clear();
            txtCustomerName.Clear();

            // Raises SelectedIndexChanged when the index actually changes, which can also filter
            // the old rows before they are cleared below.
            if (cmbDriver.Items.Count > 0) cmbDriver.SelectedIndex = 0;
            // Each uncheck raises ItemCheck. With auto-sum on, that queues a filter pass through
            // BeginInvoke, which runs after this method returns, so it sees the cleared _sourceDt
            // and produces an empty view.
            for (int i = 0; i < clbPayMethods.Items.Count; i++)
                clbPayMethods.SetItemChecked(i, false);

            // The data is cleared after the control resets, so the final state is empty tables and
            // zero totals whatever the handlers above did.
            _sourceDt.Clear();
            _viewDt.Clear();
            UpdateSummary();

        }

        private void clbPayMethods_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck is raised before the item's checked state changes. BeginInvoke defers the
            // filter until the click finishes, so GetCheckedMethods sees the new state; a direct
            // call would use the old selection.
            if (!chkAutoSum.Checked) return;
            BeginInvoke(new Action(() => { ApplyFilterInMemory(); dgvReceipts.DataSource = _viewDt; UpdateSummary(); }));
        }

        private void chkAutoSum_CheckedChanged(object sender, EventArgs e)
        {
            // Only switching auto-sum on triggers a pass, which catches the view up on filter
            // changes made while it was off. Switching it off leaves the current view unchanged.
            if (chkAutoSum.Checked)
            {
                ApplyFilterInMemory();
                dgvReceipts.DataSource = _viewDt;
                UpdateSummary();
            }
        }

        /// <summary>
        /// Returns the order day encoded in the first eight characters as yyyyMMdd, rewritten as
        /// yyyy-MM-dd. Ids shorter than eight characters, with a non-digit in the first eight, or
        /// with an impossible date such as month 13, give "".
        /// </summary>
        private static string ExtractDayFromOrderId(string orderId)
        {
            // The length check comes before indexing, so orderId[i] cannot run past the end of the
            // string.
            if (string.IsNullOrWhiteSpace(orderId) || orderId.Length < 8) return "";
            for (int i = 0; i < 8; i++)
                if (!char.IsDigit(orderId[i])) return "";
            var ymd = orderId.Substring(0, 8);
            if (DateTime.TryParseExact(ymd, "yyyyMMdd",
                                       CultureInfo.InvariantCulture,
                                       DateTimeStyles.None, out var d))
            {
                return d.ToString("yyyy-MM-dd");
            }
            return "";
        }

        private void dgvReceipts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header row was double-clicked.
            if (e.RowIndex < 0 || e.RowIndex >= dgvReceipts.Rows.Count) return;
            // Works only while the grid is bound to a DataTable, whose rows surface as
            // DataRowView.
            var drv = dgvReceipts.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (drv == null) return;

            string orderId = Convert.ToString(drv["order_id"]);
            string customerId = Convert.ToString(drv["customer_id"]);
            string customerName = Convert.ToString(drv["customer_name"]);
            // Without an order id there is nothing to look up, so no query is run.
            if (string.IsNullOrWhiteSpace(orderId)) return;

            // 查詢這是否為月結單
            // 月結單識別：product_id = 0000 且 product_name = 月結單
			var querySettle = $@"
			    SELECT product_id, product_name, remark
			    FROM `order`
			    WHERE order_id = '{SqlEsc(orderId)}'
			    LIMIT 1;";

			// The settlement check needs only the first row of the order. LIMIT 1 keeps it to one
			// line item.
			var settleDt = ConnectDatabase("查詢", querySettle) as DataTable;

			if (settleDt != null && settleDt.Rows.Count > 0)
			{
				string pid = Convert.ToString(settleDt.Rows[0]["product_id"]);
				string pname = Convert.ToString(settleDt.Rows[0]["product_name"]);
				string remark = Convert.ToString(settleDt.Rows[0]["remark"]);

				// A settlement slip is recognised by both fields matching. Only then is the remark
				// parsed for a settlement date, in the other method.
				if (pid == "0000" && pname == "月結單")
				{
					// ★ 月結單：抓區間內未月結的所有訂單
					ShowMonthlySettlementDetails(orderId, customerId, customerName, remark);
					// The return keeps the settlement path from also running the plain-order
					// queries below.
					return;
				}
			}


			            // 計算訂單日
            string dayOfThisOrder = ExtractDayFromOrderId(orderId);
            // The cursor is set inside the try, so the finally always restores it, including when
            // a query or the dialog throws.
            try
            {
                Cursor = Cursors.WaitCursor;

				// 建立 SQL
				var query = $@"
                        SELECT
                          o.order_id,
                          DATE_FORMAT(o.order_day,'%Y-%m-%d') AS order_day,
                          o.customer_id,
                          c.customer_name,
                          o.product_id,
                          CAST(IFNULL(NULLIF(o.subtotal,''),'0') AS DECIMAL(12,2)) AS subtotal,
                          o.collect_money,
                          o.collect_OK,
                          o.driver_id,
                          d.driver_name,
                          o.remark
                        FROM `order` o
                        LEFT JOIN customer c ON c.customer_id = o.customer_id
                        LEFT JOIN driver   d ON d.driver_id   = o.driver_id
                        WHERE o.order_id = '{SqlEsc(orderId)}'
                        ORDER BY o.product_id;";

                        // Remittance rows for this order, oldest first, shown beside the order
                        // lines.
                        var queryRemit = $@"
                        SELECT
                          money_remittance,
                          DATE_FORMAT(remittance_day,'%Y-%m-%d') AS remittance_day,
                          bank,
                          collect_money_bank_num,
                          cheque_due_date
                        FROM remittance_list
                        WHERE order_id = '{SqlEsc(orderId)}'
                        ORDER BY remittance_day;";

                        // Report rows sharing this order id, each labelled with the kind "同單號".
                        var querySameNo = $@"
                        SELECT
                          '同單號' AS kind,
                          DATE_FORMAT(order_day,'%Y-%m-%d') AS order_day,
                          product_name,
                          collect_OK
                        FROM report_day
                        WHERE order_id = '{SqlEsc(orderId)}'
                        ORDER BY order_day;";

                    // With no parsable order day, a query that returns no rows stands in. Its
                    // column aliases match the other branch, so merging stays uniform.
                    var queryArLike = string.IsNullOrEmpty(dayOfThisOrder)
                        ? @"
                        SELECT '未收款月結單' AS kind, NULL AS order_day, NULL AS product_name, NULL AS collect_OK
                        WHERE 1=0;"
                        : $@"
                        SELECT
                          '未收款月結單' AS kind,
                          DATE_FORMAT(order_day,'%Y-%m-%d') AS order_day,
                          product_name,
                          collect_OK
                        FROM report_day
                        WHERE customer_id = '{SqlEsc(customerId)}'
                          AND (
                                product_name LIKE CONCAT('未收款月結單','{SqlEsc(dayOfThisOrder)}','%')
                             OR product_name LIKE CONCAT('未收月結單','{SqlEsc(dayOfThisOrder)}','%')
                          )
                        ORDER BY order_day;";

                    // Each lookup falls back to an empty table, so a null result shows as an empty
                    // section instead of failing.
                    var orderDt = ConnectDatabase("查詢", query) as DataTable ?? new DataTable();
                    var remitDt = ConnectDatabase("查詢", queryRemit) as DataTable ?? new DataTable();
                    var sameNoDt = ConnectDatabase("查詢", querySameNo) as DataTable ?? new DataTable();
                    var arLikeDt = ConnectDatabase("查詢", queryArLike) as DataTable ?? new DataTable();

                    // mergedRef takes its columns from sameNoDt. ImportRow copies by column name,
                    // so the "未收款月結單" rows fit because both queries use the same four aliases.
                    var mergedRef = sameNoDt.Clone();
                    foreach (DataRow r in sameNoDt.Rows) mergedRef.ImportRow(r);
                    foreach (DataRow r in arLikeDt.Rows) mergedRef.ImportRow(r);

                    // The header shows the order id and customer name from the grid row, not from
                    // the queried data.
                    string headerText = $"訂單 {orderId}（{customerName}）";
                    // The fifth argument is null here; the settlement path passes its detail table
                    // in that slot. using disposes the modal form after it closes.
                    using (var f = new ReceiptInspectForm(headerText, orderDt, remitDt, mergedRef, null))
                    {
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("載入訂單明細失敗：\r\n" + ex.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }





        }

        /// <summary>
        /// Builds the settlement view: a settlement date is parsed from the slip's remark, the
        /// previous settlement date is looked up, the monthly orders in between are fetched, and
        /// the slip's own lines, remittances and reference rows are added. Any parse or query
        /// exception ends in the catch with a message box.
        /// </summary>
        private void ShowMonthlySettlementDetails(string orderId, string customerId, string customerName, string remark)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // 解析結帳日期  
                // remark 格式: "...結帳日：2025-11-09"  
                DateTime settlementDate = ParseSettlementDate(remark);

                // 查詢上次月結日期（當次結帳日之前最近的一次）  
                var prevSettlementDate = GetPreviousSettlementDate(customerId, settlementDate);

                // 查詢區間內未月結的訂單明細  
                string orderDetailsQuery = BuildMonthlyDetailsQuery(customerId, prevSettlementDate, settlementDate);
                // The detail table covers orders after the previous settlement date up to and
                // including this one. With no earlier settlement, it covers every monthly order up
                // to this one.
                var orderDt = ConnectDatabase("查詢", orderDetailsQuery) as DataTable ?? new DataTable();

                // 查詢這張月結單本身的詳細資訊  
                var settlementOrderQuery = $@"
                        SELECT
                          o.order_id,
                          DATE_FORMAT(o.order_day,'%Y-%m-%d') AS order_day,
                          o.customer_id,
                          c.customer_name,
                          o.product_id,
                          CAST(IFNULL(NULLIF(o.subtotal,''),'0') AS DECIMAL(12,2)) AS subtotal,
                          o.collect_money,
                          o.collect_OK,
                          o.driver_id,
                          d.driver_name,
                          o.remark
                        FROM `order` o
                        LEFT JOIN customer c ON c.customer_id = o.customer_id
                        LEFT JOIN driver   d ON d.driver_id   = o.driver_id
                        WHERE o.order_id = '{SqlEsc(orderId)}'
                        ORDER BY o.product_id;";

                // The settlement slip's own lines, using the same query shape as a plain order so
                // the inspect form gets the same columns in either path.
                var settlementOrderDt = ConnectDatabase("查詢", settlementOrderQuery) as DataTable ?? new DataTable();

                // 月結單本身的回款資訊  
                var remitQuery = $@"
                        SELECT
                          money_remittance,
                          DATE_FORMAT(remittance_day,'%Y-%m-%d') AS remittance_day,
                          bank,
                          collect_money_bank_num,
                          cheque_due_date
                        FROM remittance_list
                        WHERE order_id = '{SqlEsc(orderId)}'
                        ORDER BY remittance_day;";

                // Remittances recorded against the settlement slip itself, not against the orders
                // it covers.
                var remitDt = ConnectDatabase("查詢", remitQuery) as DataTable ?? new DataTable();

                // 查詢參考訊息  
                var dayStr = ExtractDayFromOrderId(orderId);
                var querySameNo = $@"
                        SELECT
                          '同單號' AS kind,
                          DATE_FORMAT(order_day,'%Y-%m-%d') AS order_day,
                          product_name,
                          collect_OK
                        FROM report_day
                        WHERE order_id = '{SqlEsc(orderId)}'
                        ORDER BY order_day;";

                var queryArLike = string.IsNullOrEmpty(dayStr)
                    ? @"
                        SELECT '未收款月結單' AS kind, NULL AS order_day, NULL AS product_name, NULL AS collect_OK
                        WHERE 1=0;"
                    : $@"
                        SELECT
                          '未收款月結單' AS kind,
                          DATE_FORMAT(order_day,'%Y-%m-%d') AS order_day,
                          product_name,
                          collect_OK
                        FROM report_day
                        WHERE customer_id = '{SqlEsc(customerId)}'
                          AND (
                                product_name LIKE CONCAT('未收款月結單','{SqlEsc(dayStr)}','%')
                             OR product_name LIKE CONCAT('未收月結單','{SqlEsc(dayStr)}','%')
                          )
                        ORDER BY order_day;";

                // Both reference queries fall back to empty tables. The merge below is the same as
                // in the plain-order path.
                var sameNoDt = ConnectDatabase("查詢", querySameNo) as DataTable ?? new DataTable();
                var arLikeDt = ConnectDatabase("查詢", queryArLike) as DataTable ?? new DataTable();

                var mergedRef = sameNoDt.Clone();
                foreach (DataRow r in sameNoDt.Rows) mergedRef.ImportRow(r);
                foreach (DataRow r in arLikeDt.Rows) mergedRef.ImportRow(r);

                // The header includes the parsed settlement date, so the user sees which period
                // the detail table covers.
                string headerText = $"月結單 {orderId}（{customerName}）- 結帳日：{settlementDate:yyyy-MM-dd}";

                // Unlike the plain-order path, the monthly detail rows are passed as the fifth
                // argument.
                using (var f = new ReceiptInspectForm(headerText, settlementOrderDt, remitDt, mergedRef, orderDt))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("載入月結單明細失敗：\r\n" + ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Throws rather than returning a default, so the caller's catch reports a missing or
        /// malformed date instead of opening a dialog for a wrong period.
        /// </summary>
        private DateTime ParseSettlementDate(string remark)
        {
            if (string.IsNullOrWhiteSpace(remark))
                throw new Exception("月結單備註欄位無結帳日期");

            // 尋找最後一個全形或半形冒號（與 SQL 的 SUBSTRING_INDEX(remark, '：', -1) 相同）
            int idx = remark.LastIndexOf('：');
            // The full-width colon is tried first, then the ASCII colon. In a remark containing
            // both, the last full-width one wins even if an ASCII colon comes later.
            if (idx < 0) idx = remark.LastIndexOf(':');

            if (idx < 0) throw new Exception("無法解析結帳日期");

            // Everything after the colon is taken as the date text, so trailing words after the
            // date make the parse fail.
            string dateStr = remark.Substring(idx + 1).Trim();

            // 嘗試解析日期格式 yyyy-MM-dd  
            if (DateTime.TryParse(dateStr, out var result))
                return result;

            throw new Exception($"結帳日期格式錯誤：{dateStr}");
        }

        // 查詢指定結帳日之前最近一次的月結日期  
        private DateTime? GetPreviousSettlementDate(string customerId, DateTime currentSettlement)
        {
            // The previous settlement is the same customer's latest slip dated strictly before the
            // current one. The SQL splits the remark only on the full-width colon, so a remark
            // using an ASCII colon is not found here.
            var sql = $@"
                SELECT remark
                FROM `order`
                WHERE customer_id = '{SqlEsc(customerId)}'
                  AND product_id = '0000'
                  AND product_name = '月結單'
                  AND remark LIKE '%結帳日：%'
                  AND STR_TO_DATE(SUBSTRING_INDEX(remark, '：', -1), '%Y-%m-%d') < '{currentSettlement:yyyy-MM-dd}'
                ORDER BY STR_TO_DATE(SUBSTRING_INDEX(remark, '：', -1), '%Y-%m-%d') DESC
                LIMIT 1;";

            // A null result or no rows returns null, which BuildMonthlyDetailsQuery treats as
            // having no lower bound.
            var dt = ConnectDatabase("查詢", sql) as DataTable;
            if (dt != null && dt.Rows.Count > 0)
            {
                string remark = Convert.ToString(dt.Rows[0]["remark"]);
                // The same parser is reused. A remark that matched in SQL but cannot be parsed in
                // C# throws and ends in the caller's catch.
                return ParseSettlementDate(remark);
            }

            return null;
        }

        /// <summary>
        /// Only the dates and the escaped customer id are put into the text. Dates are formatted as
        /// yyyy-MM-dd, so the string comparison against order_day follows calendar order.
        /// </summary>
        private string BuildMonthlyDetailsQuery(string customerId, DateTime? startDate, DateTime endDate)
        {
            // 區間: (上次月結, 這次月結]  
            // 不包含上次月結日,包含這次月結日  
            string dateCondition = startDate.HasValue
                ? $"o.order_day > '{startDate.Value:yyyy-MM-dd}' AND o.order_day <= '{endDate:yyyy-MM-dd}'"
                : $"o.order_day <= '{endDate:yyyy-MM-dd}'";

            // The slip itself (product_id 0000) is excluded and only orders collected monthly are
            // listed. Lines are ordered by day, then order, then line index.
            return $@"
                SELECT
                  o.order_id,
                  DATE_FORMAT(o.order_day,'%Y-%m-%d') AS order_day,
                  o.customer_id,
                  c.customer_name,
                  o.product_id,
                  p.product_name,
                  CAST(IFNULL(NULLIF(o.subtotal,''),'0') AS DECIMAL(12,2)) AS subtotal,
                  o.collect_money,
                  o.collect_OK,
                  o.driver_id,
                  d.driver_name,
                  o.remark
                FROM `order` o
                LEFT JOIN customer c ON c.customer_id = o.customer_id
                LEFT JOIN product p ON p.product_id = o.product_id
                LEFT JOIN driver d ON d.driver_id = o.driver_id
                WHERE o.customer_id = '{SqlEsc(customerId)}'
                  AND o.product_id <> '0000'
                  AND o.collect_money = '月結'
                  AND {dateCondition}
                ORDER BY o.order_day, o.order_id, o.product_index;";
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            MessageBox.Show("尚未完工");

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            MessageBox.Show("尚未完工");
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports only the filtered view. An empty or missing view shows a message and no file
            // dialog.
            if (_viewDt == null || _viewDt.Rows.Count == 0)
            { MessageBox.Show("沒有資料可匯出"); return; }

            using (var sfd = new SaveFileDialog { Filter = "Excel Workbook (*.xlsx)|*.xlsx", FileName = "收款紀錄.xlsx" })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // An exception from ClosedXML or the file write is reported in a message box,
                    // so the form stays open.
                    try { ExportExcel(_viewDt, sfd.FileName); MessageBox.Show("已匯出 Excel"); }
                    catch (Exception ex) { MessageBox.Show("匯出失敗：" + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Writes one sheet with the DataTable as an Excel table whose header row comes from the
        /// column names. The columns follow BuildSchema's order, so amount is the eighth column.
        /// </summary>
        private void ExportExcel(System.Data.DataTable dt, string path)
        {
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.Worksheets.Add("收款紀錄");

                // 先插入整張表
                var table = ws.Cell(1, 1).InsertTable(dt, "ReceiptTable", true);

                // 表頭粗體
                ws.Row(1).Style.Font.Bold = true;

                // 凍結首列
                ws.SheetView.FreezeRows(1);


                // 篩選列（自動篩選按鈕）
                table.ShowAutoFilter = true;

                // amount 欄千分位 + 靠右
                int amountCol = dt.Columns["amount"].Ordinal + 1;   // 1-based
                // Ordinal is zero-based and Excel columns start at one, so amount's ordinal 7
                // becomes column 8. Renaming the amount column makes the lookup above return null
                // and fail.
                ws.Column(amountCol).Style.NumberFormat.Format = "#,##0";
                ws.Column(amountCol).Style.Alignment.Horizontal = ClosedXML.Excel.XLAlignmentHorizontalValues.Right;

                // 欄寬自適應
                ws.Columns().AdjustToContents();

                // The workbook exists only inside this using block, so SaveAs must run before it
                // is disposed.
                wb.SaveAs(path);
            }
        }

        /// <summary>
        /// Maps spelling variants onto the four canonical names used by the checklist and SumBy.
        /// For example, " 司機 現金 " loses its half- and full-width spaces to become "司機現金", then
        /// "司機收現金"; "atm" becomes "匯款"; any text containing "支票" becomes "支票". Anything else comes
        /// back trimmed and without spaces.
        /// </summary>
        private static string NormalizeMethod(string s)
        {
            // Null, empty or whitespace-only input gives "", which matches no canonical name.
            if (string.IsNullOrWhiteSpace(s)) return "";
            // Both ASCII spaces and full-width spaces are removed, not just trimmed.
            s = s.Trim().Replace(" ", "").Replace("　", "");
            // 到廠付現（容錯同義）
            if (s == "到場付現" || s == "到廠現金" || s == "到場現金" || s == "自取現金") return "到廠付現";
            // 司機收現金（容錯同義）
            if (s == "司機現金" || s == "現金(司機)" || s == "現金司機") return "司機收現金";
            // 匯款/銀行轉帳
            if (s == "轉帳" || s.ToUpper() == "ATM") return "匯款";
            // 支票
            if (s.Contains("支票")) return "支票";
            // 其他原樣回傳
            return s;
        }
        /// <summary>
        /// Backslashes are doubled before quotes are escaped. In the other order, the backslash
        /// added before a quote would itself be doubled. Example: a'b becomes a\'b.
        /// </summary>
        private static string SqlEsc(string s)
        => string.IsNullOrEmpty(s) ? "" : s.Replace("\\", "\\\\").Replace("'", "\\'");

        /// <summary>
        /// Produces text for a LIKE pattern with ! as the escape character, so a query using it
        /// needs ESCAPE '!'. ! is doubled first, so the escapes added after it are not doubled
        /// again. Example: 5%_x becomes 5!%!_x.
        /// </summary>
        private static string SqlLikeEsc(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            s = SqlEsc(s); // 先通用跳脫
                           // 再處理 LIKE 的特殊符號：!, %, _
            s = s.Replace("!", "!!").Replace("%", "!%").Replace("_", "!_");
            return s;
        }
        private string GetDriverId()
        {
            // "全部" or an empty selection means no driver. "12-ABC" gives "12", and text without a
            // dash after its first character is returned whole.
            string text = (cmbDriver.SelectedItem?.ToString() ?? "").Trim();
            if (string.IsNullOrEmpty(text) || text == "全部") return "";
            int i = text.IndexOf('-');
            return i > 0 ? text.Substring(0, i).Trim() : text;
        }

        /// <summary>
        /// Comma-joined list for FIND_IN_SET. This works because none of the checklist items
        /// contains a comma. Duplicates are removed, and no checked items gives "", which drops the
        /// method condition.
        /// </summary>
        private string BuildMethodsCsv()
        {
            var codes = clbPayMethods.CheckedItems.Cast<object>()
                .Select(o => (o?.ToString() ?? "").Trim())
                .Where(s => !string.IsNullOrEmpty(s))
                .Distinct();
            return string.Join(",", codes);
        }

        /// <summary>
        /// 組出收款查詢的 SQL 字串
        /// </summary>
        private string BuildReceiptSqlLiteral()
        {
            // The To date goes in as an exclusive bound with no day added. The default To of
            // tomorrow therefore covers just today, while ApplyFilterInMemory adds a day and
            // includes the To date.
            string from = dtpFrom.Value.ToString("yyyy-MM-dd");
            string toEx = dtpTo.Value.ToString("yyyy-MM-dd");

            bool onlyCollected = chkOnlyCollected.Checked;
            bool excludeProxy = chkExcludeProxy.Checked;

            // Unlike ApplyFilterInMemory, the mark is compared with customer_id_mark by exact
            // equality.
            string mark = txtCustomerMark.Text.Trim();
            string driverId = GetDriverId();
            string methods = BuildMethodsCsv();

            // With the box checked, an order is kept only if some kind of receipt is recorded: a
            // remittance of any type, a pure-cash or unpaid-item report row marked collected, a
            // monthly cash slip, or driver cash confirmed by a report row on the order's own day.
            // These are the same signals that give pay_method a non-empty value.
            string wOnlyCollected = onlyCollected
                ? @"AND (
                r.has_transfer=1 OR r.has_cheque=1 OR r.has_onplant_cash=1
             OR rd.has_pure_cash=1 OR ar.has_ar=1
             OR b.has_monthly_cash_settle=1
             OR (b.has_driver_cash=1 AND IFNULL(rb.ok_on_day,0)=1)
           )"
                : "";

            // Drops any order that appears as the collected order in order_collection_proxy.
            string wExcludeProxy = excludeProxy
                ? @"AND NOT EXISTS (SELECT 1 FROM order_collection_proxy p WHERE p.collected_order_id = b.order_id)"
                : "";

            string wMark = string.IsNullOrEmpty(mark)
                ? ""
                   : $"AND (b.customer_id_mark = '{SqlEsc(mark)}' )";

            // Matched against b.driver_id, the largest non-empty driver_id among the order's
            // lines, not against the displayed name.
            string wDriver = string.IsNullOrEmpty(driverId)
                ? ""
                : $"AND b.driver_id = '{SqlEsc(driverId)}'";


            // The method filter goes in the outer query because pay_method is a computed alias of
            // the inner SELECT and cannot be tested in the inner WHERE.
            string wMethods = string.IsNullOrEmpty(methods)
      ? ""
      : $"WHERE FIND_IN_SET(t.pay_method, '{SqlEsc(methods)}') > 0";


            // Aggregates each order's lines into b, excluding lines collected monthly, then joins
            // remittances (r), pure-cash report rows (rd), unpaid-item rows keyed by customer and
            // referenced day (ar), and same-day collection status (rb). pay_method and deposit_day
            // take the first matching source in a fixed priority: on-plant cash, transfer, cheque,
            // pure cash or unpaid item, monthly cash slip, driver cash. An order matching none
            // gets an empty method and a NULL deposit day. Results are newest first.
            return $@"
                    SELECT *
                    FROM (
                      SELECT
                        DATE_FORMAT(b.order_day_agg, '%Y-%m-%d') AS order_day,

                        -- 入帳日優先序：
                        -- remittance → 純收款/未收款項(取較晚) → 0000整合現金單 → 當天司機現金(需 report_day 同日 OK)
                        DATE_FORMAT(
                          CASE
                            WHEN r.last_onplant_day   IS NOT NULL THEN r.last_onplant_day
                            WHEN r.last_transfer_day  IS NOT NULL THEN r.last_transfer_day
                            WHEN r.last_cheque_day    IS NOT NULL THEN r.last_cheque_day
                            WHEN (rd.last_pure_cash_day IS NOT NULL OR ar.last_ar_day IS NOT NULL)
                              THEN (CASE
                                      WHEN IFNULL(rd.last_pure_cash_day,'1000-01-01') >= IFNULL(ar.last_ar_day,'1000-01-01')
                                           THEN rd.last_pure_cash_day ELSE ar.last_ar_day
                                    END)
                            WHEN b.has_monthly_cash_settle=1 THEN b.order_day_agg    -- 月結結帳的整合現金單（0000）
                            WHEN b.has_driver_cash=1 AND IFNULL(rb.ok_on_day,0)=1 THEN b.order_day_agg
                            ELSE NULL
                          END, '%Y-%m-%d'
                        ) AS deposit_day,

                        b.order_id,
                        b.customer_id,
                        b.customer_name,
                        COALESCE(d.driver_name, b.driver_id) AS driver_name,

                        CASE
                          WHEN r.has_onplant_cash = 1 THEN '到廠付現'
                          WHEN r.has_transfer     = 1 THEN '匯款'
                          WHEN r.has_cheque       = 1 THEN '支票'
                          WHEN rd.has_pure_cash   = 1 OR ar.has_ar = 1 THEN '司機收現金'  -- 純收款 / 未收款項(或月結單) 歸司機收現金
                          WHEN b.has_monthly_cash_settle = 1
                            THEN (CASE WHEN IFNULL(b.driver_id,'')<>'' THEN '司機收現金' ELSE '到廠付現' END)  -- 0000整合單：有司機→司機現金；否則→到廠付現
                          WHEN b.has_driver_cash  = 1 AND IFNULL(rb.ok_on_day,0)=1 THEN '司機收現金'
                          ELSE ''
                        END AS pay_method,

                        b.amount_sum AS amount,
                        b.remark
                      FROM
                      (
                        -- 每張單彙總：排除「月結」的原始訂單；納入「0000整合現金單」
                        SELECT
                          o.order_id,
                          MIN(o.order_day) AS order_day_agg,
                          SUM(CAST(IFNULL(NULLIF(o.subtotal,''), '0') AS DECIMAL(12,2))) AS amount_sum,

                          /* 司機現金旗標（僅作旗標；實際採用需看 rb.ok_on_day=1）
                             a) collect_OK='True' AND collect_money='現金'
                             b) collect_OK='True' AND collect_money='預收' AND give_nofree='False' AND driver_id<>''
                          */
                          MAX(
                            CASE
                              WHEN o.collect_OK='True' AND TRIM(o.collect_money)='現金' THEN 1
                              WHEN o.collect_OK='True' AND TRIM(o.collect_money)='預收'
                                   AND IFNULL(o.give_nofree,'')='False' AND IFNULL(o.driver_id,'')<>'' THEN 1
                              ELSE 0
                            END
                          ) AS has_driver_cash,

                          /* 月結結帳後的整合現金單（以此為主）：collect_money='現金' AND collect_OK='True' AND product_id='0000' */
                          MAX(
                            CASE
                              WHEN o.collect_OK='True' AND TRIM(o.collect_money)='現金' AND o.product_id='0000' THEN 1
                              ELSE 0
                            END
                          ) AS has_monthly_cash_settle,

                          MIN(o.customer_id)          AS customer_id,
                          MIN(c.customer_name)        AS customer_name,
                          MIN(c.customer_id_mark)     AS customer_id_mark,
                          MAX(NULLIF(o.driver_id,'')) AS driver_id,
                          GROUP_CONCAT(DISTINCT NULLIF(o.remark,'') ORDER BY o.remark SEPARATOR ' / ') AS remark
                        FROM `order` o
                        JOIN customer c ON c.customer_id = o.customer_id
                        WHERE o.order_day >= '{from}' AND o.order_day < '{toEx}'
                          AND TRIM(o.collect_money) <> '月結'    -- ★ 排除所有月結單（不論是否已收）
                        GROUP BY o.order_id
                      ) b

                      /* remittance：到廠付現 / 銀行匯款 / 支票入帳（日期欄位：remittance_day） */
                      LEFT JOIN
                      (
                        SELECT
                          order_id,
                          MAX(money_remittance LIKE '銀行匯款%') AS has_transfer,
                          MAX(money_remittance LIKE '支票入帳%') AS has_cheque,
                          MAX(money_remittance LIKE '到廠付現%') AS has_onplant_cash,
                          MAX(CASE WHEN money_remittance LIKE '銀行匯款%' THEN remittance_day END) AS last_transfer_day,
                          MAX(CASE WHEN money_remittance LIKE '支票入帳%' THEN remittance_day END)   AS last_cheque_day,
                          MAX(CASE WHEN money_remittance LIKE '到廠付現%' THEN remittance_day END)  AS last_onplant_day
                        FROM remittance_list
                        GROUP BY order_id
                      ) r ON r.order_id = b.order_id

                      /* report_day：同張單的『純收款』（取最後一次 OK 的 order_day） */
                      LEFT JOIN
                      (
                        SELECT
                          order_id,
                          MAX(product_name = '純收款') AS has_pure_cash,
                          MAX(CASE WHEN product_name='純收款' AND collect_OK='True' THEN order_day END) AS last_pure_cash_day
                        FROM report_day
                        GROUP BY order_id
                      ) rd ON rd.order_id = b.order_id

                      /* report_day：『未收款項YYYY-MM-DD / 未收款月結單YYYY-MM-DD / 未收月結單YYYY-MM-DD』
                         以 (customer_id, ref_day) 分組，ref_day 來自 product_name 中的日期，對應原單的 order_day
                         （避免不同客戶的同日資料誤匹配）
                      */
                      LEFT JOIN
                      (
                        SELECT
                          customer_id,
                          ref_day,
                          MAX(collect_OK='True') AS has_ar,
                          MAX(CASE WHEN collect_OK='True' THEN order_day END) AS last_ar_day
                        FROM (
                          SELECT
                            rd.customer_id,
                            rd.order_day,
                            rd.collect_OK,
                            CASE
                              WHEN rd.product_name LIKE '未收款項____-__-__%'     THEN SUBSTRING(rd.product_name, CHAR_LENGTH('未收款項')     + 1, 10)
                              WHEN rd.product_name LIKE '未收款月結單____-__-__%' THEN SUBSTRING(rd.product_name, CHAR_LENGTH('未收款月結單') + 1, 10)
                              ELSE NULL
                            END AS ref_day
                          FROM report_day rd
                          WHERE rd.product_name LIKE '未收款項%'
                             OR rd.product_name LIKE '未收款月結單%'
                        ) x
                        WHERE ref_day IS NOT NULL
                        GROUP BY customer_id, ref_day
                      ) ar
                        ON ar.customer_id = b.customer_id
                       AND ar.ref_day     = DATE_FORMAT(b.order_day_agg, '%Y-%m-%d')

                      /* 當天是否真的有收（避免 order.collect_OK=True 但當天未收） */
                      LEFT JOIN
                      (
                        SELECT order_id, order_day, MAX(collect_OK='True') AS ok_on_day
                        FROM report_day
                        GROUP BY order_id, order_day
                      ) rb
                        ON rb.order_id = b.order_id
                       AND rb.order_day = b.order_day_agg

                      LEFT JOIN driver d ON d.driver_id = b.driver_id

                      WHERE 1=1
                      {wOnlyCollected}
                      {wExcludeProxy}
                      {wMark}
                      {wDriver}
                    ) t
                    {wMethods}
                    ORDER BY t.order_day DESC, t.deposit_day DESC, t.order_id DESC;";
        }


        /// <summary>
        /// Fires both on user selection and when inputDriverData sets index 0. Re-filtering here
        /// changes only _viewDt; no new search runs.
        /// </summary>
        private void cmbDriver_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkAutoSum.Checked)
            {
				ApplyFilterInMemory();
                dgvReceipts.DataSource = _viewDt;
                UpdateSummary();
            }
        }

        /// <summary>
        /// ApplyFilterInMemory does not read this checkbox. Its value reaches the data only through
        /// BuildReceiptSqlLiteral on the next search, so this pass re-applies the other filters to
        /// the rows already fetched.
        /// </summary>
        private void chkOnlyCollected_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoSum.Checked)
            {
				ApplyFilterInMemory();
                dgvReceipts.DataSource = _viewDt;
                UpdateSummary();
            }

        }

        /// <summary>
        /// Same as the collected-only box: exclusion of proxy collections takes effect only through
        /// the SQL on the next search.
        /// </summary>
        private void chkExcludeProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoSum.Checked)
            {
				ApplyFilterInMemory();
                dgvReceipts.DataSource = _viewDt;
                UpdateSummary();
            }
        }

        /// <summary>
        /// Runs on every keystroke while auto-sum is on, re-filtering the in-memory rows with the
        /// new name text.
        /// </summary>
        private void txtCustomerName_TextChanged(object sender, EventArgs e)
        {
            if (chkAutoSum.Checked)
            {
				ApplyFilterInMemory();
                dgvReceipts.DataSource = _viewDt;
                UpdateSummary();
            }
        }

        private void btnDailySum_Click(object sender, EventArgs e)
        {
            // This takes the customer-mark box's text, but BuildDailyByCustomerSqlLiteral compares
            // it with order.customer_id, so the user must enter the customer id itself.
            var custTxt = (txtCustomerMark.Text ?? "").Trim();
            if (string.IsNullOrEmpty(custTxt))
            { MessageBox.Show("請先輸入客戶編號（例如：310105）"); return; }

            // 日期區間（含迄日）
            var from = dtpFrom.Value.Date;
            // The To date is made inclusive by adding a day. The default From of today and To of
            // tomorrow cover two days, unlike the main search's single day.
            var toEx = dtpTo.Value.Date.AddDays(1);

            try
            {
                Cursor = Cursors.WaitCursor;

                // The filter checkboxes, driver and pay methods play no part in this query; only
                // the customer and the date range do.
                var sql = BuildDailyByCustomerSqlLiteral(custTxt, from, toEx);
                var dt = ConnectDatabase("查詢", sql) as DataTable ?? new DataTable();

                // The popup gets the raw two-column result (入帳日, 金額), one row per deposit day in
                // ascending order.
                using (var f = new DailySummaryPopup($"客戶 {custTxt}：按日實收彙總", dt))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // A failed query or popup error is shown with its message, and the finally
                // restores the cursor.
                MessageBox.Show("查詢失敗：\r\n" + ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }



        }

        /// <summary>
        /// Orders are not date-filtered inside the subquery. Each order is first given a deposit
        /// day by the same priority as the main search, and then only deposit days in [from,
        /// toExclusive) are kept. An order placed before the range but paid within it is therefore
        /// counted on its payment day.
        /// </summary>
        private string BuildDailyByCustomerSqlLiteral(string customerId, DateTime from, DateTime toExclusive)
        {
            // Only the customer id is escaped. The dates are produced by ToString in yyyy-MM-dd.
            var custEsc = SqlEsc(customerId);
            var fromStr = from.ToString("yyyy-MM-dd");
            var toStr = toExclusive.ToString("yyyy-MM-dd");

            // 與 BuildReceiptSqlLiteral 一致的入帳日優先序與旗標，不含任何「只看已收」與「排除代收」條件
            return $@"
                    SELECT
                      DATE_FORMAT(t.deposit_day, '%Y-%m-%d') AS `入帳日`,
                      SUM(t.amount) AS `金額`
                    FROM
                    (
                      /* A) 以「入帳日邏輯」把每張單（order_id）歸到一個 deposit_day，金額用該單加總 */
                      SELECT
                        CASE
                          WHEN r.last_onplant_day   IS NOT NULL THEN r.last_onplant_day
                          WHEN r.last_transfer_day  IS NOT NULL THEN r.last_transfer_day
                          WHEN r.last_cheque_day    IS NOT NULL THEN r.last_cheque_day
                          WHEN (rd.last_pure_cash_day IS NOT NULL OR ar.last_ar_day IS NOT NULL)
                               THEN GREATEST(IFNULL(rd.last_pure_cash_day,'1000-01-01'), IFNULL(ar.last_ar_day,'1000-01-01'))
                          WHEN b.has_monthly_cash_settle=1 THEN b.order_day_agg
                          WHEN b.has_driver_cash=1 AND IFNULL(rb.ok_on_day,0)=1 THEN b.order_day_agg
                          ELSE NULL
                        END AS deposit_day,
                        b.amount_sum AS amount
                      FROM
                      (
                        SELECT
                          o.order_id,
                          MIN(o.order_day) AS order_day_agg,
                          SUM(CAST(IFNULL(NULLIF(o.subtotal,''), '0') AS DECIMAL(12,2))) AS amount_sum,

                          MAX(
                            CASE
                              WHEN o.collect_OK='True' AND TRIM(o.collect_money)='現金' THEN 1
                              WHEN o.collect_OK='True' AND TRIM(o.collect_money)='預收'
                                   AND IFNULL(o.give_nofree,'')='False' AND IFNULL(o.driver_id,'')<>'' THEN 1
                              ELSE 0
                            END
                          ) AS has_driver_cash,

                          MAX(
                            CASE
                              WHEN o.collect_OK='True' AND TRIM(o.collect_money)='現金' AND o.product_id='0000' THEN 1
                              ELSE 0
                            END
                          ) AS has_monthly_cash_settle,

                          MAX(NULLIF(o.driver_id,'')) AS driver_id,
                          MIN(o.customer_id) AS customer_id
                        FROM `order` o
                        WHERE o.customer_id = '{custEsc}'
                          AND TRIM(o.collect_money) <> '月結'
                        GROUP BY o.order_id
                      ) b
                      LEFT JOIN
                      (
                        SELECT
                          order_id,
                          MAX(money_remittance LIKE '銀行匯款%') AS has_transfer,
                          MAX(money_remittance LIKE '支票入帳%') AS has_cheque,
                          MAX(money_remittance LIKE '到廠付現%') AS has_onplant_cash,
                          MAX(CASE WHEN money_remittance LIKE '銀行匯款%' THEN remittance_day END) AS last_transfer_day,
                          MAX(CASE WHEN money_remittance LIKE '支票入帳%' THEN remittance_day END)   AS last_cheque_day,
                          MAX(CASE WHEN money_remittance LIKE '到廠付現%' THEN remittance_day END)  AS last_onplant_day
                        FROM remittance_list
                        GROUP BY order_id
                      ) r  ON r.order_id = b.order_id
                      LEFT JOIN
                      (
                        SELECT
                          order_id,
                          MAX(CASE WHEN product_name='純收款' AND collect_OK='True' THEN order_day END) AS last_pure_cash_day
                        FROM report_day
                        GROUP BY order_id
                      ) rd ON rd.order_id = b.order_id
                      LEFT JOIN
                      (
                        /* 未收款月結單 / 未收款項 → 以 (customer_id, ref_day) 對應原單日期 */
                        SELECT
                          customer_id,
                          STR_TO_DATE(ref_day, '%Y-%m-%d') AS ref_day_date,
                          MAX(order_day) AS last_ar_day
                        FROM (
                          SELECT
                            rd.customer_id,
                            rd.order_day,
                            CASE
                              WHEN rd.product_name LIKE '未收款月結單____-__-__%' THEN SUBSTRING(rd.product_name, CHAR_LENGTH('未收款月結單') + 1, 10)
                              WHEN rd.product_name LIKE '未收款項____-__-__%'   THEN SUBSTRING(rd.product_name, CHAR_LENGTH('未收款項')   + 1, 10)
                              ELSE NULL
                            END AS ref_day
                          FROM report_day rd
                          WHERE (rd.product_name LIKE '未收款月結單%' OR rd.product_name LIKE '未收款項%')
                            AND rd.collect_OK='True'
                        ) x
                        WHERE ref_day IS NOT NULL
                        GROUP BY customer_id, STR_TO_DATE(ref_day, '%Y-%m-%d')
                      ) ar ON ar.customer_id = b.customer_id
                          AND ar.ref_day_date = b.order_day_agg
                      LEFT JOIN
                      (
                        SELECT order_id, order_day, MAX(collect_OK='True') AS ok_on_day
                        FROM report_day
                        GROUP BY order_id, order_day
                      ) rb ON rb.order_id = b.order_id AND rb.order_day = b.order_day_agg

                      UNION ALL

                      /* B) 調整類『短溢收』：直接把 report_day 當日金額併入（入帳日=report_day.order_day） */
                      SELECT
                        rd2.order_day AS deposit_day,
                        SUM(CAST(IFNULL(NULLIF(rd2.subtotal,''), '0') AS DECIMAL(12,2))) AS amount
                      FROM report_day rd2
                      WHERE rd2.customer_id = '{custEsc}'
                        AND rd2.collect_OK = 'True'
                        AND rd2.product_name LIKE '短溢收%'   -- 若名稱有別的寫法，這裡加 OR
                      GROUP BY rd2.order_day
                    ) t
                    WHERE t.deposit_day IS NOT NULL
                      AND t.deposit_day >= '{fromStr}'
                      AND t.deposit_day <  '{toStr}'
                    GROUP BY t.deposit_day
                    ORDER BY t.deposit_day;";
        }

    }
}
