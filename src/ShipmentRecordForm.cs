/*
 * Edits shipment records in a MySQL shipment_record table through two tabs: one shows a single
 * record with navigation and new, revise, save and cancel buttons, the other lists every row in a
 * grid. All database work goes through ConnectDatabase, which picks a MySqlHelper call by a
 * Chinese method key and returns either a DataTable or a result whose text is compared with "1".
 * currentShipmentId holds the edit state: empty makes save insert, otherwise save updates that id.
 * Each successful insert, update or delete also moves inventory.current_stock through
 * UpdateInventory. Checking the accounting review box opens a password dialog, and the check stays
 * only if AccountingReviewPasswordVerified is true afterwards.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace valnelin
{
    public partial class ShipmentRecordForm : Form
    {
        /// <summary>
        /// Text of the shipment_id column of the record on the single-record tab. Empty means
        /// nothing is loaded or a new record is being entered, which is how save_btn_Click chooses
        /// INSERT over UPDATE and why delete and revise refuse to run.
        /// </summary>
        private string currentShipmentId = "";
        /// <summary>
        /// Cleared before the password dialog opens and read after it closes; the review check box
        /// keeps its check only if this is true by then.
        /// </summary>
        public bool AccountingReviewPasswordVerified { get; set; } = false;

        // 建構子
        public ShipmentRecordForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills and sets controls that
            // InitializeComponent creates.
            InitializeForm();
        }

        // 初始化表單
        private void InitializeForm()
        {
            // 設定品名ComboBox為DropDown模式（允許輸入）
            product_name_comboBox.DropDownStyle = ComboBoxStyle.DropDown;

            // 載入品名資料（從shipment_record表的不重複值）
            LoadProductNames();

            // 載入客戶資料
            LoadCustomerData();

            // 設定日期預設值為今天
            shipment_date_dateTimePicker.Value = DateTime.Now;

            // 禁用文字框
            IsAllTextEnable(false);

            // 禁用儲存和取消按鈕
            save_btn.Enabled = false;
            cancel_btn.Enabled = false;

            // 載入最後一筆資料
            InputLastShipmentDataToSingleTab();
        }

        // 載入品名資料（從shipment_record表載入所有出現過的品名）
        private void LoadProductNames()
        {
            // Clearing first also drops the placeholder items set in the designer, so the list
            // holds only database values and can be rebuilt after each save or delete.
            product_name_comboBox.Items.Clear();

            // 從shipment_record表中查詢所有不重複的品名
            string query_str = "SELECT DISTINCT product_name FROM shipment_record ORDER BY product_name";
            // The "查詢" key routes to ReadData; the as cast gives null for any non-DataTable
            // result, and the check below treats that as no names.
            DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;

            // 將從shipment_record查詢到的品名加入ComboBox
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Skips null or empty names; a DBNull value turns into an empty string here.
                    if (!string.IsNullOrEmpty(row["product_name"].ToString()))
                    {
                        product_name_comboBox.Items.Add(row["product_name"].ToString());
                    }
                }
            }

            // 同時從inventory表載入品名（確保將庫存中有但出貨記錄中沒有的品名也載入）
            string inventoryQuery = "SELECT DISTINCT product_name FROM inventory ORDER BY product_name";
            DataTable inventoryDt = ConnectDatabase("查詢", inventoryQuery) as DataTable;

            // 合併品名，避免重複
            if (inventoryDt != null)
            {
                foreach (DataRow row in inventoryDt.Rows)
                {
                    string productName = row["product_name"].ToString();
                    // Adds inventory names not already listed. Contains uses string equality, so
                    // names that differ only in case, such as "a" and "A", both appear.
                    if (!string.IsNullOrEmpty(productName) && !product_name_comboBox.Items.Contains(productName))
                    {
                        product_name_comboBox.Items.Add(productName);
                    }
                }
            }
        }

        // 載入客戶資料
        private void LoadCustomerData()
        {
            // Each item is built as "id - name"; the " - " separator is what the selection
            // handler, GetShipmentRecord and LoadDataToForm split or match on.
            customer_id_comboBox.Items.Clear();
            string query_str = "SELECT customer_id, customer_name FROM customer ORDER BY customer_id";

            DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string customer_id = row["customer_id"].ToString();
                    string customer_name = row["customer_name"].ToString();
                    // For example, id C01 and name X give the item "C01 - X".
                    customer_id_comboBox.Items.Add($"{customer_id} - {customer_name}");
                }
            }
        }

        // 客戶編號變更事件
        private void customer_id_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (customer_id_comboBox.SelectedItem != null)
            {
                string selectedItem = customer_id_comboBox.SelectedItem.ToString();
                if (selectedItem.Contains(" - "))
                {
                    // Splits on every " - ", so "C01 - A - B" yields three parts and only "A" is
                    // copied into the name box.
                    string[] parts = selectedItem.Split(new string[] { " - " }, StringSplitOptions.None);
                    if (parts.Length >= 2)
                    {
                        // 自動填入客戶名稱
                        customer_name_textBox.Text = parts[1];
                    }
                }
            }
        }

        //從畫面抓取出貨記錄資料
        private ShipmentRecord GetShipmentRecord()
        {
            // Carries the current id in the record object; the INSERT below omits it and the
            // UPDATE takes currentShipmentId directly.
            string shipment_id = currentShipmentId;
            // Stores only the date part, as yyyy-MM-dd text.
            string shipment_date = shipment_date_dateTimePicker.Value.ToString("yyyy-MM-dd");

            // 解析客戶編號
            string customer_id = "";
            string customer_name = customer_name_textBox.Text;

            // With a list item selected, the id is the text before " - "; otherwise any typed text
            // is used whole as the id.
            if (customer_id_comboBox.SelectedItem != null)
            {
                string selectedItem = customer_id_comboBox.SelectedItem.ToString();
                if (selectedItem.Contains(" - "))
                {
                    string[] parts = selectedItem.Split(new string[] { " - " }, StringSplitOptions.None);
                    if (parts.Length >= 1)
                    {
                        customer_id = parts[0];
                    }
                }
            }
            else if (!string.IsNullOrEmpty(customer_id_comboBox.Text))
            {
                customer_id = customer_id_comboBox.Text;
            }

            string product_name = product_name_comboBox.Text;
            string quantity = quantity_textBox.Text;
            string remark = remark_textBox.Text;
            // The operator is whatever the static MainForm.Maker holds when the record is built.
            string operator_name = MainForm.Maker;
            // Review state is saved as one of two text labels; LoadDataToForm also reads "True" as
            // reviewed.
            string accounting_review = accounting_review_checkBox.Checked ? "已覆核" : "未覆核";
            string save_datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            ShipmentRecord shipment = new ShipmentRecord(
                shipment_id, shipment_date, customer_id, customer_name,
                product_name, quantity, remark, operator_name,
                accounting_review, save_datetime
            );

            return shipment;
        }

        // SQL字串跳脫
        private static string Escape(string value)
        {
            // Uses the connector's MySqlHelper by full name, not the MySqlHelper type that
            // ConnectDatabase creates. It escapes characters that would end a quoted MySQL string
            // literal, and null becomes an empty string.
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value ?? "");
        }

        // 資料庫連線
        private object ConnectDatabase(string method, string query)
        {
            // A new helper is created for every call.
            MySqlHelper helper = new MySqlHelper();

            // Unknown method keys return null, which the as DataTable casts treat as no data.
            switch (method)
            {
                case "新增":
                    return helper.InsertData(query);
                case "查詢":
                    return helper.ReadData(query);
                case "修改":
                    return helper.ReviseData(query);
                case "刪除":
                    return helper.RemoveData(query);
                default:
                    return null;
            }
        }

        // 單筆資料 輸入最後一筆資料到單筆資料頁面
        private void InputLastShipmentDataToSingleTab()
        {
            // The highest shipment_id counts as the latest record; with no rows nothing is loaded
            // and the controls keep what they show.
            string query_str = "SELECT * FROM shipment_record ORDER BY shipment_id DESC LIMIT 1";
            DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;

            if (dt != null && dt.Rows.Count > 0)
            {
                LoadDataToForm(dt.Rows[0]);
            }
        }

        /// <summary>
        /// Fills every single-record control from one row and makes that row current; used at
        /// start-up, after saves and deletes, by navigation and when returning from the grid tab.
        /// </summary>
        private void LoadDataToForm(DataRow row)
        {
            currentShipmentId = row["shipment_id"].ToString();
            shipment_date_dateTimePicker.Value = Convert.ToDateTime(row["shipment_date"]);

            // 顯示客戶資料
            string customer_id = row["customer_id"].ToString();
            string customer_name = row["customer_name"].ToString();

            // 嘗試在ComboBox中找到匹配的項目
            bool foundItem = false;
            // Matches on the "id - " prefix so id C1 does not match the item "C10 - X".
            foreach (var item in customer_id_comboBox.Items)
            {
                if (item.ToString().StartsWith(customer_id + " - "))
                {
                    customer_id_comboBox.Text = item.ToString();
                    foundItem = true;
                    break;
                }
            }

            // 如果沒有找到匹配項，直接顯示編號
            if (!foundItem && !string.IsNullOrEmpty(customer_id))
            {
                // An id not in the list, such as one for a customer no longer in the customer
                // table, is still shown as raw text.
                customer_id_comboBox.Text = customer_id;
            }

            customer_name_textBox.Text = customer_name;

            // 載入品名並自動加入ComboBox（如果不存在）
            string productName = row["product_name"].ToString();
            if (!string.IsNullOrEmpty(productName))
            {
                // Adds the stored name to the list so the box shows a listed item.
                if (!product_name_comboBox.Items.Contains(productName))
                {
                    product_name_comboBox.Items.Add(productName);
                }
                product_name_comboBox.Text = productName;
            }

            quantity_textBox.Text = row["quantity"].ToString();
            remark_textBox.Text = row["remark"].ToString();

            string accountingReview = row["accounting_review"].ToString();
            // Detaching the handler stops loading a reviewed record from opening the password
            // dialog; it is reattached right after.
            accounting_review_checkBox.CheckedChanged -= accounting_review_checkBox_CheckedChanged;
            accounting_review_checkBox.Checked = (accountingReview == "已覆核" || accountingReview == "True");
            accounting_review_checkBox.CheckedChanged += accounting_review_checkBox_CheckedChanged;
        }

        private void AllTextClear()
        {
            // An empty id puts the form in new-record mode for the next save.
            currentShipmentId = "";
            shipment_date_dateTimePicker.Value = DateTime.Now;
            customer_id_comboBox.Text = "";
            customer_name_textBox.Text = "";
            product_name_comboBox.Text = ""; // 品名改為ComboBox
            quantity_textBox.Text = "";
            remark_textBox.Text = "";
            // Unchecking fires the review handler, but only its else branch runs, which resets the
            // verified flag without a dialog.
            accounting_review_checkBox.Checked = false;
        }

        /// <summary>
        /// Only the data controls are toggled; callers set the button states themselves.
        /// </summary>
        private void IsAllTextEnable(bool enable)
        {
            shipment_date_dateTimePicker.Enabled = enable;
            customer_id_comboBox.Enabled = enable;
            customer_name_textBox.Enabled = enable;
            product_name_comboBox.Enabled = enable; // 品名改為ComboBox
            quantity_textBox.Enabled = enable;
            remark_textBox.Enabled = enable;
            accounting_review_checkBox.Enabled = enable;
        }

        // 更新庫存
        private void UpdateInventory(string productName, decimal quantity, bool isAdd)
        {
            // isAdd true adds the quantity back, as on delete or when an old record is replaced;
            // false subtracts a shipped quantity. Errors are shown and swallowed, so the caller
            // continues.
            try
            {
                string query_str = $"SELECT * FROM inventory WHERE product_name = '{Escape(productName)}'";
                DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;

                // No inventory row yet: one is inserted with the signed quantity, so shipping 5 of
                // a new product stores current_stock -5.
                if (dt == null || dt.Rows.Count == 0)
                {
                    // 新增庫存記錄
                    decimal newStock = isAdd ? quantity : -quantity;
                    string insertQuery = $"INSERT INTO inventory (product_name, current_stock) VALUES ('{Escape(productName)}', {newStock})";
                    ConnectDatabase("新增", insertQuery);
                }
                else
                {
                    // 更新現有庫存
                    decimal currentStock = Convert.ToDecimal(dt.Rows[0]["current_stock"]);
                    // For example, stock 20 with 5 shipped becomes 15; restoring 5 makes 25.
                    decimal updatedStock = isAdd ? currentStock + quantity : currentStock - quantity;

                    string updateQuery = $"UPDATE inventory SET current_stock = {updatedStock} WHERE product_name = '{Escape(productName)}'";
                    ConnectDatabase("修改", updateQuery);
                }
            }
            catch (Exception ex)
            {
                // The shipment change has already been saved at this point, so a failure here
                // leaves stock unadjusted.
                MessageBox.Show($"更新庫存時發生錯誤：{ex.Message}");
            }
        }

        // 關閉按鈕
        private void close_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 新增按鈕
        private void new_btn_Click(object sender, EventArgs e)
        {
            // Switching tabs runs data_tabControl_SelectedIndexChanged while new_btn is still
            // enabled, so it may load a grid row; AllTextClear below then wipes it.
            data_tabControl.SelectedTab = single_data_tabpage;

            // Navigation and other actions stay locked during entry until save or cancel
            // re-enables them.
            new_btn.Enabled = false;
            remove_btn.Enabled = false;
            revise_btn.Enabled = false;
            save_btn.Enabled = true;
            cancel_btn.Enabled = true;
            first_data_btn.Enabled = false;
            up_data_btn.Enabled = false;
            down_data_btn.Enabled = false;
            last_data_btn.Enabled = false;

            AllTextClear();
            IsAllTextEnable(true);

            // 設定為新增模式
            currentShipmentId = "";
        }

        // 刪除按鈕
        private void remove_btn_Click(object sender, EventArgs e)
        {
            // Needs a loaded record; new mode or an empty table leaves the id empty.
            if (string.IsNullOrEmpty(currentShipmentId))
            {
                MessageBox.Show("請選擇要刪除的資料");
                return;
            }

            DialogResult dialogResult = MessageBox.Show($"確定要刪除此筆出貨記錄嗎？", "注意", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // 先查詢出貨記錄，了解品名和數量
                string query_str = "SELECT product_name, quantity FROM shipment_record WHERE shipment_id = " + currentShipmentId;
                // Product and quantity are read before deleting, because the row is gone
                // afterwards and stock could no longer be restored.
                DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;

                // If the id no longer matches a row, nothing further happens and no message is
                // shown.
                if (dt != null && dt.Rows.Count > 0)
                {
                    string productName = dt.Rows[0]["product_name"].ToString();
                    decimal quantity = Convert.ToDecimal(dt.Rows[0]["quantity"]);

                    string delete_str = $"DELETE FROM shipment_record WHERE shipment_id = {currentShipmentId}";
                    // The "刪除" key routes to RemoveData; its result text is compared with "1".
                    string delete_str_result = ConnectDatabase("刪除", delete_str).ToString();

                    // Stock is restored only when the delete reports "1".
                    if (delete_str_result == "1")
                    {
                        // 刪除成功後恢復庫存
                        UpdateInventory(productName, quantity, true);

                        MessageBox.Show("出貨記錄刪除成功");
                        AllTextClear();
                        // After a delete the newest record is shown and the grid and product list
                        // are rebuilt.
                        InputLastShipmentDataToSingleTab();
                        RefreshAllDataGridView();
                        LoadProductNames(); // 刷新品名列表
                    }
                    else
                    {
                        MessageBox.Show("出貨記錄刪除失敗");
                    }
                }
            }
        }

        // 修改按鈕
        private void revise_btn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentShipmentId))
            {
                MessageBox.Show("請選擇要修改的資料");
                return;
            }

            // Same tab-switch side effect as in new_btn_Click, but the fields are not cleared
            // here.
            data_tabControl.SelectedTab = single_data_tabpage;

            new_btn.Enabled = false;
            remove_btn.Enabled = false;
            revise_btn.Enabled = false;
            save_btn.Enabled = true;
            cancel_btn.Enabled = true;
            first_data_btn.Enabled = false;
            up_data_btn.Enabled = false;
            down_data_btn.Enabled = false;
            last_data_btn.Enabled = false;

            // The loaded record stays in place and currentShipmentId is kept, so save runs the
            // UPDATE branch.
            IsAllTextEnable(true);
        }

        // 儲存按鈕
        private void save_btn_Click(object sender, EventArgs e)
        {
            // The product comes from the combo box text, so a typed name not in the list is
            // accepted.
            if (string.IsNullOrEmpty(product_name_comboBox.Text) ||
                string.IsNullOrEmpty(quantity_textBox.Text))
            {
                MessageBox.Show("品名、數量為必填欄位");
                return;
            }
            // Guarantees the Convert.ToDecimal calls after a successful save can parse the
            // quantity.
            if (!decimal.TryParse(quantity_textBox.Text, out _))
            {
                MessageBox.Show("數量必須為數字");
                return;
            }

            ShipmentRecord shipment = GetShipmentRecord();

            // 確保新輸入的品名被加入ComboBox列表
            if (!product_name_comboBox.Items.Contains(shipment.ProductName))
            {
                // Keeps a newly typed name in the list until LoadProductNames rebuilds it.
                product_name_comboBox.Items.Add(shipment.ProductName);
            }

            if (string.IsNullOrEmpty(currentShipmentId))
            {
                // 新增模式
                string insert_str = $@"
                    INSERT INTO shipment_record 
                    (shipment_date, customer_id, customer_name, product_name, quantity, 
                     remark, operator, accounting_review) 
                    VALUES 
                    ('{Escape(shipment.ShipmentDate)}', '{Escape(shipment.CustomerId)}', '{Escape(shipment.CustomerName)}', 
                     '{Escape(shipment.ProductName)}', '{Escape(shipment.Quantity)}', '{Escape(shipment.Remark)}', 
                     '{Escape(shipment.Operator)}', '{Escape(shipment.AccountingReview)}')";

                // The "新增" key routes to InsertData; "1" is success, "-1" and any other text are
                // reported separately below.
                string result = ConnectDatabase("新增", insert_str).ToString();
                if (result == "1")
                {
                    MessageBox.Show("出貨記錄新增成功");

                    // 更新庫存
                    decimal quantity = Convert.ToDecimal(shipment.Quantity);
                    // Stock is reduced only after the insert reports success.
                    UpdateInventory(shipment.ProductName, quantity, false);

                    // Shows the newest record, normally the one just inserted, and refreshes the
                    // grid and names.
                    AllTextClear();
                    InputLastShipmentDataToSingleTab();
                    RefreshAllDataGridView();
                    LoadProductNames(); // 刷新品名列表
                }
                else if (result == "-1")
                {
                    MessageBox.Show("新增失敗，請檢查資料");
                }
                else
                {
                    MessageBox.Show($"新增失敗：{result}");
                }
            }
            else
            {
                // 修改模式 - 先讀舊紀錄，更新成功後還原舊庫存、扣除新庫存
                string query_old = "SELECT product_name, quantity FROM shipment_record WHERE shipment_id = " + currentShipmentId;
                // Read before the UPDATE, since the update overwrites product and quantity and the
                // old values are needed to restore stock.
                DataTable dt = ConnectDatabase("查詢", query_old) as DataTable;

                // 更新出貨記錄
                string update_str = $@"
                    UPDATE shipment_record SET 
                    shipment_date = '{Escape(shipment.ShipmentDate)}',
                    customer_id = '{Escape(shipment.CustomerId)}',
                    customer_name = '{Escape(shipment.CustomerName)}',
                    product_name = '{Escape(shipment.ProductName)}',
                    quantity = '{Escape(shipment.Quantity)}',
                    remark = '{Escape(shipment.Remark)}',
                    operator = '{Escape(shipment.Operator)}',
                    accounting_review = '{Escape(shipment.AccountingReview)}'
                    WHERE shipment_id = {currentShipmentId}";

                // The "修改" key routes to ReviseData; only "1" counts as success.
                string result = ConnectDatabase("修改", update_str).ToString();
                if (result == "1")
                {
                    MessageBox.Show("出貨記錄修改成功");

                    // Old stock is restored, then new stock deducted. Same product A, 5 changed to
                    // 8: +5 then -8, net -3. Product A 5 changed to B 8: A gets +5, B gets -8.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string oldProduct = dt.Rows[0]["product_name"].ToString();
                        decimal oldQuantity = Convert.ToDecimal(dt.Rows[0]["quantity"]);

                        // 還原舊庫存
                        UpdateInventory(oldProduct, oldQuantity, true);
                    }

                    // 扣除新庫存
                    decimal newQuantity = Convert.ToDecimal(shipment.Quantity);
                    UpdateInventory(shipment.ProductName, newQuantity, false);

                    // Shows the newest record afterwards, which is not the edited one unless it
                    // had the highest id.
                    InputLastShipmentDataToSingleTab();
                    RefreshAllDataGridView();
                    LoadProductNames(); // 刷新品名列表
                }
                else
                {
                    // Buttons and fields are reset below even on failure, and the unsaved edits
                    // stay on screen, locked.
                    MessageBox.Show("修改失敗");
                }
            }

            // 恢復按鈕狀態
            new_btn.Enabled = true;
            // Runs after either branch, whatever the result, except when validation returned
            // early.
            revise_btn.Enabled = true;
            remove_btn.Enabled = true;
            save_btn.Enabled = false;
            cancel_btn.Enabled = false;
            first_data_btn.Enabled = true;
            up_data_btn.Enabled = true;
            down_data_btn.Enabled = true;
            last_data_btn.Enabled = true;

            IsAllTextEnable(false);
        }

        // 取消按鈕
        private void cancel_btn_Click(object sender, EventArgs e)
        {
            // Reloading the newest record means a cancelled revise shows the latest record, not
            // the one being revised.
            AllTextClear();
            IsAllTextEnable(false);

            new_btn.Enabled = true;
            revise_btn.Enabled = true;
            remove_btn.Enabled = true;
            save_btn.Enabled = false;
            cancel_btn.Enabled = false;
            first_data_btn.Enabled = true;
            up_data_btn.Enabled = true;
            down_data_btn.Enabled = true;
            last_data_btn.Enabled = true;

            InputLastShipmentDataToSingleTab();
        }

        // 導航按鈕
        private void ChangeData(object sender)
        {
            // The button's Name picks the direction in the switch below.
            Button btn = sender as Button;
            // On the grid tab these buttons do nothing.
            if (data_tabControl.SelectedTab == all_data_tabpage)
            {
                // DataGridView有自己的導航
            }
            else
            {
                // Rows are in ascending id order, so index + 1 is the next higher id and the final
                // row is the record that InputLastShipmentDataToSingleTab loads.
                string query_str = "SELECT * FROM shipment_record ORDER BY shipment_id";
                // The whole table is read on each click to find the neighbours of the current
                // record.
                DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;

                if (dt == null || dt.Rows.Count == 0) return;

                // Stays -1 when no record is loaded or its id is no longer in the table; then
                // previous and next do nothing, while first and last still work.
                int currentIndex = -1;
                if (!string.IsNullOrEmpty(currentShipmentId))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Ids are compared as text, the same form currentShipmentId was stored in.
                        if (dt.Rows[i]["shipment_id"].ToString() == currentShipmentId)
                        {
                            currentIndex = i;
                            break;
                        }
                    }
                }

                switch (btn.Name)
                {
                    case "first_data_btn":
                        if (dt.Rows.Count > 0) LoadDataToForm(dt.Rows[0]);
                        break;
                    case "up_data_btn":
                        // With ids 3, 7, 9 and 7 current (index 1), previous loads 3 and next
                        // loads 9; at 9, next does nothing.
                        if (currentIndex > 0) LoadDataToForm(dt.Rows[currentIndex - 1]);
                        break;
                    case "down_data_btn":
                        if (currentIndex >= 0 && currentIndex < dt.Rows.Count - 1)
                            LoadDataToForm(dt.Rows[currentIndex + 1]);
                        break;
                    case "last_data_btn":
                        if (dt.Rows.Count > 0) LoadDataToForm(dt.Rows[dt.Rows.Count - 1]);
                        break;
                }
            }
        }

        private void first_data_btn_Click(object sender, EventArgs e)
        {
            ChangeData(sender);
        }

        private void up_data_btn_Click(object sender, EventArgs e)
        {
            ChangeData(sender);
        }

        private void down_data_btn_Click(object sender, EventArgs e)
        {
            ChangeData(sender);
        }

        private void last_data_btn_Click(object sender, EventArgs e)
        {
            ChangeData(sender);
        }

        // 切換tab事件
        private void data_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the all-data tab and index 0 the single-record tab.
            if (data_tabControl.SelectedIndex == 1)
            {
                RefreshAllDataGridView();
            }
            else if (data_tabControl.SelectedIndex == 0)
            {
                // A disabled new button means entry or revision is in progress, so returning to
                // the single tab keeps the unsaved edits.
                if (!new_btn.Enabled)
                {
                    return;
                }

                // SelectedRows holds only rows selected as whole rows; with none, the newest
                // record is loaded instead.
                if (all_data_dataGridView.SelectedRows.Count > 0)
                {
                    int selectedIndex = all_data_dataGridView.SelectedRows[0].Index;
                    // The id is read from the grid's shipment_id column and used to reload the
                    // full row from the database.
                    string shipmentId = all_data_dataGridView.Rows[selectedIndex].Cells["shipment_id"].Value.ToString();

                    string query_str = "SELECT * FROM shipment_record WHERE shipment_id = " + shipmentId;
                    DataTable dt = ConnectDatabase("查詢", query_str) as DataTable;

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        LoadDataToForm(dt.Rows[0]);
                    }
                }
                else
                {
                    InputLastShipmentDataToSingleTab();
                }
            }
        }

        // 刷新全部資料
        private void RefreshAllDataGridView()
        {
            // Newest first in the grid, the reverse of the ascending order that navigation uses.
            string query_str = "SELECT * FROM shipment_record ORDER BY shipment_id DESC";
            System.Data.DataTable dt = ConnectDatabase("查詢", query_str) as System.Data.DataTable;

            if (dt != null)
            {
                // Rebinding replaces the grid contents with the fresh table.
                all_data_dataGridView.DataSource = dt;
                all_data_dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
        }

        // 會計覆核checkbox
        private void accounting_review_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking needs the password; unchecking never opens the dialog.
            if (accounting_review_checkBox.Checked)
            {
                // Reset first so a true value left from an earlier check cannot pass this one.
                this.AccountingReviewPasswordVerified = false;
                using PasswordInputForm passwordForm = new PasswordInputForm("Shipment");
                passwordForm.Owner = this;
                // ShowDialog blocks until the dialog closes, so the flag is read only after the
                // dialog has finished.
                passwordForm.ShowDialog();

                if (!this.AccountingReviewPasswordVerified)
                {
                    // The handler is detached while unchecking so this reset does not re-enter it.
                    accounting_review_checkBox.CheckedChanged -= accounting_review_checkBox_CheckedChanged;
                    accounting_review_checkBox.Checked = false;
                    accounting_review_checkBox.CheckedChanged += accounting_review_checkBox_CheckedChanged;
                }
            }
            else
            {
                // Unchecking drops any earlier verification, so checking again asks for the
                // password again.
                this.AccountingReviewPasswordVerified = false;
            }
        }
    }
}
