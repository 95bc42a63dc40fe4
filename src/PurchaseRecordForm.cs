/*
 * Windows Forms screen for viewing and editing purchase records held in a MySQL table named
 * purchase_record, with a running stock count in an inventory table and photo attachments kept on
 * a separate HTTP service. A single-record tab and an all-records grid tab share the field
 * currentPurchaseId, which decides whether save inserts or updates and which row navigation and
 * delete act on. Every database call goes through ConnectDatabase with SQL built as text, and most
 * text values pass through SqlEscape first. Inserting, editing and deleting a record each also
 * adjust inventory and the attachment list, then reload the last record, the grid and both name
 * lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// The form switches between a browse mode, with input controls disabled and the navigation,
    /// new, revise and delete buttons enabled, and an edit mode, which is the reverse.
    /// new_btn_Click and revise_btn_Click enter edit mode, and cancel_btn_Click and
    /// RestoreSaveButtonsAfterSave return to browse mode.
    /// </summary>
    public class PurchaseRecordForm : Form
    {
        /// <summary>
        /// One row of attachment_listBox holds either a LocalPath, for a file picked on this
        /// machine that has not been uploaded yet, or a ServerRelativePath read from the
        /// attachment_paths column. Save uploads the first kind and turns them into stored paths.
        /// </summary>
        private sealed class AttachmentListEntry
        {
            public string LocalPath { get; set; }

            public string ServerRelativePath { get; set; }

            /// <summary>
            /// The ListBox shows each item through ToString, and the preview window uses the same
            /// text as its title. A pending file gets a bracketed prefix before its file name, and
            /// a stored one shows only the last segment of its relative path.
            /// </summary>
            public override string ToString()
            {
                if (!string.IsNullOrEmpty(LocalPath))
                    return "[待上傳] " + Path.GetFileName(LocalPath);
                return Path.GetFileName(ServerRelativePath ?? "");
            }
        }

        private TabControl data_tabControl;
        private TabPage single_data_tabpage;
        private TabPage all_data_tabpage;
        private DataGridView all_data_dataGridView;
        private DateTimePicker purchase_date_dateTimePicker;
        private Label label3;
        private ComboBox supplier_name_comboBox;
        private Label lblSupplierName;
        private TextBox remark_textBox;
        private Label remark_label;
        private TextBox expense_amount_textBox;
        private Label label7;
        private TextBox purchase_amount_textBox;
        private Label label8;
        private TextBox total_amount_textBox;
        private Label label5;
        private TextBox tax_textBox;
        private Label label6;
        private TextBox unit_price_textBox;
        private Label label2;
        private TextBox quantity_textBox;
        private Label label4;
        private DateTimePicker invoice_date_dateTimePicker;
        private Label label9;
        private Label label1;
        private ComboBox payment_method_comboBox;
        private Label label10;
        private ComboBox product_name_comboBox;
        private CheckBox accounting_review_checkBox;
        private CheckBox tax_included_checkBox;
        private ComboBox company_comboBox;
        private Label label11;
        private Button down_data_btn;
        private Button last_data_btn;
        private Button up_data_btn;
        private Button first_data_btn;
        private Button close_btn;
        private Button cancel_btn;
        private Button save_btn;
        private Button remove_btn;
        private Button revise_btn;
        private Button new_btn;
        private Label lblAttachments;
        private ListBox attachment_listBox;
        private Button attachment_add_btn;
        private Button attachment_remove_btn;

        private IContainer components = null;

        /// <summary>
        /// An empty string means the form is set up for a new record, so save runs an INSERT.
        /// Otherwise it holds the id of the row on screen, which update, delete and ChangeData all
        /// use to find that row.
        /// </summary>
        private string currentPurchaseId = "";
        private bool accountingReviewPasswordVerified = false;

        /// <summary>
        /// Set to false just before the password dialog opens and read after it closes, to decide
        /// whether the accounting review tick stays.
        /// </summary>
        public bool AccountingReviewPasswordVerified
        {
            get { return accountingReviewPasswordVerified; }
            set { accountingReviewPasswordVerified = value; }
        }

        public PurchaseRecordForm()
        {
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// Runs once, after the designer code. Product and supplier boxes become DropDown so new
        /// names can be typed, while the company and payment boxes keep the DropDownList style set
        /// in the designer and accept only the listed values. The form starts in browse mode
        /// showing the record with the highest id.
        /// </summary>
        private void InitializeForm()
        {
            company_comboBox.Items.AddRange(new object[] { "範例甲公司發票", "左營發票" });
            payment_method_comboBox.Items.AddRange(new object[] { "現金", "轉帳", "支票", "月結", "其他" });
            product_name_comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            LoadProductNames();
            supplier_name_comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            LoadSupplierNames();
            purchase_date_dateTimePicker.Value = DateTime.Now;
            invoice_date_dateTimePicker.Value = DateTime.Now;
            IsAllTextEnable(false);
            save_btn.Enabled = false;
            cancel_btn.Enabled = false;
            InputLastPurchaseDataToSingleTab();
        }

        /// <summary>
        /// Clears the list first, which also drops the placeholder items the designer put in this
        /// box. Names from purchase_record come in sorted order, and inventory names not already
        /// present are added after them, so the list is not sorted as a whole. Blank names are
        /// skipped in both passes.
        /// </summary>
        private void LoadProductNames()
        {
            product_name_comboBox.Items.Clear();
            
            string query = "SELECT DISTINCT product_name FROM purchase_record ORDER BY product_name";
            DataTable table = ConnectDatabase("查詢", query) as DataTable;
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (!string.IsNullOrEmpty(row["product_name"].ToString()))
                    {
                        product_name_comboBox.Items.Add(row["product_name"].ToString());
                    }
                }
            }
            
            // Items.Contains compares whole strings, so names that differ only in case or spacing
            // appear as separate entries.
            string inventoryQuery = "SELECT DISTINCT product_name FROM inventory ORDER BY product_name";
            DataTable inventoryTable = ConnectDatabase("查詢", inventoryQuery) as DataTable;
            if (inventoryTable != null)
            {
                foreach (DataRow row in inventoryTable.Rows)
                {
                    string productName = row["product_name"].ToString();
                    if (!string.IsNullOrEmpty(productName) &&
                        !product_name_comboBox.Items.Contains(productName))
                    {
                        product_name_comboBox.Items.Add(productName);
                    }
                }
            }
        }

        /// <summary>
        /// The query already drops NULL and empty names. The Contains check guards against the same
        /// text arriving twice in the result.
        /// </summary>
        private void LoadSupplierNames()
        {
            supplier_name_comboBox.Items.Clear();
            
            string query = "SELECT DISTINCT supplier_name FROM purchase_record WHERE supplier_name IS NOT NULL AND supplier_name != '' ORDER BY supplier_name";
            DataTable table = ConnectDatabase("查詢", query) as DataTable;
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    string supplierName = row["supplier_name"].ToString();
                    if (!string.IsNullOrEmpty(supplierName) &&
                        !supplier_name_comboBox.Items.Contains(supplierName))
                    {
                        supplier_name_comboBox.Items.Add(supplierName);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every input into a PurchaseRecord as strings, with no numeric parsing. Both dates
        /// are cut to yyyy-MM-dd, the review box maps to one of two fixed texts, and tax-included
        /// becomes "1" or "0", which the save SQL writes unquoted as a number. The operator comes
        /// from MainForm.Maker, and the create time is the moment of the call.
        /// </summary>
        private PurchaseRecord GetPurchaseRecord()
        {
            string id = currentPurchaseId;
            string purchaseDate = purchase_date_dateTimePicker.Value.ToString("yyyy-MM-dd");
            string supplierName = supplier_name_comboBox.Text;
            string productName = product_name_comboBox.Text;
            string quantity = quantity_textBox.Text;
            string unitPrice = unit_price_textBox.Text;
            string tax = tax_textBox.Text;
            string totalAmount = total_amount_textBox.Text;
            string purchaseAmount = purchase_amount_textBox.Text;
            string expenseAmount = expense_amount_textBox.Text;
            string paymentMethod = payment_method_comboBox.Text;
            string invoiceDate = invoice_date_dateTimePicker.Value.ToString("yyyy-MM-dd");
            string remark = remark_textBox.Text;
            string operatorName = MainForm.Maker;
            string accountingReview = accounting_review_checkBox.Checked ? "已覆核" : "未覆核";
            string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string taxIncluded = tax_included_checkBox.Checked ? "1" : "0";
            string company = company_comboBox.Text;

            var record = new PurchaseRecord(id, purchaseDate, supplierName, productName, quantity,
                                          unitPrice, tax, totalAmount, purchaseAmount, expenseAmount,
                                          paymentMethod, invoiceDate, remark, operatorName,
                                          accountingReview, createTime, taxIncluded, company);
            return record;
        }

        /// <summary>
        /// Maps a verb key (insert, read, revise, remove) to the matching helper call, using a new
        /// helper for each call. Reads give back a DataTable. For writes, callers treat a ToString
        /// of "1" as success. An unknown key returns null, and callers that call ToString on the
        /// result at once would then throw.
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

        /// <summary>
        /// Null or empty input becomes an empty string, so the quoted SQL literal is ''. The
        /// global:: qualifier makes this the MySql connector's helper rather than the MySqlHelper
        /// that ConnectDatabase creates.
        /// </summary>
        private static string SqlEscape(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(s);
        }

        /// <summary>
        /// A missing key gives an empty string, so callers can Trim and test IsNullOrWhiteSpace
        /// without null checks.
        /// </summary>
        private static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        /// <summary>
        /// The list is cleared first, so a row without an attachment_paths column, or with a blank
        /// value, shows no attachments. The value is a semicolon-separated list. For example,
        /// "12/a.jpg; 12/b.png;" gives two entries, "12/a.jpg" and "12/b.png", because empty pieces
        /// are dropped and each piece is trimmed.
        /// </summary>
        private void LoadAttachmentPathsFromRow(DataRow row)
        {
            attachment_listBox.Items.Clear();
            if (!row.Table.Columns.Contains("attachment_paths")) return;
            string raw = row["attachment_paths"]?.ToString();
            if (string.IsNullOrWhiteSpace(raw)) return;
            foreach (string part in raw.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string rel = part.Trim();
                if (rel.Length == 0) continue;
                attachment_listBox.Items.Add(new AttachmentListEntry { ServerRelativePath = rel });
            }
        }

        /// <summary>
        /// Returns null rather than throwing for every case it cannot handle, and the double-click
        /// handler reports that with a message. A pending local file is read straight from disk. A
        /// stored path is fetched over HTTP, either from a preview base URL with no key, or from
        /// the attachment API with the X-Api-Key header when no preview base is set.
        /// </summary>
        private async Task<Image> LoadAttachmentImageForEntryAsync(AttachmentListEntry entry)
        {
            if (entry == null) return null;
            if (!string.IsNullOrEmpty(entry.LocalPath) && File.Exists(entry.LocalPath))
                return Image.FromFile(entry.LocalPath);
            if (string.IsNullOrEmpty(entry.ServerRelativePath)) return null;
            // Backslashes become slashes and outer slashes are cut, so "\42\a.jpg" becomes
            // "42/a.jpg".
            string rel = entry.ServerRelativePath.Replace("\\", "/").Trim('/');
            string apiKeyForRequest = null;
            string previewBase = GetAppSetting("PurchaseAttachmentPreviewBaseUrl");
            string url;
            if (!string.IsNullOrWhiteSpace(previewBase))
            {
                url = previewBase.TrimEnd('/') + "/attachments/" + rel;
            }
            else
            {
                string apiBase = GetAppSetting("PurchaseAttachmentApiBaseUrl").Trim();
                apiKeyForRequest = GetAppSetting("PurchaseAttachmentApiKey");
                if (string.IsNullOrWhiteSpace(apiBase) || string.IsNullOrWhiteSpace(apiKeyForRequest)) return null;
                // The API route needs exactly a purchase id and a file name. So "42/a.jpg" gives
                // {base}/api/purchase-attachments/42/file/a.jpg, and a path with one or three
                // segments returns null.
                string[] parts = rel.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 2) return null;
                string purchaseId = Uri.EscapeDataString(parts[0]);
                string fileName = Uri.EscapeDataString(parts[1]);
                url = apiBase.TrimEnd('/') + "/api/purchase-attachments/" + purchaseId + "/file/" + fileName;
            }

            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
            using var req = new HttpRequestMessage(HttpMethod.Get, url);
            if (!string.IsNullOrWhiteSpace(apiKeyForRequest))
                req.Headers.TryAddWithoutValidation("X-Api-Key", apiKeyForRequest);
            // ConfigureAwait(true) resumes on the UI thread, which the caller needs because it
            // goes on to show forms and message boxes.
            var resp = await client.SendAsync(req).ConfigureAwait(true);
            if (!resp.IsSuccessStatusCode) return null;
            byte[] bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(true);
            using var ms = new MemoryStream(bytes);
            // GDI+ needs the source stream of a stream-based Bitmap to stay open for the image's
            // lifetime. Copying into a second Bitmap gives a result that does not depend on the
            // MemoryStream, which the using declarations dispose when the method returns.
            using var tmp = new Bitmap(ms);
            return new Bitmap(tmp);
        }

        /// <summary>
        /// Yields only pending entries whose file still exists, so a file deleted after it was
        /// picked is left out of the upload without any message. This is lazy, and save calls
        /// ToList once to take a fixed snapshot.
        /// </summary>
        private IEnumerable<string> GetPendingLocalAttachmentPaths()
        {
            foreach (AttachmentListEntry entry in attachment_listBox.Items)
            {
                if (!string.IsNullOrEmpty(entry.LocalPath) && File.Exists(entry.LocalPath))
                    yield return entry.LocalPath;
            }
        }

        /// <summary>
        /// Builds the new attachment_paths value from the stored entries still in the list, kept in
        /// list order, followed by newly uploaded paths not already present. Entries removed from
        /// the list are thus dropped from the column. For example, a list of "7/a.jpg" and one
        /// pending file, uploaded as "7/b.jpg", gives "7/a.jpg;7/b.jpg". With null, only the stored
        /// entries remain.
        /// </summary>
        private string BuildAttachmentPathsStringAfterUpload(List<string> uploadedNewPaths)
        {
            var parts = new List<string>();
            foreach (AttachmentListEntry entry in attachment_listBox.Items)
            {
                if (!string.IsNullOrEmpty(entry.ServerRelativePath))
                    parts.Add(entry.ServerRelativePath);
            }
            if (uploadedNewPaths != null)
            {
                foreach (string p in uploadedNewPaths)
                {
                    if (!string.IsNullOrEmpty(p) && !parts.Contains(p))
                        parts.Add(p);
                }
            }
            return string.Join(";", parts);
        }

        /// <summary>
        /// Takes the highest purchase_id as the id of the row just inserted. On an empty table MAX
        /// returns one NULL row, which turns into an empty string, and the insert path then skips
        /// the upload.
        /// </summary>
        private string GetLastInsertedPurchaseId()
        {
            DataTable idTable = ConnectDatabase("查詢", "SELECT MAX(purchase_id) AS id FROM purchase_record") as DataTable;
            if (idTable != null && idTable.Rows.Count > 0)
                return idTable.Rows[0]["id"].ToString();
            return "";
        }

        /// <summary>
        /// purchaseId is placed in the SQL unquoted, so it is expected to be the numeric id text
        /// that comes from the database.
        /// </summary>
        private void UpdateAttachmentPathsInDatabase(string purchaseId, string pathsJoined)
        {
            string esc = SqlEscape(pathsJoined ?? "");
            string update = "UPDATE purchase_record SET attachment_paths = '" + esc + "' WHERE purchase_id = " + purchaseId;
            ConnectDatabase("修改", update);
        }

        /// <summary>
        /// The upload and delete calls need both values, so a blank value for either one counts as
        /// not configured.
        /// </summary>
        private bool AttachmentApiConfigured()
        {
            return !string.IsNullOrWhiteSpace(GetAppSetting("PurchaseAttachmentApiBaseUrl"))
                && !string.IsNullOrWhiteSpace(GetAppSetting("PurchaseAttachmentApiKey"));
        }

        /// <summary>
        /// Shows the record with the highest id. If the table is empty or the read fails, the form
        /// keeps whatever it had, which is blank after AllTextClear.
        /// </summary>
        private void InputLastPurchaseDataToSingleTab()
        {
            string query = "SELECT * FROM purchase_record ORDER BY purchase_id DESC LIMIT 1";
            DataTable table = ConnectDatabase("查詢", query) as DataTable;
            if (table != null && table.Rows.Count != 0)
            {
                LoadDataToForm(table.Rows[0]);
            }
        }

        /// <summary>
        /// currentPurchaseId is set first, so the form always points at the row being shown. Names
        /// missing from the combo lists are added so that setting Text displays them.
        /// </summary>
        private void LoadDataToForm(DataRow row)
        {
            currentPurchaseId = row["purchase_id"].ToString();
            purchase_date_dateTimePicker.Value = Convert.ToDateTime(row["purchase_date"]);
            string supplierName = row["supplier_name"].ToString();
            if (!string.IsNullOrEmpty(supplierName))
            {
                if (!supplier_name_comboBox.Items.Contains(supplierName))
                {
                    supplier_name_comboBox.Items.Add(supplierName);
                }
                supplier_name_comboBox.Text = supplierName;
            }
            string productName = row["product_name"].ToString();
            if (!string.IsNullOrEmpty(productName))
            {
                if (!product_name_comboBox.Items.Contains(productName))
                {
                    product_name_comboBox.Items.Add(productName);
                }
                product_name_comboBox.Text = productName;
            }
            // Each of these assignments raises TextChanged, which runs CalculateTotalAmount. The
            // stored total written two lines later then replaces the value computed from quantity,
            // price and tax.
            quantity_textBox.Text = row["quantity"].ToString();
            unit_price_textBox.Text = row["unit_price"].ToString();
            tax_textBox.Text = row["tax"].ToString();
            total_amount_textBox.Text = row["total_amount"].ToString();
            purchase_amount_textBox.Text = row["purchase_amount"].ToString();
            expense_amount_textBox.Text = row["expense_amount"].ToString();
            payment_method_comboBox.Text = row["payment_method"].ToString();
            // An empty invoice date leaves the picker at its previous value rather than clearing
            // it, because a DateTimePicker always holds a date.
            if (!string.IsNullOrEmpty(row["invoice_date"].ToString()))
            {
                invoice_date_dateTimePicker.Value = Convert.ToDateTime(row["invoice_date"]);
            }
            remark_textBox.Text = row["remark"].ToString();
            string accountingReview = row["accounting_review"].ToString();
            // Accepts both the text that GetPurchaseRecord writes and "True", so rows where the
            // column holds a boolean also show as reviewed.
            accounting_review_checkBox.Checked = (accountingReview == "已覆核" || accountingReview == "True");
            // When this changes the box's state it raises CheckedChanged, which recomputes the
            // total from the three fields and replaces the stored total just loaded.
            if (row.Table.Columns.Contains("tax_included"))
            {
                string taxIncluded = row["tax_included"].ToString();
                tax_included_checkBox.Checked = (taxIncluded == "1" || taxIncluded == "True");
            }
            else
            {
                tax_included_checkBox.Checked = false;
            }
            if (row.Table.Columns.Contains("company") && !string.IsNullOrEmpty(row["company"].ToString()))
            {
                company_comboBox.Text = row["company"].ToString();
            }
            else
            {
                company_comboBox.Text = "";
            }

            LoadAttachmentPathsFromRow(row);
        }

        /// <summary>
        /// Resets currentPurchaseId to empty along with the fields, so a save right after this
        /// inserts instead of updating. Pending attachments in the list are discarded without being
        /// uploaded.
        /// </summary>
        private void AllTextClear()
        {
            currentPurchaseId = "";
            purchase_date_dateTimePicker.Value = DateTime.Now;
            company_comboBox.Text = "";
            supplier_name_comboBox.Text = "";
            product_name_comboBox.Text = "";
            quantity_textBox.Text = "";
            unit_price_textBox.Text = "";
            tax_textBox.Text = "";
            total_amount_textBox.Text = "";
            purchase_amount_textBox.Text = "";
            expense_amount_textBox.Text = "";
            payment_method_comboBox.Text = "";
            invoice_date_dateTimePicker.Value = DateTime.Now;
            remark_textBox.Text = "";
            accounting_review_checkBox.Checked = false;
            tax_included_checkBox.Checked = false;
            attachment_listBox.Items.Clear();
        }

        /// <summary>
        /// Switches the input controls between browse and edit mode. The navigation and action
        /// buttons are set by the callers, not here.
        /// </summary>
        private void IsAllTextEnable(bool enable)
        {
            purchase_date_dateTimePicker.Enabled = enable;
            company_comboBox.Enabled = enable;
            supplier_name_comboBox.Enabled = enable;
            product_name_comboBox.Enabled = enable;
            quantity_textBox.Enabled = enable;
            unit_price_textBox.Enabled = enable;
            tax_textBox.Enabled = enable;
            total_amount_textBox.Enabled = enable;
            purchase_amount_textBox.Enabled = enable;
            expense_amount_textBox.Enabled = enable;
            payment_method_comboBox.Enabled = enable;
            invoice_date_dateTimePicker.Enabled = enable;
            remark_textBox.Enabled = enable;
            accounting_review_checkBox.Enabled = enable;
            tax_included_checkBox.Enabled = enable;
            attachment_listBox.Enabled = enable;
            attachment_add_btn.Enabled = enable;
            attachment_remove_btn.Enabled = enable;
        }

        /// <summary>
        /// Recomputes the read-only total from quantity, unit price and tax, with an empty field
        /// counted as 0. When tax is included, tax is not added. For example, 3 at 100 with tax 15
        /// gives 315.00, or 300.00 if tax is included. Any text Convert.ToDecimal cannot parse for
        /// the current culture sets the total to 0.00.
        /// </summary>
        private void CalculateTotalAmount()
        {
            try
            {
                decimal quantity = string.IsNullOrEmpty(quantity_textBox.Text) ? 0 : Convert.ToDecimal(quantity_textBox.Text);
                decimal unitPrice = string.IsNullOrEmpty(unit_price_textBox.Text) ? 0 : Convert.ToDecimal(unit_price_textBox.Text);
                decimal tax = string.IsNullOrEmpty(tax_textBox.Text) ? 0 : Convert.ToDecimal(tax_textBox.Text);
                decimal total;
                if (tax_included_checkBox.Checked)
                {
                    total = quantity * unitPrice;
                }
                else
                {
                    total = quantity * unitPrice + tax;
                }
                total_amount_textBox.Text = total.ToString("0.00");
            }
            catch
            {
                total_amount_textBox.Text = "0.00";
            }
        }

        /// <summary>
        /// Adjusts one product's stock by quantity, adding or subtracting. With no inventory row a
        /// new one is inserted, so subtracting 5 from an unknown product creates it at -5. An
        /// existing stock of 20 plus 5 becomes 25. Errors are shown in a message box and not passed
        /// on, so the purchase record change that came before stays in place.
        /// </summary>
        private void UpdateInventory(string productName, decimal quantity, bool isAdd)
        {
            try
            {
                string query = "SELECT * FROM inventory WHERE product_name = '" + SqlEscape(productName) + "'";
                DataTable table = ConnectDatabase("查詢", query) as DataTable;

                if (table == null || table.Rows.Count == 0)
                {
                    decimal initialStock = isAdd ? quantity : -quantity;
                    string insertQuery = string.Format("INSERT INTO inventory (product_name, current_stock) VALUES ('{0}', {1})",
                        SqlEscape(productName), initialStock);
                    ConnectDatabase("新增", insertQuery);
                }
                else
                {
                    // The stock is read and written in two separate statements.
                    decimal currentStock = Convert.ToDecimal(table.Rows[0]["current_stock"]);
                    decimal newStock = isAdd ? currentStock + quantity : currentStock - quantity;
                    string updateQuery = string.Format("UPDATE inventory SET current_stock = {0} WHERE product_name = '{1}'",
                        newStock, SqlEscape(productName));
                    ConnectDatabase("修改", updateQuery);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新庫存時發生錯誤：" + ex.Message);
            }
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enters edit mode with blank fields and an empty currentPurchaseId, which is what makes
        /// save_btn_Click take the INSERT branch.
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
            currentPurchaseId = "";
        }

        /// <summary>
        /// Deletes the displayed record, then tries to delete its server attachment folder and
        /// takes its quantity back out of stock. The row is read first because its product and
        /// quantity are needed for the stock change after it is gone. If the row is not found,
        /// nothing happens and no message is shown.
        /// </summary>
        private async void remove_btn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentPurchaseId))
            {
                MessageBox.Show("請選擇要刪除的資料");
                return;
            }

            // Captured once because the await below lets other UI events run, and those can change
            // currentPurchaseId before the later steps.
            string idToDelete = currentPurchaseId; 
            DialogResult result = MessageBox.Show("確定要刪除此筆進貨記錄嗎？", "注意", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                string selectQuery = "SELECT product_name, quantity FROM purchase_record WHERE purchase_id = " + idToDelete;
                DataTable deleteTable = ConnectDatabase("查詢", selectQuery) as DataTable;
                if (deleteTable != null && deleteTable.Rows.Count > 0)
                {
                    string productName = deleteTable.Rows[0]["product_name"].ToString();
                    decimal quantity = Convert.ToDecimal(deleteTable.Rows[0]["quantity"]);

                    string deleteQuery = "DELETE FROM purchase_record WHERE purchase_id = " + idToDelete;
                    string removeResult = ConnectDatabase("刪除", deleteQuery).ToString();

                    // A failed folder deletion only shows a warning. The database row stays
                    // deleted and the stock is still reduced.
                    if (removeResult == "1")
                    {
                        if (AttachmentApiConfigured())
                        {
                            var (ok, msg) = await PurchaseAttachmentApiClient.DeleteFolderAsync(
                                GetAppSetting("PurchaseAttachmentApiBaseUrl").Trim(),
                                GetAppSetting("PurchaseAttachmentApiKey"),
                                idToDelete).ConfigureAwait(true);
                            if (!ok)
                                MessageBox.Show("資料已刪除，但伺服器附件刪除失敗：" + msg);
                        }
                        UpdateInventory(productName, quantity, false);

                        MessageBox.Show("進貨記錄刪除成功");
                        AllTextClear();
                        InputLastPurchaseDataToSingleTab();
                        RefreshAllDataGridView();
                        LoadProductNames();
                        LoadSupplierNames();
                    }
                    else
                    {
                        MessageBox.Show("進貨記錄刪除失敗");
                    }
                }
            }
        }

        /// <summary>
        /// Enters edit mode but keeps currentPurchaseId and the loaded values, so save takes the
        /// UPDATE branch for this row.
        /// </summary>
        private void revise_btn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentPurchaseId))
            {
                MessageBox.Show("請選擇要修改的資料");
            }
            else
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
                IsAllTextEnable(true);
            }
        }

        /// <summary>
        /// Requires product name, quantity and unit price, and checks that quantity parses as a
        /// number before it reaches Convert.ToDecimal in the stock step. Pending files with no
        /// attachment API configured stop the save before anything is written.
        /// </summary>
        private async void save_btn_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(product_name_comboBox.Text) &&
                !string.IsNullOrEmpty(quantity_textBox.Text) &&
                !string.IsNullOrEmpty(unit_price_textBox.Text))
            {
                if (!decimal.TryParse(quantity_textBox.Text, out _))
                {
                    MessageBox.Show("數量必須為數字");
                    return;
                }

                var pendingLocals = GetPendingLocalAttachmentPaths().ToList();
                if (pendingLocals.Count > 0 && !AttachmentApiConfigured())
                {
                    MessageBox.Show("已選擇附件，請在 App.config 設定 PurchaseAttachmentApiBaseUrl 與 PurchaseAttachmentApiKey。");
                    return;
                }

                PurchaseRecord record = GetPurchaseRecord();

                // New names go into the combo lists at once, before the database write. The reload
                // at the end rebuilds both lists from the tables.
                if (!product_name_comboBox.Items.Contains(record.ProductName))
                {
                    product_name_comboBox.Items.Add(record.ProductName);
                }

                if (!string.IsNullOrEmpty(record.SupplierName) && !supplier_name_comboBox.Items.Contains(record.SupplierName))
                {
                    supplier_name_comboBox.Items.Add(record.SupplierName);
                }

                string apiBase = GetAppSetting("PurchaseAttachmentApiBaseUrl").Trim();
                string apiKey = GetAppSetting("PurchaseAttachmentApiKey");

                // Insert branch. attachment_paths is left out of the INSERT because the server
                // paths only exist after an upload, which needs the new id.
                if (string.IsNullOrEmpty(currentPurchaseId))
                {
                    string insertQuery = @"
                    INSERT INTO purchase_record 
                    (purchase_date, company, supplier_name, product_name, quantity, unit_price, tax, 
                     total_amount, purchase_amount, expense_amount, payment_method, 
                     invoice_date, remark, operator, accounting_review, tax_included) 
                    VALUES 
                    ('" + record.PurchaseDate + "', '" + SqlEscape(record.Company) + "', '" + SqlEscape(record.SupplierName) + "', '" + SqlEscape(record.ProductName) + "', " +
                        "'" + SqlEscape(record.Quantity) + "', '" + SqlEscape(record.UnitPrice) + "', '" + SqlEscape(record.Tax) + "', " +
                        "'" + SqlEscape(record.TotalAmount) + "', '" + SqlEscape(record.PurchaseAmount) + "', '" + SqlEscape(record.ExpenseAmount) + "', " +
                        "'" + SqlEscape(record.PaymentMethod) + "', '" + record.InvoiceDate + "', '" + SqlEscape(record.Remark) + "', " +
                        "'" + SqlEscape(record.Operator) + "', '" + record.AccountingReview + "', " + record.TaxIncluded + ")";

                    string result = ConnectDatabase("新增", insertQuery).ToString();
                    if (result == "1")
                    {
                        string newId = GetLastInsertedPurchaseId();
                        // The record is already committed here, so a failed upload only shows a
                        // message. The row keeps an empty attachment list while the stock update
                        // below still runs.
                        if (pendingLocals.Count > 0 && !string.IsNullOrEmpty(newId))
                        {
                            var (uploadOk, newPaths, err) = await PurchaseAttachmentApiClient.UploadAsync(apiBase, apiKey, newId, pendingLocals).ConfigureAwait(true);
                            if (!uploadOk)
                            {
                                MessageBox.Show("進貨已新增，但附件上傳失敗：" + err);
                            }
                            else
                            {
                                string pathsStr = string.Join(";", newPaths);
                                UpdateAttachmentPathsInDatabase(newId, pathsStr);
                            }
                        }

                        MessageBox.Show("進貨記錄新增成功");
                        // Quantity has already passed decimal.TryParse above. On success the form
                        // shows the newest record, which is normally the one just inserted.
                        decimal quantity = Convert.ToDecimal(record.Quantity);
                        UpdateInventory(record.ProductName, quantity, true);
                        AllTextClear();
                        InputLastPurchaseDataToSingleTab();
                        RefreshAllDataGridView();
                        LoadProductNames();
                        LoadSupplierNames();
                    }
                    else if (result == "-1")
                    {
                        MessageBox.Show("新增失敗，請檢查資料");
                    }
                    else
                    {
                        MessageBox.Show("新增失敗：" + result);
                    }
                }
                else
                {
                    // The old row is read before the update. After a successful update the old
                    // quantity is taken back out of the old product's stock, then the new quantity
                    // is added to the new product. For example, old 10 of A and new 12 of A gives
                    // -10 then +12, a net +2. Changing A to B takes 10 off A and adds 12 to B.
                    string selectOldQuery = "SELECT product_name, quantity FROM purchase_record WHERE purchase_id = " + currentPurchaseId;
                    // On an upload failure this branch returns before the UPDATE, so neither the
                    // row nor the stock changes. The form goes back to browse mode with the edited
                    // values still on screen.
                    DataTable oldTable = ConnectDatabase("查詢", selectOldQuery) as DataTable;

                    string pathsForUpdate = "";
                    if (pendingLocals.Count > 0)
                    {
                        var (uploadOk, newPaths, err) = await PurchaseAttachmentApiClient.UploadAsync(apiBase, apiKey, currentPurchaseId, pendingLocals).ConfigureAwait(true);
                        if (!uploadOk)
                        {
                            MessageBox.Show("附件上傳失敗：" + err);
                            RestoreSaveButtonsAfterSave();
                            return;
                        }
                        // The rebuilt list is escaped once here and then placed inside quotes in
                        // the UPDATE.
                        pathsForUpdate = SqlEscape(BuildAttachmentPathsStringAfterUpload(newPaths));
                    }
                    else
                    {
                        // Even with nothing to upload, the column is rewritten from the list, so
                        // entries removed with attachment_remove_btn are dropped from the stored
                        // value.
                        pathsForUpdate = SqlEscape(BuildAttachmentPathsStringAfterUpload(null));
                    }

                    string updateQuery = @"
                    UPDATE purchase_record SET 
                    purchase_date = '" + record.PurchaseDate + @"',
                    company = '" + SqlEscape(record.Company) + @"',
                    supplier_name = '" + SqlEscape(record.SupplierName) + @"',
                    product_name = '" + SqlEscape(record.ProductName) + @"',
                    quantity = '" + SqlEscape(record.Quantity) + @"',
                    unit_price = '" + SqlEscape(record.UnitPrice) + @"',
                    tax = '" + SqlEscape(record.Tax) + @"',
                    total_amount = '" + SqlEscape(record.TotalAmount) + @"',
                    purchase_amount = '" + SqlEscape(record.PurchaseAmount) + @"',
                    expense_amount = '" + SqlEscape(record.ExpenseAmount) + @"',
                    payment_method = '" + SqlEscape(record.PaymentMethod) + @"',
                    invoice_date = '" + record.InvoiceDate + @"',
                    remark = '" + SqlEscape(record.Remark) + @"',
                    operator = '" + SqlEscape(record.Operator) + @"',
                    accounting_review = '" + record.AccountingReview + @"',
                    tax_included = " + record.TaxIncluded + @",
                    attachment_paths = '" + pathsForUpdate + @"'
                    WHERE purchase_id = " + currentPurchaseId;

                    // After a successful update the form reloads the record with the highest id,
                    // not necessarily the one just edited.
                    string result = ConnectDatabase("修改", updateQuery).ToString();
                    if (result == "1")
                    {
                        MessageBox.Show("進貨記錄修改成功");
                        if (oldTable != null && oldTable.Rows.Count > 0)
                        {
                            string oldProductName = oldTable.Rows[0]["product_name"].ToString();
                            decimal oldQuantity = Convert.ToDecimal(oldTable.Rows[0]["quantity"]);
                            UpdateInventory(oldProductName, oldQuantity, false);
                        }
                        decimal newQuantity = Convert.ToDecimal(record.Quantity);
                        UpdateInventory(record.ProductName, newQuantity, true);

                        InputLastPurchaseDataToSingleTab();
                        RefreshAllDataGridView();
                        LoadProductNames();
                        LoadSupplierNames();
                    }
                    else
                    {
                        MessageBox.Show("修改失敗");
                    }
                }

                RestoreSaveButtonsAfterSave();
            }
            else
            {
                MessageBox.Show("品名、數量、單價為必填欄位");
            }
        }

        /// <summary>
        /// Returns to browse mode without touching field values. Both save branches reach this, as
        /// does the failed-upload return.
        /// </summary>
        private void RestoreSaveButtonsAfterSave()
        {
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
        /// Discards all edits and pending attachments by clearing the form and reloading the newest
        /// record, then returns to browse mode.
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
            InputLastPurchaseDataToSingleTab();
        }

        /// <summary>
        /// Shared by the four navigation buttons and chosen by the sender's Name, so sender must be
        /// one of those buttons. All records are read in ascending id order, and the current id's
        /// position is found by a linear scan. For example, with ids 3, 7 and 9 and current 7 the
        /// index is 1, so previous loads 3 and next loads 9. When the id is empty or no longer
        /// exists the index stays -1, so previous and next do nothing while first and last still
        /// work.
        /// </summary>
        private void ChangeData(object sender)
        {
            Button btn = sender as Button;
            // Does nothing while the grid tab is showing.
            if (data_tabControl.SelectedTab == all_data_tabpage)
            {
                return;
            }
            string query = "SELECT * FROM purchase_record ORDER BY purchase_id";
            DataTable table = ConnectDatabase("查詢", query) as DataTable;
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }
            int currentIndex = -1;
            if (!string.IsNullOrEmpty(currentPurchaseId))
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i]["purchase_id"].ToString() == currentPurchaseId)
                    {
                        currentIndex = i;
                        break;
                    }
                }
            }
            switch (btn.Name)
            {
                case "first_data_btn":
                    if (table.Rows.Count > 0)
                    {
                        LoadDataToForm(table.Rows[0]);
                    }
                    break;
                case "up_data_btn":
                    if (currentIndex > 0)
                    {
                        LoadDataToForm(table.Rows[currentIndex - 1]);
                    }
                    break;
                case "down_data_btn":
                    if (currentIndex >= 0 && currentIndex < table.Rows.Count - 1)
                    {
                        LoadDataToForm(table.Rows[currentIndex + 1]);
                    }
                    break;
                case "last_data_btn":
                    if (table.Rows.Count > 0)
                    {
                        LoadDataToForm(table.Rows[table.Rows.Count - 1]);
                    }
                    break;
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

        /// <summary>
        /// Tab 1 is the grid, which is reloaded every time it is shown. Returning to tab 0 loads
        /// the selected grid row by id, or the newest record when nothing is selected.
        /// </summary>
        private void data_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (data_tabControl.SelectedIndex == 1) 
            {
                RefreshAllDataGridView();
            }
            else if (data_tabControl.SelectedIndex == 0) 
            {
                // new_btn is disabled only in edit mode, so this return keeps a tab switch from
                // overwriting unsaved input.
                if (!new_btn.Enabled)
                {
                    return;
                }
                if (all_data_dataGridView.SelectedRows.Count > 0)
                {
                    int rowIndex = all_data_dataGridView.SelectedRows[0].Index;
                    string idValue = all_data_dataGridView.Rows[rowIndex].Cells["purchase_id"].Value.ToString();

                    string query = "SELECT * FROM purchase_record WHERE purchase_id = " + idValue;
                    DataTable table = ConnectDatabase("查詢", query) as DataTable;
                    if (table != null && table.Rows.Count > 0)
                    {
                        LoadDataToForm(table.Rows[0]);
                    }
                }
                else
                {
                    InputLastPurchaseDataToSingleTab();
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh table, newest first. A failed read leaves the previous data
        /// in place.
        /// </summary>
        private void RefreshAllDataGridView()
        {
            string query = "SELECT * FROM purchase_record ORDER BY purchase_id DESC";
            DataTable table = ConnectDatabase("查詢", query) as DataTable;
            if (table != null)
            {
                all_data_dataGridView.DataSource = table;
                all_data_dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
        }

        private void quantity_textBox_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalAmount();
        }

        private void unit_price_textBox_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalAmount();
        }

        private void tax_textBox_TextChanged(object sender, EventArgs e)
        {
            CalculateTotalAmount();
        }

        private void accounting_review_checkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tax-included decides whether tax is added, so changing it recomputes the total just like
        /// the three number fields.
        /// </summary>
        private void tax_included_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CalculateTotalAmount();
        }

        /// <summary>
        /// Picked files only go into the list as pending entries. Nothing is uploaded or stored
        /// until save, and the same file can be added more than once.
        /// </summary>
        private void attachment_add_btn_Click(object sender, EventArgs e)
        {
            using var dlg = new OpenFileDialog();
            dlg.Filter = "圖片|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.webp|所有檔案|*.*";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            foreach (string path in dlg.FileNames)
                attachment_listBox.Items.Add(new AttachmentListEntry { LocalPath = path });
        }

        /// <summary>
        /// Removes only the list entry. For a record being edited, the stored attachment_paths
        /// changes when save rebuilds it from the list.
        /// </summary>
        private void attachment_remove_btn_Click(object sender, EventArgs e)
        {
            if (attachment_listBox.SelectedIndex < 0) return;
            attachment_listBox.Items.RemoveAt(attachment_listBox.SelectedIndex);
        }

        /// <summary>
        /// Opens a stored or pending attachment in a modal viewer. Load failures that return null
        /// get a help message, and any exception, such as a network error or data that is not a
        /// valid image, is caught and shown as a warning.
        /// </summary>
        private async void attachment_listBox_DoubleClick(object sender, EventArgs e)
        {
            if (attachment_listBox.SelectedIndex < 0) return;
            var entry = attachment_listBox.SelectedItem as AttachmentListEntry;
            if (entry == null) return;
            Image img = null;
            try
            {
                img = await LoadAttachmentImageForEntryAsync(entry).ConfigureAwait(true);
                if (img == null)
                {
                    MessageBox.Show(
                        "無法載入此附件。\r\n• 本機待上傳：請確認檔案仍存在。\r\n• 已上傳：請確認 App.config 的 PurchaseAttachmentApiBaseUrl／ApiKey 正確，且伺服器已更新為含 GET 檔案預覽的 API；若改用 nginx 靜態目錄，可另設 PurchaseAttachmentPreviewBaseUrl。",
                        "附件預覽", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using var viewer = new AttachmentImageViewForm(entry.ToString(), img);
                // The image now belongs to the viewer. Clearing img keeps the finally block from
                // disposing it while the viewer shows it. The image is disposed only when loading
                // succeeded but the viewer was never created.
                img = null;
                viewer.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("無法顯示圖片：" + ex.Message, "附件預覽", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                img?.Dispose();
            }
        }

        /// <summary>
        /// Click, from the mouse or the keyboard, runs after the box has already toggled Checked. So
        /// Checked here means the user has just ticked the box. The flag is reset first, so only a
        /// verification made while this dialog is open lets the tick stay. Unticking needs no
        /// password.
        /// </summary>
        private void accounting_review_checkBox_Click(object sender, EventArgs e)
        {
            if (accounting_review_checkBox.Checked)
            {
                AccountingReviewPasswordVerified = false;
                using PasswordInputForm passwordInput = new PasswordInputForm("Purchase");
                passwordInput.Owner = this;
                passwordInput.ShowDialog();

                if (!AccountingReviewPasswordVerified)
                {
                    // The handler is unhooked around the programmatic untick, so the box can be
                    // cleared without CheckedChanged running for that change.
                    accounting_review_checkBox.CheckedChanged -= accounting_review_checkBox_CheckedChanged;
                    accounting_review_checkBox.Checked = false;
                    accounting_review_checkBox.CheckedChanged += accounting_review_checkBox_CheckedChanged;
                }
            }
            else
            {
                // Unticking clears the flag, so a later tick always asks for the password again.
                AccountingReviewPasswordVerified = false;
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the event handlers: tab change, the
        /// TextChanged events of quantity, unit price and tax, the tax-included and review check
        /// boxes, all buttons, and double-click on the attachment list. Company and payment boxes
        /// are DropDownList, and the total box is read-only, so it changes only through
        /// CalculateTotalAmount or loaded data. The grid does not let users add rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PurchaseRecordForm));
            Font boldFont14 = new Font("微軟正黑體", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            Font boldFont1425 = new Font("微軟正黑體", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));
            Font boldFont12 = new Font("微軟正黑體", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(136)));

            this.data_tabControl = new TabControl();
            this.single_data_tabpage = new TabPage();
            this.attachment_remove_btn = new Button();
            this.attachment_add_btn = new Button();
            this.attachment_listBox = new ListBox();
            this.lblAttachments = new Label();
            this.down_data_btn = new Button();
            this.last_data_btn = new Button();
            this.up_data_btn = new Button();
            this.first_data_btn = new Button();
            this.close_btn = new Button();
            this.cancel_btn = new Button();
            this.save_btn = new Button();
            this.remove_btn = new Button();
            this.revise_btn = new Button();
            this.new_btn = new Button();
            this.accounting_review_checkBox = new CheckBox();
            this.tax_included_checkBox = new CheckBox();
            this.company_comboBox = new ComboBox();
            this.label11 = new Label();
            this.label1 = new Label();
            this.payment_method_comboBox = new ComboBox();
            this.label10 = new Label();
            this.product_name_comboBox = new ComboBox();
            this.invoice_date_dateTimePicker = new DateTimePicker();
            this.label9 = new Label();
            this.remark_textBox = new TextBox();
            this.remark_label = new Label();
            this.expense_amount_textBox = new TextBox();
            this.label7 = new Label();
            this.purchase_amount_textBox = new TextBox();
            this.label8 = new Label();
            this.total_amount_textBox = new TextBox();
            this.label5 = new Label();
            this.tax_textBox = new TextBox();
            this.label6 = new Label();
            this.unit_price_textBox = new TextBox();
            this.label2 = new Label();
            this.quantity_textBox = new TextBox();
            this.label4 = new Label();
            this.supplier_name_comboBox = new ComboBox();
            this.lblSupplierName = new Label();
            this.purchase_date_dateTimePicker = new DateTimePicker();
            this.label3 = new Label();
            this.all_data_tabpage = new TabPage();
            this.all_data_dataGridView = new DataGridView();
            this.data_tabControl.SuspendLayout();
            this.single_data_tabpage.SuspendLayout();
            this.all_data_tabpage.SuspendLayout();
            ((ISupportInitialize)(this.all_data_dataGridView)).BeginInit();
            this.SuspendLayout();

            // data_tabControl
            this.data_tabControl.Controls.Add(this.single_data_tabpage);
            this.data_tabControl.Controls.Add(this.all_data_tabpage);
            this.data_tabControl.Font = boldFont14;
            this.data_tabControl.Location = new Point(0, 50);
            this.data_tabControl.Name = "data_tabControl";
            this.data_tabControl.SelectedIndex = 0;
            this.data_tabControl.Size = new Size(1665, 1008);
            this.data_tabControl.TabIndex = 0;
            this.data_tabControl.SelectedIndexChanged += new EventHandler(this.data_tabControl_SelectedIndexChanged);

            // single_data_tabpage
            this.single_data_tabpage.BackColor = Color.FromArgb(224, 224, 224);
            this.single_data_tabpage.Controls.Add(this.attachment_remove_btn);
            this.single_data_tabpage.Controls.Add(this.attachment_add_btn);
            this.single_data_tabpage.Controls.Add(this.attachment_listBox);
            this.single_data_tabpage.Controls.Add(this.lblAttachments);
            this.single_data_tabpage.Controls.Add(this.down_data_btn);
            this.single_data_tabpage.Controls.Add(this.last_data_btn);
            this.single_data_tabpage.Controls.Add(this.up_data_btn);
            this.single_data_tabpage.Controls.Add(this.first_data_btn);
            this.single_data_tabpage.Controls.Add(this.close_btn);
            this.single_data_tabpage.Controls.Add(this.cancel_btn);
            this.single_data_tabpage.Controls.Add(this.save_btn);
            this.single_data_tabpage.Controls.Add(this.remove_btn);
            this.single_data_tabpage.Controls.Add(this.revise_btn);
            this.single_data_tabpage.Controls.Add(this.new_btn);
            this.single_data_tabpage.Controls.Add(this.accounting_review_checkBox);
            this.single_data_tabpage.Controls.Add(this.tax_included_checkBox);
            this.single_data_tabpage.Controls.Add(this.company_comboBox);
            this.single_data_tabpage.Controls.Add(this.label11);
            this.single_data_tabpage.Controls.Add(this.label1);
            this.single_data_tabpage.Controls.Add(this.payment_method_comboBox);
            this.single_data_tabpage.Controls.Add(this.label10);
            this.single_data_tabpage.Controls.Add(this.product_name_comboBox);
            this.single_data_tabpage.Controls.Add(this.invoice_date_dateTimePicker);
            this.single_data_tabpage.Controls.Add(this.label9);
            this.single_data_tabpage.Controls.Add(this.remark_textBox);
            this.single_data_tabpage.Controls.Add(this.remark_label);
            this.single_data_tabpage.Controls.Add(this.expense_amount_textBox);
            this.single_data_tabpage.Controls.Add(this.label7);
            this.single_data_tabpage.Controls.Add(this.purchase_amount_textBox);
            this.single_data_tabpage.Controls.Add(this.label8);
            this.single_data_tabpage.Controls.Add(this.total_amount_textBox);
            this.single_data_tabpage.Controls.Add(this.label5);
            this.single_data_tabpage.Controls.Add(this.tax_textBox);
            this.single_data_tabpage.Controls.Add(this.label6);
            this.single_data_tabpage.Controls.Add(this.unit_price_textBox);
            this.single_data_tabpage.Controls.Add(this.label2);
            this.single_data_tabpage.Controls.Add(this.quantity_textBox);
            this.single_data_tabpage.Controls.Add(this.label4);
            this.single_data_tabpage.Controls.Add(this.supplier_name_comboBox);
            this.single_data_tabpage.Controls.Add(this.lblSupplierName);
            this.single_data_tabpage.Controls.Add(this.purchase_date_dateTimePicker);
            this.single_data_tabpage.Controls.Add(this.label3);
            this.single_data_tabpage.Location = new Point(4, 45);
            this.single_data_tabpage.Name = "single_data_tabpage";
            this.single_data_tabpage.Padding = new Padding(3);
            this.single_data_tabpage.Size = new Size(1657, 959);
            this.single_data_tabpage.TabIndex = 0;
            this.single_data_tabpage.Text = "單筆資料頁面";

            // attachment_remove_btn
            this.attachment_remove_btn.Font = boldFont12;
            this.attachment_remove_btn.Location = new Point(1316, 632);
            this.attachment_remove_btn.Name = "attachment_remove_btn";
            this.attachment_remove_btn.Size = new Size(150, 44);
            this.attachment_remove_btn.TabIndex = 141;
            this.attachment_remove_btn.Text = "移除選取";
            this.attachment_remove_btn.UseVisualStyleBackColor = true;
            this.attachment_remove_btn.Click += new EventHandler(this.attachment_remove_btn_Click);

            // attachment_add_btn
            this.attachment_add_btn.Font = boldFont12;
            this.attachment_add_btn.Location = new Point(1316, 582);
            this.attachment_add_btn.Name = "attachment_add_btn";
            this.attachment_add_btn.Size = new Size(150, 44);
            this.attachment_add_btn.TabIndex = 140;
            this.attachment_add_btn.Text = "加入照片";
            this.attachment_add_btn.UseVisualStyleBackColor = true;
            this.attachment_add_btn.Click += new EventHandler(this.attachment_add_btn_Click);

            // attachment_listBox
            this.attachment_listBox.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.attachment_listBox.FormattingEnabled = true;
            this.attachment_listBox.ItemHeight = 30;
            this.attachment_listBox.Location = new Point(1040, 582);
            this.attachment_listBox.Name = "attachment_listBox";
            this.attachment_listBox.Size = new Size(257, 94);
            this.attachment_listBox.TabIndex = 139;
            this.attachment_listBox.DoubleClick += new EventHandler(this.attachment_listBox_DoubleClick);

            // lblAttachments
            this.lblAttachments.AutoSize = true;
            this.lblAttachments.Font = boldFont14;
            this.lblAttachments.Location = new Point(888, 582);
            this.lblAttachments.Name = "lblAttachments";
            this.lblAttachments.Size = new Size(127, 36);
            this.lblAttachments.TabIndex = 138;
            this.lblAttachments.Text = "附件照片";

            // down_data_btn
            this.down_data_btn.BackColor = SystemColors.ButtonFace;
            this.down_data_btn.FlatStyle = FlatStyle.System;
            this.down_data_btn.Font = boldFont14;
            this.down_data_btn.Location = new Point(834, 847);
            this.down_data_btn.Margin = new Padding(3, 2, 3, 2);
            this.down_data_btn.Name = "down_data_btn";
            this.down_data_btn.Size = new Size(171, 61);
            this.down_data_btn.TabIndex = 134;
            this.down_data_btn.Text = "下一筆";
            this.down_data_btn.UseVisualStyleBackColor = false;
            this.down_data_btn.Click += new EventHandler(this.down_data_btn_Click);

            // last_data_btn
            this.last_data_btn.BackColor = SystemColors.ButtonFace;
            this.last_data_btn.FlatStyle = FlatStyle.System;
            this.last_data_btn.Font = boldFont14;
            this.last_data_btn.Location = new Point(1058, 847);
            this.last_data_btn.Margin = new Padding(3, 2, 3, 2);
            this.last_data_btn.Name = "last_data_btn";
            this.last_data_btn.Size = new Size(171, 61);
            this.last_data_btn.TabIndex = 133;
            this.last_data_btn.Text = "最後一筆";
            this.last_data_btn.UseVisualStyleBackColor = false;
            this.last_data_btn.Click += new EventHandler(this.last_data_btn_Click);

            // up_data_btn
            this.up_data_btn.BackColor = SystemColors.ButtonFace;
            this.up_data_btn.FlatStyle = FlatStyle.System;
            this.up_data_btn.Font = boldFont14;
            this.up_data_btn.Location = new Point(610, 847);
            this.up_data_btn.Margin = new Padding(3, 2, 3, 2);
            this.up_data_btn.Name = "up_data_btn";
            this.up_data_btn.Size = new Size(171, 61);
            this.up_data_btn.TabIndex = 132;
            this.up_data_btn.Text = "上一筆";
            this.up_data_btn.UseVisualStyleBackColor = false;
            this.up_data_btn.Click += new EventHandler(this.up_data_btn_Click);

            // first_data_btn
            this.first_data_btn.BackColor = SystemColors.ButtonFace;
            this.first_data_btn.FlatStyle = FlatStyle.System;
            this.first_data_btn.Font = boldFont14;
            this.first_data_btn.Location = new Point(386, 847);
            this.first_data_btn.Margin = new Padding(3, 2, 3, 2);
            this.first_data_btn.Name = "first_data_btn";
            this.first_data_btn.Size = new Size(171, 61);
            this.first_data_btn.TabIndex = 131;
            this.first_data_btn.Text = "第一筆";
            this.first_data_btn.UseVisualStyleBackColor = false;
            this.first_data_btn.Click += new EventHandler(this.first_data_btn_Click);

            // close_btn
            this.close_btn.BackColor = SystemColors.ButtonFace;
            this.close_btn.FlatStyle = FlatStyle.System;
            this.close_btn.Font = boldFont14;
            this.close_btn.Location = new Point(1383, 707);
            this.close_btn.Margin = new Padding(3, 2, 3, 2);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(214, 81);
            this.close_btn.TabIndex = 130;
            this.close_btn.Text = "關閉";
            this.close_btn.UseVisualStyleBackColor = false;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);

            // cancel_btn
            this.cancel_btn.BackColor = SystemColors.ButtonFace;
            this.cancel_btn.FlatStyle = FlatStyle.System;
            this.cancel_btn.Font = boldFont14;
            this.cancel_btn.Location = new Point(1117, 707);
            this.cancel_btn.Margin = new Padding(3, 2, 3, 2);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(214, 81);
            this.cancel_btn.TabIndex = 129;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = false;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);

            // save_btn
            this.save_btn.BackColor = SystemColors.ButtonFace;
            this.save_btn.FlatStyle = FlatStyle.System;
            this.save_btn.Font = boldFont14;
            this.save_btn.Location = new Point(851, 707);
            this.save_btn.Margin = new Padding(3, 2, 3, 2);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(214, 81);
            this.save_btn.TabIndex = 128;
            this.save_btn.Text = "儲存";
            this.save_btn.UseVisualStyleBackColor = false;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);

            // remove_btn
            this.remove_btn.BackColor = SystemColors.ButtonFace;
            this.remove_btn.FlatStyle = FlatStyle.System;
            this.remove_btn.Font = boldFont14;
            this.remove_btn.Location = new Point(585, 707);
            this.remove_btn.Margin = new Padding(3, 2, 3, 2);
            this.remove_btn.Name = "remove_btn";
            this.remove_btn.Size = new Size(214, 81);
            this.remove_btn.TabIndex = 127;
            this.remove_btn.Text = "刪除";
            this.remove_btn.UseVisualStyleBackColor = false;
            this.remove_btn.Click += new EventHandler(this.remove_btn_Click);

            // revise_btn
            this.revise_btn.BackColor = SystemColors.ButtonFace;
            this.revise_btn.FlatStyle = FlatStyle.System;
            this.revise_btn.Font = boldFont14;
            this.revise_btn.Location = new Point(319, 707);
            this.revise_btn.Margin = new Padding(3, 2, 3, 2);
            this.revise_btn.Name = "revise_btn";
            this.revise_btn.Size = new Size(214, 81);
            this.revise_btn.TabIndex = 126;
            this.revise_btn.Text = "修改";
            this.revise_btn.UseVisualStyleBackColor = false;
            this.revise_btn.Click += new EventHandler(this.revise_btn_Click);

            // new_btn
            this.new_btn.BackColor = SystemColors.ButtonFace;
            this.new_btn.FlatStyle = FlatStyle.System;
            this.new_btn.Font = boldFont14;
            this.new_btn.Location = new Point(53, 707);
            this.new_btn.Margin = new Padding(3, 2, 3, 2);
            this.new_btn.Name = "new_btn";
            this.new_btn.Size = new Size(214, 81);
            this.new_btn.TabIndex = 125;
            this.new_btn.Text = "新增";
            this.new_btn.UseVisualStyleBackColor = false;
            this.new_btn.Click += new EventHandler(this.new_btn_Click);

            // accounting_review_checkBox
            this.accounting_review_checkBox.AutoSize = true;
            this.accounting_review_checkBox.Location = new Point(1337, 496);
            this.accounting_review_checkBox.Name = "accounting_review_checkBox";
            this.accounting_review_checkBox.Size = new Size(153, 40);
            this.accounting_review_checkBox.TabIndex = 124;
            this.accounting_review_checkBox.Text = "會計覆核";
            this.accounting_review_checkBox.UseVisualStyleBackColor = true;
            this.accounting_review_checkBox.CheckedChanged += new EventHandler(this.accounting_review_checkBox_CheckedChanged);
            this.accounting_review_checkBox.Click += new EventHandler(this.accounting_review_checkBox_Click);

            // tax_included_checkBox
            this.tax_included_checkBox.AutoSize = true;
            this.tax_included_checkBox.Location = new Point(480, 527);
            this.tax_included_checkBox.Name = "tax_included_checkBox";
            this.tax_included_checkBox.Size = new Size(153, 40);
            this.tax_included_checkBox.TabIndex = 135;
            this.tax_included_checkBox.Text = "是否含稅";
            this.tax_included_checkBox.UseVisualStyleBackColor = true;
            this.tax_included_checkBox.CheckedChanged += new EventHandler(this.tax_included_checkBox_CheckedChanged);

            // company_comboBox
            this.company_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.company_comboBox.Font = boldFont14;
            this.company_comboBox.FormattingEnabled = true;
            this.company_comboBox.Location = new Point(1040, 408);
            this.company_comboBox.Margin = new Padding(4);
            this.company_comboBox.Name = "company_comboBox";
            this.company_comboBox.Size = new Size(257, 44);
            this.company_comboBox.TabIndex = 136;

            // label11
            this.label11.AutoSize = true;
            this.label11.Font = boldFont14;
            this.label11.Location = new Point(944, 412);
            this.label11.Name = "label11";
            this.label11.Size = new Size(71, 36);
            this.label11.TabIndex = 137;
            this.label11.Text = "公司";

            // label1
            this.label1.AutoSize = true;
            this.label1.Font = boldFont14;
            this.label1.Location = new Point(888, 326);
            this.label1.Name = "label1";
            this.label1.Size = new Size(127, 36);
            this.label1.TabIndex = 123;
            this.label1.Text = "付款方式";

            // payment_method_comboBox
            this.payment_method_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.payment_method_comboBox.Font = boldFont14;
            this.payment_method_comboBox.FormattingEnabled = true;
            this.payment_method_comboBox.Location = new Point(1040, 319);
            this.payment_method_comboBox.Margin = new Padding(4);
            this.payment_method_comboBox.Name = "payment_method_comboBox";
            this.payment_method_comboBox.Size = new Size(257, 44);
            this.payment_method_comboBox.TabIndex = 122;

            // label10
            this.label10.AutoSize = true;
            this.label10.Font = boldFont14;
            this.label10.Location = new Point(334, 239);
            this.label10.Name = "label10";
            this.label10.Size = new Size(127, 36);
            this.label10.TabIndex = 121;
            this.label10.Text = "商品名稱";

            // product_name_comboBox
            this.product_name_comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.product_name_comboBox.Font = boldFont14;
            this.product_name_comboBox.FormattingEnabled = true;
            this.product_name_comboBox.Items.AddRange(new object[] { "日報表", "月報表", "商品統計表", "未開發票明細表" });
            this.product_name_comboBox.Location = new Point(480, 235);
            this.product_name_comboBox.Margin = new Padding(4);
            this.product_name_comboBox.Name = "product_name_comboBox";
            this.product_name_comboBox.Size = new Size(257, 44);
            this.product_name_comboBox.TabIndex = 120;

            // invoice_date_dateTimePicker
            this.invoice_date_dateTimePicker.Font = new Font("微軟正黑體", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.invoice_date_dateTimePicker.Location = new Point(1040, 490);
            this.invoice_date_dateTimePicker.Name = "invoice_date_dateTimePicker";
            this.invoice_date_dateTimePicker.Size = new Size(257, 45);
            this.invoice_date_dateTimePicker.TabIndex = 119;

            // label9
            this.label9.AutoSize = true;
            this.label9.Font = boldFont14;
            this.label9.Location = new Point(888, 499);
            this.label9.Name = "label9";
            this.label9.Size = new Size(127, 36);
            this.label9.TabIndex = 118;
            this.label9.Text = "開票日期";

            // remark_textBox
            this.remark_textBox.Font = boldFont1425;
            this.remark_textBox.Location = new Point(1040, 233);
            this.remark_textBox.Name = "remark_textBox";
            this.remark_textBox.Size = new Size(587, 45);
            this.remark_textBox.TabIndex = 117;

            // remark_label
            this.remark_label.AutoSize = true;
            this.remark_label.Font = boldFont14;
            this.remark_label.Location = new Point(944, 239);
            this.remark_label.Name = "remark_label";
            this.remark_label.Size = new Size(71, 36);
            this.remark_label.TabIndex = 116;
            this.remark_label.Text = "備註";

            // expense_amount_textBox
            this.expense_amount_textBox.Font = boldFont1425;
            this.expense_amount_textBox.Location = new Point(1040, 147);
            this.expense_amount_textBox.Name = "expense_amount_textBox";
            this.expense_amount_textBox.Size = new Size(257, 45);
            this.expense_amount_textBox.TabIndex = 115;

            // label7
            this.label7.AutoSize = true;
            this.label7.Font = boldFont14;
            this.label7.Location = new Point(888, 152);
            this.label7.Name = "label7";
            this.label7.Size = new Size(127, 36);
            this.label7.TabIndex = 114;
            this.label7.Text = "支出金額";

            // purchase_amount_textBox
            this.purchase_amount_textBox.Font = boldFont1425;
            this.purchase_amount_textBox.Location = new Point(1040, 61);
            this.purchase_amount_textBox.Name = "purchase_amount_textBox";
            this.purchase_amount_textBox.Size = new Size(257, 45);
            this.purchase_amount_textBox.TabIndex = 113;

            // label8
            this.label8.AutoSize = true;
            this.label8.Font = boldFont14;
            this.label8.Location = new Point(888, 65);
            this.label8.Name = "label8";
            this.label8.Size = new Size(127, 36);
            this.label8.TabIndex = 112;
            this.label8.Text = "進貨金額";

            // total_amount_textBox
            this.total_amount_textBox.Font = boldFont1425;
            this.total_amount_textBox.Location = new Point(480, 582);
            this.total_amount_textBox.Name = "total_amount_textBox";
            this.total_amount_textBox.ReadOnly = true;
            this.total_amount_textBox.Size = new Size(257, 45);
            this.total_amount_textBox.TabIndex = 111;

            // label5
            this.label5.AutoSize = true;
            this.label5.Font = boldFont14;
            this.label5.Location = new Point(362, 587);
            this.label5.Name = "label5";
            this.label5.Size = new Size(99, 36);
            this.label5.TabIndex = 110;
            this.label5.Text = "總金額";

            // tax_textBox
            this.tax_textBox.Font = boldFont1425;
            this.tax_textBox.Location = new Point(480, 476);
            this.tax_textBox.Name = "tax_textBox";
            this.tax_textBox.Size = new Size(257, 45);
            this.tax_textBox.TabIndex = 109;
            this.tax_textBox.TextChanged += new EventHandler(this.tax_textBox_TextChanged);

            // label6
            this.label6.AutoSize = true;
            this.label6.Font = boldFont14;
            this.label6.Location = new Point(390, 481);
            this.label6.Name = "label6";
            this.label6.Size = new Size(71, 36);
            this.label6.TabIndex = 108;
            this.label6.Text = "稅金";

            // unit_price_textBox
            this.unit_price_textBox.Font = boldFont1425;
            this.unit_price_textBox.Location = new Point(480, 408);
            this.unit_price_textBox.Name = "unit_price_textBox";
            this.unit_price_textBox.Size = new Size(257, 45);
            this.unit_price_textBox.TabIndex = 107;
            this.unit_price_textBox.TextChanged += new EventHandler(this.unit_price_textBox_TextChanged);

            // label2
            this.label2.AutoSize = true;
            this.label2.Font = boldFont14;
            this.label2.Location = new Point(390, 413);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 36);
            this.label2.TabIndex = 106;
            this.label2.Text = "單價";

            // quantity_textBox
            this.quantity_textBox.Font = boldFont1425;
            this.quantity_textBox.Location = new Point(480, 321);
            this.quantity_textBox.Name = "quantity_textBox";
            this.quantity_textBox.Size = new Size(257, 45);
            this.quantity_textBox.TabIndex = 105;
            this.quantity_textBox.TextChanged += new EventHandler(this.quantity_textBox_TextChanged);

            // label4
            this.label4.AutoSize = true;
            this.label4.Font = boldFont14;
            this.label4.Location = new Point(390, 326);
            this.label4.Name = "label4";
            this.label4.Size = new Size(71, 36);
            this.label4.TabIndex = 104;
            this.label4.Text = "數量";

            // supplier_name_comboBox
            this.supplier_name_comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.supplier_name_comboBox.Font = boldFont14;
            this.supplier_name_comboBox.FormattingEnabled = true;
            this.supplier_name_comboBox.Location = new Point(480, 148);
            this.supplier_name_comboBox.Name = "supplier_name_comboBox";
            this.supplier_name_comboBox.Size = new Size(257, 44);
            this.supplier_name_comboBox.TabIndex = 101;

            // lblSupplierName
            this.lblSupplierName.AutoSize = true;
            this.lblSupplierName.Font = boldFont14;
            this.lblSupplierName.Location = new Point(334, 152);
            this.lblSupplierName.Name = "lblSupplierName";
            this.lblSupplierName.Size = new Size(127, 36);
            this.lblSupplierName.TabIndex = 100;
            this.lblSupplierName.Text = "廠商名稱";

            // purchase_date_dateTimePicker
            this.purchase_date_dateTimePicker.Font = new Font("微軟正黑體", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.purchase_date_dateTimePicker.Location = new Point(480, 61);
            this.purchase_date_dateTimePicker.Name = "purchase_date_dateTimePicker";
            this.purchase_date_dateTimePicker.Size = new Size(247, 45);
            this.purchase_date_dateTimePicker.TabIndex = 99;

            // label3
            this.label3.AutoSize = true;
            this.label3.Font = boldFont14;
            this.label3.Location = new Point(334, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(127, 36);
            this.label3.TabIndex = 98;
            this.label3.Text = "進貨日期";

            // all_data_tabpage
            this.all_data_tabpage.Controls.Add(this.all_data_dataGridView);
            this.all_data_tabpage.Location = new Point(4, 45);
            this.all_data_tabpage.Name = "all_data_tabpage";
            this.all_data_tabpage.Padding = new Padding(3);
            this.all_data_tabpage.Size = new Size(1657, 959);
            this.all_data_tabpage.TabIndex = 1;
            this.all_data_tabpage.Text = "全部資料頁面";
            this.all_data_tabpage.UseVisualStyleBackColor = true;

            // all_data_dataGridView
            this.all_data_dataGridView.AllowUserToAddRows = false;
            this.all_data_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.all_data_dataGridView.Location = new Point(0, 0);
            this.all_data_dataGridView.Name = "all_data_dataGridView";
            this.all_data_dataGridView.RowHeadersWidth = 62;
            this.all_data_dataGridView.RowTemplate.Height = 31;
            this.all_data_dataGridView.Size = new Size(1657, 956);
            this.all_data_dataGridView.TabIndex = 0;

            // PurchaseRecordForm
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(192, 255, 255);
            this.ClientSize = new Size(1700, 1089);
            this.Controls.Add(this.data_tabControl);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PurchaseRecordForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "進貨記錄表";
            this.data_tabControl.ResumeLayout(false);
            this.single_data_tabpage.ResumeLayout(false);
            this.single_data_tabpage.PerformLayout();
            this.all_data_tabpage.ResumeLayout(false);
            ((ISupportInitialize)(this.all_data_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
