/*
 * Shows one order's detail lines in an editable grid and records the driver's delivery when the
 * dialog is confirmed. LoadDetailRows reads the lines, caches each product's is_join_tex flag and
 * fills tax and subtotal through OrderOKOrderLineCalculator before binding the table to the grid.
 * The grid and the save step work on the same rows of _detailTable, so edited quantities are what
 * get written. On confirm the inputs are checked, every line is written back to `order`, and the
 * summed quantity is written to `driver_order`. The result properties are set only then. The
 * caller reads DialogResult to tell OK, Ignore ("未送達") and Cancel apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// 銷單時確認：回桶數、實收金額、訂單明細數量、司機已送達；寫入 driver_order 與 order。
    /// 可於此修改 order 明細「數量」，稅額／小計依 <see cref="OrderOKOrderLineCalculator"/> 自動重算。
    /// </summary>
    public class OrderOKDriverOrderInputForm : Form
    {
        /// <summary>
        /// A null id becomes an empty string, so every query built from it still has a plain
        /// literal.
        /// </summary>
        private readonly string _orderId;
        private readonly MySqlHelper _db = new MySqlHelper();
        /// <summary>
        /// Maps product_id to its is_join_tex flag so each product is read from `product` at most
        /// once per load. RecalculateLine fills it when a product is missing.
        /// </summary>
        private readonly Dictionary<string, bool> _joinTexCache = new Dictionary<string, bool>();
        /// <summary>
        /// Stays null until LoadDetailRows runs and is never null after that.
        /// </summary>
        private DataTable _detailTable;

        public OrderOKDriverOrderInputForm(
            string orderId,
            string recyeleQuantity,
            string payMoney,
            bool driverDelivered)
        {
            _orderId = orderId ?? "";

            InitializeComponent();

            label_order_id_value.Text = orderId;
            textBox_recyele.Text = recyeleQuantity ?? "0";
            textBox_pay_money.Text = payMoney ?? "0";
            checkBox_delivered.Checked = driverDelivered;

            dataGridView_details.AutoGenerateColumns = true;
            dataGridView_details.AllowUserToAddRows = false;
            dataGridView_details.AllowUserToDeleteRows = false;
            dataGridView_details.RowHeadersVisible = false;
            dataGridView_details.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_details.MultiSelect = false;
            dataGridView_details.ReadOnly = false;
            // These handlers are attached before LoadDetailRows sets DataSource, so
            // DataBindingComplete runs for the first binding and applies headers and read-only
            // flags.
            dataGridView_details.CellEndEdit += DataGridView_details_CellEndEdit;
            dataGridView_details.DataBindingComplete += DataGridView_details_DataBindingComplete;

            LoadDetailRows();
        }

        /// <summary>對話框關閉為 OK 後之回桶數（trim）。</summary>
        public string RecyeleQuantityText { get; private set; }

        /// <summary>對話框關閉為 OK 後之實收金額（trim）。</summary>
        public string PayMoneyText { get; private set; }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a single-quoted SQL
        /// literal. Null gives an empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void LoadDetailRows()
        {
            // The cache is cleared so a reload reads is_join_tex again.
            _joinTexCache.Clear();
            // Lines with product_id '000' or '0000' are left out. Casting to UNSIGNED sorts
            // numerically, so index "10" comes after "2" and not before it.
            string q = "SELECT product_index, product_id, product_name, product_price, product_quantity, collect_money, give_nofree, give_free, customer_bill_form, tex, subtotal " +
                       "FROM `order` WHERE order_id = '" + SqlEscape(_orderId) + "' " +
                       "AND product_id <> '000' AND product_id <> '0000' ORDER BY CAST(product_index AS UNSIGNED)";
            _detailTable = _db.ReadData(q);
            // If the read returns nothing, an empty table is used, so later loops simply do
            // nothing.
            if (_detailTable == null) _detailTable = new DataTable();

            foreach (DataRow row in _detailTable.Rows)
            {
                string pid = row["product_id"].ToString();
                if (!_joinTexCache.ContainsKey(pid))
                    _joinTexCache[pid] = ReadIsJoinTex(pid);
                // Tax and subtotal are computed here, before binding, so the grid first shows
                // values from this calculator and not the stored ones.
                RecalculateLine(row);
            }

            dataGridView_details.DataSource = _detailTable;
        }

        /// <summary>
        /// A product with no row in `product` counts as not joining tax (false).
        /// </summary>
        private bool ReadIsJoinTex(string productId)
        {
            string q = "SELECT is_join_tex FROM product WHERE product_id = '" + SqlEscape(productId) + "' LIMIT 1";
            DataTable dt = _db.ReadData(q);
            if (dt == null || dt.Rows.Count == 0) return false;
            return Convert.ToBoolean(dt.Rows[0][0]);
        }

        /// <summary>
        /// Recomputes one line's tax and subtotal in place. Price or quantity text that does not
        /// parse counts as 0, so a line with quantity "abc" gets the results for quantity 0.
        /// </summary>
        private void RecalculateLine(DataRow row)
        {
            string pid = row["product_id"].ToString();
            if (!_joinTexCache.TryGetValue(pid, out bool join))
            {
                join = ReadIsJoinTex(pid);
                _joinTexCache[pid] = join;
            }

            if (!double.TryParse(row["product_price"].ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out double price))
                price = 0;
            if (!int.TryParse(row["product_quantity"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int qty))
                qty = 0;

            // Row cells hold DBNull and not null, so an empty cell gives an empty string here and
            // not the fallback text.
            string cbf = row["customer_bill_form"]?.ToString() ?? "";
            string gf = row["give_free"]?.ToString() ?? "False";
            string gn = row["give_nofree"]?.ToString() ?? "False";

            // The calculator receives the raw text flags and returns whole-number tax and
            // subtotal, which overwrite the row's cells.
            OrderOKOrderLineCalculator.ComputeTexSubtotal(pid, price, qty, cbf, gf, gn, join, out int tex, out int sub);
            row["tex"] = tex;
            row["subtotal"] = sub;
        }

        private void RecalculateAllLines()
        {
            if (_detailTable == null) return;
            foreach (DataRow row in _detailTable.Rows)
                RecalculateLine(row);
        }

        private void DataGridView_details_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding an empty schema produces no columns, so there is nothing to set up.
            if (dataGridView_details.Columns.Count == 0) return;

            foreach (DataGridViewColumn col in dataGridView_details.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                string dp = col.DataPropertyName ?? "";
                // Only the quantity column stays editable. Tax and subtotal change only through
                // recalculation.
                col.ReadOnly = (dp != "product_quantity");
            }

            SetHeaderByProperty("product_index", "項次");
            SetHeaderByProperty("product_id", "商品編號");
            SetHeaderByProperty("product_name", "品名");
            SetHeaderByProperty("product_price", "單價");
            SetHeaderByProperty("product_quantity", "數量");
            SetHeaderByProperty("tex", "稅額");
            SetHeaderByProperty("subtotal", "小計");

            // These columns are hidden in the grid but stay in the table, where RecalculateLine
            // and SumDriverOrderQuantity still read them.
            foreach (string hide in new[] { "collect_money", "give_nofree", "give_free", "customer_bill_form" })
                SetColumnVisibleByProperty(hide, false);
        }

        /// <summary>
        /// Only the first column whose DataPropertyName matches is changed. If none matches,
        /// nothing happens.
        /// </summary>
        private void SetHeaderByProperty(string dataPropertyName, string headerText)
        {
            foreach (DataGridViewColumn col in dataGridView_details.Columns)
            {
                if (col.DataPropertyName == dataPropertyName)
                {
                    col.HeaderText = headerText;
                    return;
                }
            }
        }

        private void SetColumnVisibleByProperty(string dataPropertyName, bool visible)
        {
            foreach (DataGridViewColumn col in dataGridView_details.Columns)
            {
                if (col.DataPropertyName == dataPropertyName)
                {
                    col.Visible = visible;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs after a cell edit is committed. Only quantity edits matter here: text that is not
        /// an integer is rolled back with CancelEdit, and a valid integer recalculates that line at
        /// once.
        /// </summary>
        private void DataGridView_details_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _detailTable == null) return;
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dataGridView_details.Columns.Count) return;
            string dp = dataGridView_details.Columns[e.ColumnIndex].DataPropertyName;
            if (dp != "product_quantity") return;

            DataGridViewRow gridRow = dataGridView_details.Rows[e.RowIndex];
            // The row is found through its DataRowView and not by index, so the edit reaches the
            // right DataRow even if the grid order differs from the table order.
            if (!(gridRow.DataBoundItem is DataRowView drv)) return;

            if (!int.TryParse(drv.Row["product_quantity"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
            {
                MessageBox.Show("數量請輸入整數。", "銷單 — 訂單明細", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                drv.CancelEdit();
                return;
            }

            RecalculateLine(drv.Row);
        }

        /// <summary>
        /// Adds up the quantities that count toward the driver's load. A line counts only if
        /// product_id parses as an integer from 1 to 200, it is not the pair collect_money "預收"
        /// with give_nofree "False", and its quantity parses. Example: ids "001"×3, "150"×2 and
        /// "250"×5 give 5, because "250" is out of range.
        /// </summary>
        private int SumDriverOrderQuantity()
        {
            if (_detailTable == null) return 0;
            int sum = 0;
            foreach (DataRow row in _detailTable.Rows)
            {
                if (!int.TryParse(row["product_id"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int pid))
                    continue;
                if (pid < 1 || pid > 200)
                    continue;

                string cm = row["collect_money"].ToString();
                string gn = row["give_nofree"].ToString();
                // Prepaid lines whose give_nofree flag is "False" are left out of the load count.
                if (cm == "預收" && gn == "False")
                    continue;

                if (!int.TryParse(row["product_quantity"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int qty))
                    continue;
                sum += qty;
            }

            return sum;
        }

        /// <summary>寫入明細與司機單送桶數；成功為 true。</summary>
        private bool PersistDetailAndDriverQuantity()
        {
            // Writes the lines one at a time, keyed by order_id and product_index. It stops at the
            // first update that fails, and lines written before that one are not undone here.
            foreach (DataRow row in _detailTable.Rows)
            {
                string idx = row["product_index"].ToString();
                string qty = row["product_quantity"].ToString();
                string tex = row["tex"].ToString();
                string sub = row["subtotal"].ToString();
                string uq = "UPDATE `order` SET product_quantity = '" + SqlEscape(qty) + "', tex = '" + SqlEscape(tex) +
                            "', subtotal = '" + SqlEscape(sub) + "' WHERE order_id = '" + SqlEscape(_orderId) +
                            "' AND product_index = '" + SqlEscape(idx) + "'";
                // A ReviseData result of "-1" is treated as failure.
                if (_db.ReviseData(uq) == "-1")
                {
                    MessageBox.Show("更新訂單明細失敗（order 表）。", "銷單", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The driver quantity is worked out from the quantities just saved, so `driver_order`
            // matches the lines written above.
            int driverQtyTotal = SumDriverOrderQuantity();
            string qtyDriver = "UPDATE `driver_order` SET " +
                               $"order_quantity = '{driverQtyTotal}' " +
                               "WHERE order_id = '" + SqlEscape(_orderId) + "'";
            if (_db.ReviseData(qtyDriver) == "-1")
            {
                MessageBox.Show("更新司機單送桶數失敗（driver_order）。", "銷單", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The checks run in this order: delivered box, return-bucket count, amount paid, then line
        /// quantities. The first failure shows a message and leaves the dialog open with nothing
        /// saved.
        /// </summary>
        private void confirm_btn_Click(object sender, EventArgs e)
        {
            if (!checkBox_delivered.Checked)
            {
                MessageBox.Show("銷單須為「司機已送達」。若司機實際未送達，請按「未送達」按鈕（不會更新司機單，並還原派車）。", "銷單 — 司機單",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only parseability is checked here. The text itself is trimmed and returned through
            // RecyeleQuantityText.
            if (!int.TryParse(textBox_recyele.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
            {
                MessageBox.Show("回桶數請輸入整數。", "銷單 — 司機單", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_recyele.Focus();
                return;
            }

            string payTrim = textBox_pay_money.Text.Trim();
            // InvariantCulture with NumberStyles.Number accepts a "." decimal point and ","
            // thousands separators, so "1,200.5" is accepted.
            if (!decimal.TryParse(payTrim, NumberStyles.Number, CultureInfo.InvariantCulture, out _))
            {
                MessageBox.Show("實收金額格式不正確。", "銷單 — 司機單", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_pay_money.Focus();
                return;
            }

            // All lines are recalculated before saving, so tax and subtotal match the final
            // quantities even for rows that were not edited.
            RecalculateAllLines();
            // With no detail lines, nothing is written to either table, and the dialog still
            // closes with OK.
            if (_detailTable != null && _detailTable.Rows.Count > 0)
            {
                foreach (DataRow row in _detailTable.Rows)
                {
                    if (!int.TryParse(row["product_quantity"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
                    {
                        MessageBox.Show("明細「數量」請皆為整數。", "銷單 — 訂單明細", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (!PersistDetailAndDriverQuantity()) return;
            }

            // The result properties are set only on this success path. After Ignore or Cancel they
            // stay null.
            RecyeleQuantityText = textBox_recyele.Text.Trim();
            PayMoneyText = payTrim;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void not_delivered_btn_Click(object sender, EventArgs e)
        {
            // Closes without writing anything. Ignore tells the caller the driver did not deliver.
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Fills the whole group box surface with the form's background color each time it paints.
        /// Child controls are separate windows and still draw over it.
        /// </summary>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView_details;
        private System.Windows.Forms.Label label_order_id;
        private System.Windows.Forms.Label label_order_id_value;
        private System.Windows.Forms.Label label_recyele;
        private System.Windows.Forms.TextBox textBox_recyele;
        private System.Windows.Forms.Label label_pay;
        private System.Windows.Forms.TextBox textBox_pay_money;
        private System.Windows.Forms.CheckBox checkBox_delivered;
        private System.Windows.Forms.Label label_hint;
        private System.Windows.Forms.Button confirm_btn;
        private System.Windows.Forms.Button not_delivered_btn;
        private System.Windows.Forms.Button cancel_btn;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components, if any, before disposing the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton makes Enter trigger confirm. CancelButton, together with
        /// the button's own DialogResult, makes Esc close the form as Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView_details = new System.Windows.Forms.DataGridView();
            this.label_hint = new System.Windows.Forms.Label();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.not_delivered_btn = new System.Windows.Forms.Button();
            this.confirm_btn = new System.Windows.Forms.Button();
            this.checkBox_delivered = new System.Windows.Forms.CheckBox();
            this.textBox_pay_money = new System.Windows.Forms.TextBox();
            this.label_pay = new System.Windows.Forms.Label();
            this.textBox_recyele = new System.Windows.Forms.TextBox();
            this.label_recyele = new System.Windows.Forms.Label();
            this.label_order_id_value = new System.Windows.Forms.Label();
            this.label_order_id = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_details)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridView_details);
            this.groupBox1.Controls.Add(this.label_hint);
            this.groupBox1.Controls.Add(this.cancel_btn);
            this.groupBox1.Controls.Add(this.not_delivered_btn);
            this.groupBox1.Controls.Add(this.confirm_btn);
            this.groupBox1.Controls.Add(this.checkBox_delivered);
            this.groupBox1.Controls.Add(this.textBox_pay_money);
            this.groupBox1.Controls.Add(this.label_pay);
            this.groupBox1.Controls.Add(this.textBox_recyele);
            this.groupBox1.Controls.Add(this.label_recyele);
            this.groupBox1.Controls.Add(this.label_order_id_value);
            this.groupBox1.Controls.Add(this.label_order_id);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 587);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // dataGridView_details
            // 
            this.dataGridView_details.AllowUserToResizeRows = false;
            this.dataGridView_details.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_details.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_details.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_details.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView_details.Location = new System.Drawing.Point(24, 60);
            this.dataGridView_details.Name = "dataGridView_details";
            this.dataGridView_details.RowHeadersWidth = 62;
            this.dataGridView_details.RowTemplate.Height = 32;
            this.dataGridView_details.Size = new System.Drawing.Size(712, 220);
            this.dataGridView_details.TabIndex = 11;
            // 
            // label_hint
            // 
            this.label_hint.Font = new System.Drawing.Font("微軟正黑體", 9.5F);
            this.label_hint.Location = new System.Drawing.Point(24, 424);
            this.label_hint.Name = "label_hint";
            this.label_hint.Size = new System.Drawing.Size(712, 80);
            this.label_hint.TabIndex = 7;
            this.label_hint.Text = "可修改明細「數量」，稅額與小計會自動重算並寫入 order 表；司機單送桶數會一併更新。\r\n「確認」：寫入明細與司機單（回桶、實收、已送達）後繼續銷單。\r\n「未送達」：不更新任何資料，還原派車（與確認互斥）。\r\n「取消」：不進行任何動作。";
            // 
            // cancel_btn
            // 
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Bold);
            this.cancel_btn.Location = new System.Drawing.Point(352, 512);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(140, 48);
            this.cancel_btn.TabIndex = 10;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // not_delivered_btn
            // 
            this.not_delivered_btn.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Bold);
            this.not_delivered_btn.Location = new System.Drawing.Point(190, 512);
            this.not_delivered_btn.Name = "not_delivered_btn";
            this.not_delivered_btn.Size = new System.Drawing.Size(140, 48);
            this.not_delivered_btn.TabIndex = 9;
            this.not_delivered_btn.Text = "未送達";
            this.not_delivered_btn.UseVisualStyleBackColor = true;
            this.not_delivered_btn.Click += new System.EventHandler(this.not_delivered_btn_Click);
            // 
            // confirm_btn
            // 
            this.confirm_btn.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Bold);
            this.confirm_btn.Location = new System.Drawing.Point(28, 512);
            this.confirm_btn.Name = "confirm_btn";
            this.confirm_btn.Size = new System.Drawing.Size(140, 48);
            this.confirm_btn.TabIndex = 8;
            this.confirm_btn.Text = "確認";
            this.confirm_btn.UseVisualStyleBackColor = true;
            this.confirm_btn.Click += new System.EventHandler(this.confirm_btn_Click);
            // 
            // checkBox_delivered
            // 
            this.checkBox_delivered.AutoSize = true;
            this.checkBox_delivered.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.checkBox_delivered.Location = new System.Drawing.Point(180, 388);
            this.checkBox_delivered.Name = "checkBox_delivered";
            this.checkBox_delivered.Size = new System.Drawing.Size(412, 32);
            this.checkBox_delivered.TabIndex = 6;
            this.checkBox_delivered.Text = "司機已送達（須勾選才能按「確認」）";
            this.checkBox_delivered.UseVisualStyleBackColor = true;
            // 
            // textBox_pay_money
            // 
            this.textBox_pay_money.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.textBox_pay_money.Location = new System.Drawing.Point(180, 341);
            this.textBox_pay_money.Name = "textBox_pay_money";
            this.textBox_pay_money.Size = new System.Drawing.Size(300, 37);
            this.textBox_pay_money.TabIndex = 5;
            // 
            // label_pay
            // 
            this.label_pay.AutoSize = true;
            this.label_pay.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Bold);
            this.label_pay.Location = new System.Drawing.Point(24, 344);
            this.label_pay.Name = "label_pay";
            this.label_pay.Size = new System.Drawing.Size(100, 28);
            this.label_pay.TabIndex = 4;
            this.label_pay.Text = "實收金額";
            // 
            // textBox_recyele
            // 
            this.textBox_recyele.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.textBox_recyele.Location = new System.Drawing.Point(180, 293);
            this.textBox_recyele.Name = "textBox_recyele";
            this.textBox_recyele.Size = new System.Drawing.Size(300, 37);
            this.textBox_recyele.TabIndex = 3;
            // 
            // label_recyele
            // 
            this.label_recyele.AutoSize = true;
            this.label_recyele.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Bold);
            this.label_recyele.Location = new System.Drawing.Point(24, 296);
            this.label_recyele.Name = "label_recyele";
            this.label_recyele.Size = new System.Drawing.Size(78, 28);
            this.label_recyele.TabIndex = 2;
            this.label_recyele.Text = "回桶數";
            // 
            // label_order_id_value
            // 
            this.label_order_id_value.AutoSize = true;
            this.label_order_id_value.Font = new System.Drawing.Font("微軟正黑體", 11F);
            this.label_order_id_value.Location = new System.Drawing.Point(140, 28);
            this.label_order_id_value.Name = "label_order_id_value";
            this.label_order_id_value.Size = new System.Drawing.Size(0, 28);
            this.label_order_id_value.TabIndex = 1;
            // 
            // label_order_id
            // 
            this.label_order_id.AutoSize = true;
            this.label_order_id.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Bold);
            this.label_order_id.Location = new System.Drawing.Point(24, 28);
            this.label_order_id.Name = "label_order_id";
            this.label_order_id.Size = new System.Drawing.Size(100, 28);
            this.label_order_id.TabIndex = 0;
            this.label_order_id.Text = "訂單編號";
            // 
            // OrderOKDriverOrderInputForm
            // 
            this.AcceptButton = this.confirm_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(788, 644);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderOKDriverOrderInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "銷單 — 確認司機單與明細";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_details)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
