/*
 * Keeps a single-record editor and an all-records grid in step with an expense_record table
 * through string-built SQL. Every read and write goes through ConnectDatabase, which picks a
 * helper call by a method key and returns either a DataTable or a result code that the handlers
 * compare with "1". The shared state is currentExpenseId: loading a row sets it, clearing empties
 * it, and save_btn_Click inserts when it is empty and updates that id otherwise. The buttons run
 * as a two-state machine: browse mode enables navigation and new/revise/remove, while edit mode
 * (entered by new or revise) enables only save and cancel and unlocks the input fields. Amount is
 * recalculated whenever unit price, quantity, tax or the tax-included box changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace valnelin
{
    public partial class ExpenseRecordForm : Form
    {
        /// <summary>
        /// Id of the record shown on the single tab; empty means nothing is loaded or a new record
        /// is being typed, and a non-empty value is written straight into the WHERE clauses of
        /// update, delete and navigation lookups.
        /// </summary>
        private string currentExpenseId = "";
        
        /// <summary>
        /// Public so code outside this form can set it while the password dialog opened from
        /// accounting_review_checkBox_Click is showing; that handler resets it to false before
        /// opening the dialog.
        /// </summary>
        public bool AccountingReviewPasswordVerified { get; set; } = false;
        
        public ExpenseRecordForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it fills and reads the controls the
            // designer creates.
            InitializeForm();
        }

        private void InitializeForm()
        {
            payment_method_comboBox.Items.AddRange(new string[] { "現金", "轉帳", "支票", "匯款", "信用卡", "其他" });
            category_comboBox.Items.AddRange(new string[] { "日常支出", "設備採購", "租金", "水電費", "通訊費", "交通費", "維修費", "薪資", "稅金", "退費", "退押金", "其他" });
            // DropDown, unlike the DropDownList style the payment box gets in the designer, lets
            // the user type a category that is not in the list; save and load add such values to
            // Items.
            category_comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            

            expense_date_dateTimePicker.Value = DateTime.Now;
            
            // Starts in browse mode: inputs locked, and save/cancel disabled until new or revise
            // is pressed.
            IsAllTextEnable(false);
            save_btn.Enabled = false;
            cancel_btn.Enabled = false;
            
            // Shows the record with the highest expense_id, or leaves the fields empty if the
            // table has no rows.
            InputLastExpenseDataToSingleTab();
        }

        /// <summary>
        /// Empty fields count as 0; any text Convert.ToDecimal rejects lands in the catch and
        /// blanks the amount. Example: unit 12.5, quantity 4, tax 3 gives 53.00 when tax is not
        /// included and 50.00 when it is, since the tax is then treated as already part of the
        /// price.
        /// </summary>
        private void CalculateAmount()
        {
            try
            {
                decimal unitPrice = string.IsNullOrEmpty(unit_price_textBox.Text) ? 0 : Convert.ToDecimal(unit_price_textBox.Text);
                decimal quantity = string.IsNullOrEmpty(quantity_textBox.Text) ? 0 : Convert.ToDecimal(quantity_textBox.Text);
                decimal tax = string.IsNullOrEmpty(tax_textBox.Text) ? 0 : Convert.ToDecimal(tax_textBox.Text);
                decimal amount;
                if (tax_included_checkBox.Checked)
                {
                    amount = unitPrice * quantity;
                }
                else
                {
                    amount = unitPrice * quantity + tax;
                }
                
                // The "0.00" format always writes two decimals, so 50 becomes "50.00"; this string
                // is what save_btn_Click validates and stores.
                amount_textBox.Text = amount.ToString("0.00");
            }
            catch
            {
                amount_textBox.Text = "";
            }
        }

        /// <summary>
        /// Builds a record from the current control values; numbers stay as the raw text, the date
        /// is reduced to yyyy-MM-dd, review state becomes one of two literals and tax-included
        /// becomes "1" or "0". The id is currentExpenseId, so it is empty for a new record.
        /// </summary>
        private ExpenseRecord GetExpenseRecord()
        {
            string expenseId = currentExpenseId;
            string expenseDate = expense_date_dateTimePicker.Value.ToString("yyyy-MM-dd");
            string summary = summary_textBox.Text;
            string unitPrice = unit_price_textBox.Text;
            string quantity = quantity_textBox.Text;
            string tax = tax_textBox.Text;
            string amount = amount_textBox.Text;
            string paymentMethod = payment_method_comboBox.Text;
            string payee = payee_textBox.Text;
            string invoiceNumber = invoice_number_textBox.Text;
            string category = category_comboBox.Text;
            string remark = remark_textBox.Text;
            // Operator name comes from MainForm.Maker rather than from any field on this form.
            string operatorName = MainForm.Maker;
            string accountingReview = accounting_review_checkBox.Checked ? "已覆核" : "未覆核";
            string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string taxIncluded = tax_included_checkBox.Checked ? "1" : "0";
            
            ExpenseRecord expenseRecord = new ExpenseRecord(expenseId, expenseDate, summary, unitPrice, quantity, tax, amount,
                paymentMethod, payee, invoiceNumber, category, remark, operatorName, accountingReview, createTime, taxIncluded);
            
            return expenseRecord;
        }

        /// <summary>
        /// Null or empty input is returned as is; anything else goes through MySql.Data's
        /// EscapeString. The fully qualified name picks that library's helper rather than the
        /// MySqlHelper created in ConnectDatabase.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return string.IsNullOrEmpty(value) ? value : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Maps the method key to one helper call, with a new helper per call. Reads return an
        /// object that callers test for DataTable; writes return a value whose ToString callers
        /// compare with "1" (and "-1" on insert). An unknown key returns null.
        /// </summary>
        private object ConnectDatabase(string method, string query)
        {
            MySqlHelper mySqlHelper = new MySqlHelper();

            switch (method)
            {
                case "新增":
                    return mySqlHelper.InsertData(query);
                case "查詢":
                    return mySqlHelper.ReadData(query);
                case "修改":
                    return mySqlHelper.ReviseData(query);
                case "刪除":
                    return mySqlHelper.RemoveData(query);
                default:
                    return null;
            }
        }

        private void InputLastExpenseDataToSingleTab()
        {
            // Descending order plus LIMIT 1 yields the record with the largest expense_id.
            string query = "SELECT * FROM expense_record ORDER BY expense_id DESC LIMIT 1";
            object result = ConnectDatabase("查詢", query);
            
            if (result is DataTable dt && dt.Rows.Count > 0)
            {
                LoadDataToForm(dt.Rows[0]);
            }
        }

        /// <summary>
        /// Copies one row into the controls and makes it current. Setting the price, quantity and
        /// tax text fires TextChanged and recalculates the amount, after which the stored amount
        /// overwrites it; changing the tax-included box below fires CheckedChanged and recalculates
        /// once more from the loaded fields.
        /// </summary>
        private void LoadDataToForm(DataRow row)
        {
            currentExpenseId = row["expense_id"].ToString();
            expense_date_dateTimePicker.Value = Convert.ToDateTime(row["expense_date"]);
            summary_textBox.Text = row["summary"].ToString();
            unit_price_textBox.Text = row["unit_price"].ToString();
            quantity_textBox.Text = row["quantity"].ToString();
            tax_textBox.Text = row["tax"].ToString();
            amount_textBox.Text = row["amount"].ToString();
            payment_method_comboBox.Text = row["payment_method"].ToString();
            payee_textBox.Text = row["payee"].ToString();
            invoice_number_textBox.Text = row["invoice_number"].ToString();
            // A category missing from the list is added first so the combo box can show it; an
            // empty value leaves the previous text in place.
            string categoryValue = row["category"].ToString();
            if (!string.IsNullOrEmpty(categoryValue))
            {
                if (!category_comboBox.Items.Contains(categoryValue))
                {
                    category_comboBox.Items.Add(categoryValue);
                }
                category_comboBox.Text = categoryValue;
            }
            remark_textBox.Text = row["remark"].ToString();
            
            string accountingReview = row["accounting_review"].ToString();
            // Accepts the literal that GetExpenseRecord writes or "True"; any other value unchecks
            // the box.
            accounting_review_checkBox.Checked = (accountingReview == "已覆核" || accountingReview == "True");
            

            // Rows without a tax_included column load as not tax-included instead of throwing on
            // the missing column.
            if (row.Table.Columns.Contains("tax_included"))
            {
                string taxIncluded = row["tax_included"].ToString();
                tax_included_checkBox.Checked = (taxIncluded == "1" || taxIncluded == "True");
            }
            else
            {
                tax_included_checkBox.Checked = false;
            }
        }

        /// <summary>
        /// Clearing the text fields fires TextChanged on each; if the tax-included box was checked,
        /// unchecking it last fires CheckedChanged and CalculateAmount turns the all-empty fields
        /// into "0.00" in the amount box.
        /// </summary>
        private void AllTextClear()
        {
            currentExpenseId = "";
            expense_date_dateTimePicker.Value = DateTime.Now;
            summary_textBox.Text = "";
            unit_price_textBox.Text = "";
            quantity_textBox.Text = "";
            tax_textBox.Text = "";
            amount_textBox.Text = "";
            payment_method_comboBox.Text = "";
            payee_textBox.Text = "";
            invoice_number_textBox.Text = "";
            category_comboBox.Text = "";
            remark_textBox.Text = "";
            accounting_review_checkBox.Checked = false;
            tax_included_checkBox.Checked = false;
        }

        /// <summary>
        /// Amount is toggled with the rest although the designer already makes it read-only, so it
        /// is never directly editable.
        /// </summary>
        private void IsAllTextEnable(bool enable)
        {
            expense_date_dateTimePicker.Enabled = enable;
            summary_textBox.Enabled = enable;
            unit_price_textBox.Enabled = enable;
            quantity_textBox.Enabled = enable;
            tax_textBox.Enabled = enable;
            amount_textBox.Enabled = enable;
            payment_method_comboBox.Enabled = enable;
            payee_textBox.Enabled = enable;
            invoice_number_textBox.Enabled = enable;
            category_comboBox.Enabled = enable;
            remark_textBox.Enabled = enable;
            accounting_review_checkBox.Enabled = enable;
            tax_included_checkBox.Enabled = enable;
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enters edit mode for a new record: the form is cleared and the empty id routes the later
        /// save to INSERT.
        /// </summary>
        private void new_btn_Click(object sender, EventArgs e)
        {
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
            
            AllTextClear();
            IsAllTextEnable(true);
            // Keeps the id empty after the clear so save_btn_Click takes the insert branch.
            currentExpenseId = "";
        }

        private void remove_btn_Click(object sender, EventArgs e)
        {
            // Nothing can be deleted until a record is loaded, so the empty id shows a message and
            // returns.
            if (string.IsNullOrEmpty(currentExpenseId))
            {
                MessageBox.Show("請選擇要刪除的資料");
                return;
            }
            
            DialogResult result = MessageBox.Show("確定要刪除此筆支出記錄嗎？", "注意", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                string sql = "DELETE FROM expense_record WHERE expense_id = " + currentExpenseId;
                string query_result = ConnectDatabase("刪除", sql).ToString();
                
                // Only a result of "1" counts as success; the form then shows the newest remaining
                // record and the grid is reloaded.
                if (query_result == "1")
                {
                    MessageBox.Show("支出記錄刪除成功");
                    AllTextClear();
                    InputLastExpenseDataToSingleTab();
                    RefreshAllDataGridView();
                }
                else
                {
                    MessageBox.Show("支出記錄刪除失敗");
                }
            }
        }

        /// <summary>
        /// Enters edit mode without clearing, so currentExpenseId stays set and the save becomes an
        /// UPDATE of that row.
        /// </summary>
        private void revise_btn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentExpenseId))
            {
                MessageBox.Show("請選擇要修改的資料");
                return;
            }
            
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
            
            IsAllTextEnable(true);
        }

        private void save_btn_Click(object sender, EventArgs e)
        {

            // The amount is computed, so an empty amount also means the price, quantity or tax
            // text could not be parsed.
            if (string.IsNullOrEmpty(summary_textBox.Text) || string.IsNullOrEmpty(amount_textBox.Text))
            {
                MessageBox.Show("摘要、金額為必填欄位");
                return;
            }
            

            try
            {
                decimal.Parse(amount_textBox.Text);
            }
            catch
            {
                MessageBox.Show("金額必須為數字");
                return;
            }

            // The record is built only after the checks pass, so its Amount is a parsable number.
            ExpenseRecord expenseData = GetExpenseRecord();
            

            // A newly typed category is added to the list so it can be picked again this session.
            if (!string.IsNullOrEmpty(expenseData.Category) && !category_comboBox.Items.Contains(expenseData.Category))
            {
                category_comboBox.Items.Add(expenseData.Category);
            }
            
            if (string.IsNullOrEmpty(currentExpenseId))
            {

                // Text values are escaped and quoted; TaxIncluded is written bare because it is
                // always "1" or "0".
                string sql = $@"
                    INSERT INTO expense_record 
                    (expense_date, summary, unit_price, quantity, tax, amount, payment_method, 
                     payee, invoice_number, category, remark, operator, accounting_review, tax_included) 
                    VALUES 
                    ('{EscapeSql(expenseData.ExpenseDate)}', '{EscapeSql(expenseData.Summary)}', 
                     '{EscapeSql(expenseData.UnitPrice)}', '{EscapeSql(expenseData.Quantity)}', '{EscapeSql(expenseData.Tax)}', '{EscapeSql(expenseData.Amount)}', 
                     '{EscapeSql(expenseData.PaymentMethod)}', '{EscapeSql(expenseData.Payee)}', 
                     '{EscapeSql(expenseData.InvoiceNumber)}', '{EscapeSql(expenseData.Category)}', '{EscapeSql(expenseData.Remark)}', 
                     '{EscapeSql(expenseData.Operator)}', '{EscapeSql(expenseData.AccountingReview)}', {expenseData.TaxIncluded})";
                string query_result = ConnectDatabase("新增", sql).ToString();
                
                if (query_result == "1")
                {
                    MessageBox.Show("支出記錄新增成功");
                    AllTextClear();
                    // After a successful insert the new row has the largest id, so loading the
                    // last record shows what was just saved.
                    InputLastExpenseDataToSingleTab();
                    RefreshAllDataGridView();
                }
                else if (query_result == "-1")
                {
                    MessageBox.Show("新增失敗，請檢查資料");
                }
                else
                {
                    // Any result other than "1" or "-1" is shown to the user as part of the
                    // failure message.
                    MessageBox.Show("新增失敗：" + query_result);
                }
            }
            else
            {

                string sql = $@"
                    UPDATE expense_record SET 
                    expense_date = '{EscapeSql(expenseData.ExpenseDate)}',
                    summary = '{EscapeSql(expenseData.Summary)}',
                    unit_price = '{EscapeSql(expenseData.UnitPrice)}',
                    quantity = '{EscapeSql(expenseData.Quantity)}',
                    tax = '{EscapeSql(expenseData.Tax)}',
                    amount = '{EscapeSql(expenseData.Amount)}',
                    payment_method = '{EscapeSql(expenseData.PaymentMethod)}',
                    payee = '{EscapeSql(expenseData.Payee)}',
                    invoice_number = '{EscapeSql(expenseData.InvoiceNumber)}',
                    category = '{EscapeSql(expenseData.Category)}',
                    remark = '{EscapeSql(expenseData.Remark)}',
                    operator = '{EscapeSql(expenseData.Operator)}',
                    accounting_review = '{EscapeSql(expenseData.AccountingReview)}',
                    tax_included = {expenseData.TaxIncluded}
                    WHERE expense_id = {currentExpenseId}";
                string query_result = ConnectDatabase("修改", sql).ToString();
                
                if (query_result == "1")
                {
                    MessageBox.Show("支出記錄修改成功");
                    // Loads the record with the largest id, not necessarily the one just updated.
                    InputLastExpenseDataToSingleTab();
                    RefreshAllDataGridView();
                }
                else
                {
                    MessageBox.Show("修改失敗");
                }
            }
            
            // Returns to browse mode whether the insert or update succeeded or failed.
            new_btn.Enabled = true;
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

        /// <summary>
        /// Discards the edit and reloads the newest record, so the form does not return to the
        /// record that was on screen before.
        /// </summary>
        private void cancel_btn_Click(object sender, EventArgs e)
        {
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
            
            InputLastExpenseDataToSingleTab();
        }

        /// <summary>
        /// Fetches every row in ascending id order and finds the current record's position in it.
        /// Example: ids 5, 8, 9 with 8 current gives index 1, so up loads 5 and down loads 9. When
        /// no record is current or its id is missing the index stays -1: first and last still work,
        /// while up and down do nothing.
        /// </summary>
        private void ChangeData(object sender)
        {
            // The sender's Name picks the direction, so this only works for the four navigation
            // buttons wired below.
            Button button = sender as Button;
            
            // Navigation is ignored while the grid tab is showing.
            if (data_tabControl.SelectedTab == all_data_tabpage)
                return;
            
            string query = "SELECT * FROM expense_record ORDER BY expense_id";
            object result = ConnectDatabase("查詢", query);
            
            if (result is DataTable dt && dt.Rows.Count > 0)
            {
                int currentIndex = -1;
                

                if (!string.IsNullOrEmpty(currentExpenseId))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["expense_id"].ToString() == currentExpenseId)
                        {
                            currentIndex = i;
                            break;
                        }
                    }
                }

                switch (button.Name)
                {
                    case "first_data_btn":
                        if (dt.Rows.Count > 0)
                        {
                            LoadDataToForm(dt.Rows[0]);
                        }
                        break;
                    case "up_data_btn":
                        if (currentIndex > 0)
                        {
                            LoadDataToForm(dt.Rows[currentIndex - 1]);
                        }
                        break;
                    case "down_data_btn":
                        if (currentIndex >= 0 && currentIndex < dt.Rows.Count - 1)
                        {
                            LoadDataToForm(dt.Rows[currentIndex + 1]);
                        }
                        break;
                    case "last_data_btn":
                        if (dt.Rows.Count > 0)
                        {
                            LoadDataToForm(dt.Rows[dt.Rows.Count - 1]);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// All four navigation handlers share ChangeData and differ only in the sender passed on.
        /// </summary>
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

        /// <summary>
        /// Index 1 is the grid tab and index 0 the single-record tab, as added in the designer.
        /// </summary>
        private void data_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (data_tabControl.SelectedIndex == 1)
            {
                RefreshAllDataGridView();
            }
            else if (data_tabControl.SelectedIndex == 0)
            {
                // A disabled new button means the form is in edit mode, so the unsaved input is
                // not overwritten.
                if (!new_btn.Enabled)
                    return;
                
                // A row selected in the grid is fetched again by its id so the single tab shows
                // the stored values; with no selection the newest record is shown.
                if (all_data_dataGridView.SelectedRows.Count > 0)
                {
                    int rowIndex = all_data_dataGridView.SelectedRows[0].Index;
                    string expenseId = all_data_dataGridView.Rows[rowIndex].Cells["expense_id"].Value.ToString();
                    
                    string expenseId_query = "SELECT * FROM expense_record WHERE expense_id = " + expenseId;
                    object result = ConnectDatabase("查詢", expenseId_query);
                    
                    if (result is DataTable dt && dt.Rows.Count > 0)
                    {
                        LoadDataToForm(dt.Rows[0]);
                    }
                }
                else
                {
                    InputLastExpenseDataToSingleTab();
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh query, newest id first; a non-DataTable result leaves the
        /// old data shown.
        /// </summary>
        private void RefreshAllDataGridView()
        {
            string sql = "SELECT * FROM expense_record ORDER BY expense_id DESC";
            object result = ConnectDatabase("查詢", sql);
            
            if (result is DataTable dt)
            {
                all_data_dataGridView.DataSource = dt;
                all_data_dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
        }

        private void unit_price_textBox_TextChanged(object sender, EventArgs e)
        {
            CalculateAmount();
        }

        private void quantity_textBox_TextChanged(object sender, EventArgs e)
        {
            CalculateAmount();
        }

        private void tax_textBox_TextChanged(object sender, EventArgs e)
        {
            CalculateAmount();
        }

        private void accounting_review_checkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tax_included_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CalculateAmount();
        }

        /// <summary>
        /// Click runs after the user toggles the box, so Checked is already the new state. Checking
        /// it opens the password dialog modally with this form as Owner; unless
        /// AccountingReviewPasswordVerified is true when the dialog closes, the box is reset to
        /// unchecked.
        /// </summary>
        private void accounting_review_checkBox_Click(object sender, EventArgs e)
        {
            if (accounting_review_checkBox.Checked)
            {
                AccountingReviewPasswordVerified = false;
                using PasswordInputForm passwordInputForm = new PasswordInputForm("Expense");
                passwordInputForm.Owner = this;
                passwordInputForm.ShowDialog();
                
                if (!AccountingReviewPasswordVerified)
                {
                    // The CheckedChanged handler is detached around the reset so that handler does
                    // not run for this programmatic change.
                    accounting_review_checkBox.CheckedChanged -= accounting_review_checkBox_CheckedChanged;
                    accounting_review_checkBox.Checked = false;
                    accounting_review_checkBox.CheckedChanged += accounting_review_checkBox_CheckedChanged;
                }
            }
            else
            {
                // Unchecking clears the verified flag, so checking again asks for the password
                // again.
                AccountingReviewPasswordVerified = false;
            }
        }
    }
}
