namespace valnelin
{
    partial class ExpenseRecordForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl data_tabControl;
        private System.Windows.Forms.TabPage single_data_tabpage;
        private System.Windows.Forms.TabPage all_data_tabpage;
        private System.Windows.Forms.Button new_btn;
        private System.Windows.Forms.Button revise_btn;
        private System.Windows.Forms.Button remove_btn;
        private System.Windows.Forms.Button save_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Button close_btn;
        private System.Windows.Forms.Button first_data_btn;
        private System.Windows.Forms.Button up_data_btn;
        private System.Windows.Forms.Button down_data_btn;
        private System.Windows.Forms.Button last_data_btn;
        private System.Windows.Forms.DateTimePicker expense_date_dateTimePicker;
        private System.Windows.Forms.TextBox summary_textBox;
        private System.Windows.Forms.TextBox unit_price_textBox;
        private System.Windows.Forms.TextBox quantity_textBox;
        private System.Windows.Forms.TextBox tax_textBox;
        private System.Windows.Forms.TextBox amount_textBox;
        private System.Windows.Forms.ComboBox payment_method_comboBox;
        private System.Windows.Forms.TextBox payee_textBox;
        private System.Windows.Forms.TextBox invoice_number_textBox;
        private System.Windows.Forms.ComboBox category_comboBox;
        private System.Windows.Forms.TextBox remark_textBox;
        private System.Windows.Forms.CheckBox accounting_review_checkBox;
        private System.Windows.Forms.CheckBox tax_included_checkBox;
        private System.Windows.Forms.DataGridView all_data_dataGridView;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label search_label;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_unit_price;
        private System.Windows.Forms.Label label_quantity;
        private System.Windows.Forms.Label label_tax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpenseRecordForm));
            this.data_tabControl = new System.Windows.Forms.TabControl();
            this.single_data_tabpage = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.new_btn = new System.Windows.Forms.Button();
            this.revise_btn = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.remove_btn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.save_btn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.close_btn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label_unit_price = new System.Windows.Forms.Label();
            this.label_quantity = new System.Windows.Forms.Label();
            this.label_tax = new System.Windows.Forms.Label();
            this.first_data_btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.up_data_btn = new System.Windows.Forms.Button();
            this.down_data_btn = new System.Windows.Forms.Button();
            this.search_label = new System.Windows.Forms.Label();
            this.last_data_btn = new System.Windows.Forms.Button();
            this.expense_date_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.summary_textBox = new System.Windows.Forms.TextBox();
            this.unit_price_textBox = new System.Windows.Forms.TextBox();
            this.quantity_textBox = new System.Windows.Forms.TextBox();
            this.tax_textBox = new System.Windows.Forms.TextBox();
            this.amount_textBox = new System.Windows.Forms.TextBox();
            this.payment_method_comboBox = new System.Windows.Forms.ComboBox();
            this.payee_textBox = new System.Windows.Forms.TextBox();
            this.invoice_number_textBox = new System.Windows.Forms.TextBox();
            this.category_comboBox = new System.Windows.Forms.ComboBox();
            this.remark_textBox = new System.Windows.Forms.TextBox();
            this.accounting_review_checkBox = new System.Windows.Forms.CheckBox();
            this.tax_included_checkBox = new System.Windows.Forms.CheckBox();
            this.all_data_tabpage = new System.Windows.Forms.TabPage();
            this.all_data_dataGridView = new System.Windows.Forms.DataGridView();
            this.data_tabControl.SuspendLayout();
            this.single_data_tabpage.SuspendLayout();
            this.all_data_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.all_data_dataGridView)).BeginInit();
            this.SuspendLayout();
            
            this.data_tabControl.Controls.Add(this.single_data_tabpage);
            this.data_tabControl.Controls.Add(this.all_data_tabpage);
            this.data_tabControl.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.data_tabControl.Location = new System.Drawing.Point(12, 12);
            this.data_tabControl.Name = "data_tabControl";
            this.data_tabControl.SelectedIndex = 0;
            this.data_tabControl.Size = new System.Drawing.Size(1169, 734);
            this.data_tabControl.TabIndex = 0;
            this.data_tabControl.SelectedIndexChanged += new System.EventHandler(this.data_tabControl_SelectedIndexChanged);
            
            this.single_data_tabpage.BackColor = System.Drawing.Color.Gainsboro;
            this.single_data_tabpage.Controls.Add(this.label8);
            this.single_data_tabpage.Controls.Add(this.new_btn);
            this.single_data_tabpage.Controls.Add(this.revise_btn);
            this.single_data_tabpage.Controls.Add(this.label7);
            this.single_data_tabpage.Controls.Add(this.remove_btn);
            this.single_data_tabpage.Controls.Add(this.label6);
            this.single_data_tabpage.Controls.Add(this.save_btn);
            this.single_data_tabpage.Controls.Add(this.label5);
            this.single_data_tabpage.Controls.Add(this.cancel_btn);
            this.single_data_tabpage.Controls.Add(this.label4);
            this.single_data_tabpage.Controls.Add(this.close_btn);
            this.single_data_tabpage.Controls.Add(this.label3);
            this.single_data_tabpage.Controls.Add(this.label_unit_price);
            this.single_data_tabpage.Controls.Add(this.label_quantity);
            this.single_data_tabpage.Controls.Add(this.label_tax);
            this.single_data_tabpage.Controls.Add(this.first_data_btn);
            this.single_data_tabpage.Controls.Add(this.label2);
            this.single_data_tabpage.Controls.Add(this.up_data_btn);
            this.single_data_tabpage.Controls.Add(this.down_data_btn);
            this.single_data_tabpage.Controls.Add(this.search_label);
            this.single_data_tabpage.Controls.Add(this.last_data_btn);
            this.single_data_tabpage.Controls.Add(this.expense_date_dateTimePicker);
            this.single_data_tabpage.Controls.Add(this.summary_textBox);
            this.single_data_tabpage.Controls.Add(this.unit_price_textBox);
            this.single_data_tabpage.Controls.Add(this.quantity_textBox);
            this.single_data_tabpage.Controls.Add(this.tax_textBox);
            this.single_data_tabpage.Controls.Add(this.amount_textBox);
            this.single_data_tabpage.Controls.Add(this.payment_method_comboBox);
            this.single_data_tabpage.Controls.Add(this.payee_textBox);
            this.single_data_tabpage.Controls.Add(this.invoice_number_textBox);
            this.single_data_tabpage.Controls.Add(this.category_comboBox);
            this.single_data_tabpage.Controls.Add(this.remark_textBox);
            this.single_data_tabpage.Controls.Add(this.accounting_review_checkBox);
            this.single_data_tabpage.Controls.Add(this.tax_included_checkBox);
            this.single_data_tabpage.Location = new System.Drawing.Point(4, 45);
            this.single_data_tabpage.Name = "single_data_tabpage";
            this.single_data_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.single_data_tabpage.Size = new System.Drawing.Size(1161, 685);
            this.single_data_tabpage.TabIndex = 0;
            this.single_data_tabpage.Text = "單筆資料";
            
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label8.Location = new System.Drawing.Point(111, 478);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 36);
            this.label8.TabIndex = 143;
            this.label8.Text = "備註";
            
            this.new_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.new_btn.Location = new System.Drawing.Point(980, 31);
            this.new_btn.Name = "new_btn";
            this.new_btn.Size = new System.Drawing.Size(144, 50);
            this.new_btn.TabIndex = 1;
            this.new_btn.Text = "新增";
            this.new_btn.UseVisualStyleBackColor = true;
            this.new_btn.Click += new System.EventHandler(this.new_btn_Click);
            
            this.revise_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.revise_btn.Location = new System.Drawing.Point(980, 91);
            this.revise_btn.Name = "revise_btn";
            this.revise_btn.Size = new System.Drawing.Size(144, 50);
            this.revise_btn.TabIndex = 2;
            this.revise_btn.Text = "修改";
            this.revise_btn.UseVisualStyleBackColor = true;
            this.revise_btn.Click += new System.EventHandler(this.revise_btn_Click);
            
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.Location = new System.Drawing.Point(55, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 36);
            this.label7.TabIndex = 142;
            this.label7.Text = "支出分類";
            
            this.remove_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.remove_btn.Location = new System.Drawing.Point(980, 151);
            this.remove_btn.Name = "remove_btn";
            this.remove_btn.Size = new System.Drawing.Size(144, 50);
            this.remove_btn.TabIndex = 3;
            this.remove_btn.Text = "刪除";
            this.remove_btn.UseVisualStyleBackColor = true;
            this.remove_btn.Click += new System.EventHandler(this.remove_btn_Click);
            
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label6.Location = new System.Drawing.Point(55, 366);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 36);
            this.label6.TabIndex = 141;
            this.label6.Text = "發票號碼";
            
            this.save_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.save_btn.Location = new System.Drawing.Point(980, 211);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new System.Drawing.Size(144, 50);
            this.save_btn.TabIndex = 4;
            this.save_btn.Text = "儲存";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
            
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.Location = new System.Drawing.Point(55, 310);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 36);
            this.label5.TabIndex = 140;
            this.label5.Text = "廠商";
            
            this.cancel_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.cancel_btn.Location = new System.Drawing.Point(980, 271);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(144, 50);
            this.cancel_btn.TabIndex = 5;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(55, 422);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 36);
            this.label4.TabIndex = 139;
            this.label4.Text = "支付方式";
            
            this.close_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.close_btn.Location = new System.Drawing.Point(980, 331);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(144, 50);
            this.close_btn.TabIndex = 6;
            this.close_btn.Text = "離開";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(475, 254);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 36);
            this.label3.TabIndex = 138;
            this.label3.Text = "金額";
            
            this.label_unit_price.AutoSize = true;
            this.label_unit_price.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_unit_price.Location = new System.Drawing.Point(55, 198);
            this.label_unit_price.Name = "label_unit_price";
            this.label_unit_price.Size = new System.Drawing.Size(71, 36);
            this.label_unit_price.TabIndex = 144;
            this.label_unit_price.Text = "單價";
            
            this.label_quantity.AutoSize = true;
            this.label_quantity.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_quantity.Location = new System.Drawing.Point(475, 198);
            this.label_quantity.Name = "label_quantity";
            this.label_quantity.Size = new System.Drawing.Size(71, 36);
            this.label_quantity.TabIndex = 145;
            this.label_quantity.Text = "數量";
            
            this.label_tax.AutoSize = true;
            this.label_tax.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_tax.Location = new System.Drawing.Point(55, 254);
            this.label_tax.Name = "label_tax";
            this.label_tax.Size = new System.Drawing.Size(71, 36);
            this.label_tax.TabIndex = 146;
            this.label_tax.Text = "稅金";
            
            this.first_data_btn.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.first_data_btn.Location = new System.Drawing.Point(980, 462);
            this.first_data_btn.Name = "first_data_btn";
            this.first_data_btn.Size = new System.Drawing.Size(144, 40);
            this.first_data_btn.TabIndex = 7;
            this.first_data_btn.Text = "第一筆";
            this.first_data_btn.UseVisualStyleBackColor = true;
            this.first_data_btn.Click += new System.EventHandler(this.first_data_btn_Click);
            
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(55, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 36);
            this.label2.TabIndex = 137;
            this.label2.Text = "支出細項";
            
            this.up_data_btn.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.up_data_btn.Location = new System.Drawing.Point(980, 512);
            this.up_data_btn.Name = "up_data_btn";
            this.up_data_btn.Size = new System.Drawing.Size(144, 40);
            this.up_data_btn.TabIndex = 8;
            this.up_data_btn.Text = "上一筆";
            this.up_data_btn.UseVisualStyleBackColor = true;
            this.up_data_btn.Click += new System.EventHandler(this.up_data_btn_Click);
            
            this.down_data_btn.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.down_data_btn.Location = new System.Drawing.Point(980, 562);
            this.down_data_btn.Name = "down_data_btn";
            this.down_data_btn.Size = new System.Drawing.Size(144, 40);
            this.down_data_btn.TabIndex = 9;
            this.down_data_btn.Text = "下一筆";
            this.down_data_btn.UseVisualStyleBackColor = true;
            this.down_data_btn.Click += new System.EventHandler(this.down_data_btn_Click);
            
            this.search_label.AutoSize = true;
            this.search_label.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.search_label.Location = new System.Drawing.Point(111, 31);
            this.search_label.Name = "search_label";
            this.search_label.Size = new System.Drawing.Size(71, 36);
            this.search_label.TabIndex = 135;
            this.search_label.Text = "日期";
            
            this.last_data_btn.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.last_data_btn.Location = new System.Drawing.Point(980, 612);
            this.last_data_btn.Name = "last_data_btn";
            this.last_data_btn.Size = new System.Drawing.Size(144, 40);
            this.last_data_btn.TabIndex = 10;
            this.last_data_btn.Text = "最後一筆";
            this.last_data_btn.UseVisualStyleBackColor = true;
            this.last_data_btn.Click += new System.EventHandler(this.last_data_btn_Click);
            
            this.expense_date_dateTimePicker.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.expense_date_dateTimePicker.Location = new System.Drawing.Point(193, 27);
            this.expense_date_dateTimePicker.Name = "expense_date_dateTimePicker";
            this.expense_date_dateTimePicker.Size = new System.Drawing.Size(250, 45);
            this.expense_date_dateTimePicker.TabIndex = 0;
            
            this.summary_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.summary_textBox.Location = new System.Drawing.Point(193, 137);
            this.summary_textBox.Name = "summary_textBox";
            this.summary_textBox.Size = new System.Drawing.Size(500, 45);
            this.summary_textBox.TabIndex = 2;
            
            this.unit_price_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.unit_price_textBox.Location = new System.Drawing.Point(193, 193);
            this.unit_price_textBox.Name = "unit_price_textBox";
            this.unit_price_textBox.Size = new System.Drawing.Size(250, 45);
            this.unit_price_textBox.TabIndex = 3;
            this.unit_price_textBox.TextChanged += new System.EventHandler(this.unit_price_textBox_TextChanged);
            
            this.quantity_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.quantity_textBox.Location = new System.Drawing.Point(553, 193);
            this.quantity_textBox.Name = "quantity_textBox";
            this.quantity_textBox.Size = new System.Drawing.Size(250, 45);
            this.quantity_textBox.TabIndex = 4;
            this.quantity_textBox.TextChanged += new System.EventHandler(this.quantity_textBox_TextChanged);
            
            this.tax_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tax_textBox.Location = new System.Drawing.Point(193, 249);
            this.tax_textBox.Name = "tax_textBox";
            this.tax_textBox.Size = new System.Drawing.Size(250, 45);
            this.tax_textBox.TabIndex = 5;
            this.tax_textBox.TextChanged += new System.EventHandler(this.tax_textBox_TextChanged);
            
            this.amount_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.amount_textBox.Location = new System.Drawing.Point(553, 249);
            this.amount_textBox.Name = "amount_textBox";
            this.amount_textBox.ReadOnly = true;
            this.amount_textBox.Size = new System.Drawing.Size(250, 45);
            this.amount_textBox.TabIndex = 6;
            
            this.payment_method_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_method_comboBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.payment_method_comboBox.Location = new System.Drawing.Point(193, 417);
            this.payment_method_comboBox.Name = "payment_method_comboBox";
            this.payment_method_comboBox.Size = new System.Drawing.Size(250, 43);
            this.payment_method_comboBox.TabIndex = 7;
            
            this.payee_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.payee_textBox.Location = new System.Drawing.Point(193, 305);
            this.payee_textBox.Name = "payee_textBox";
            this.payee_textBox.Size = new System.Drawing.Size(250, 45);
            this.payee_textBox.TabIndex = 8;
            
            this.invoice_number_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.invoice_number_textBox.Location = new System.Drawing.Point(193, 361);
            this.invoice_number_textBox.Name = "invoice_number_textBox";
            this.invoice_number_textBox.Size = new System.Drawing.Size(250, 45);
            this.invoice_number_textBox.TabIndex = 9;
            
            this.category_comboBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.category_comboBox.Location = new System.Drawing.Point(193, 84);
            this.category_comboBox.Name = "category_comboBox";
            this.category_comboBox.Size = new System.Drawing.Size(250, 43);
            this.category_comboBox.TabIndex = 1;
            
            this.remark_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.remark_textBox.Location = new System.Drawing.Point(193, 473);
            this.remark_textBox.Multiline = true;
            this.remark_textBox.Name = "remark_textBox";
            this.remark_textBox.Size = new System.Drawing.Size(500, 100);
            this.remark_textBox.TabIndex = 10;
            
            this.accounting_review_checkBox.AutoSize = true;
            this.accounting_review_checkBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.accounting_review_checkBox.Location = new System.Drawing.Point(193, 589);
            this.accounting_review_checkBox.Name = "accounting_review_checkBox";
            this.accounting_review_checkBox.Size = new System.Drawing.Size(153, 39);
            this.accounting_review_checkBox.TabIndex = 11;
            this.accounting_review_checkBox.Text = "會計覆核";
            this.accounting_review_checkBox.UseVisualStyleBackColor = true;
            this.accounting_review_checkBox.CheckedChanged += new System.EventHandler(this.accounting_review_checkBox_CheckedChanged);
            this.accounting_review_checkBox.Click += new System.EventHandler(this.accounting_review_checkBox_Click);
            
            this.tax_included_checkBox.AutoSize = true;
            this.tax_included_checkBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tax_included_checkBox.Location = new System.Drawing.Point(481, 305);
            this.tax_included_checkBox.Name = "tax_included_checkBox";
            this.tax_included_checkBox.Size = new System.Drawing.Size(153, 40);
            this.tax_included_checkBox.TabIndex = 147;
            this.tax_included_checkBox.Text = "是否含稅";
            this.tax_included_checkBox.UseVisualStyleBackColor = true;
            this.tax_included_checkBox.CheckedChanged += new System.EventHandler(this.tax_included_checkBox_CheckedChanged);
            
            this.all_data_tabpage.Controls.Add(this.all_data_dataGridView);
            this.all_data_tabpage.Location = new System.Drawing.Point(4, 45);
            this.all_data_tabpage.Name = "all_data_tabpage";
            this.all_data_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.all_data_tabpage.Size = new System.Drawing.Size(1161, 685);
            this.all_data_tabpage.TabIndex = 1;
            this.all_data_tabpage.Text = "全部資料";
            this.all_data_tabpage.UseVisualStyleBackColor = true;
            
            this.all_data_dataGridView.AllowUserToAddRows = false;
            this.all_data_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.all_data_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.all_data_dataGridView.Location = new System.Drawing.Point(3, 3);
            this.all_data_dataGridView.Name = "all_data_dataGridView";
            this.all_data_dataGridView.RowHeadersWidth = 62;
            this.all_data_dataGridView.RowTemplate.Height = 31;
            this.all_data_dataGridView.Size = new System.Drawing.Size(1155, 679);
            this.all_data_dataGridView.TabIndex = 0;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1335, 904);
            this.Controls.Add(this.data_tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExpenseRecordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "支出記錄";
            
            this.data_tabControl.ResumeLayout(false);
            this.single_data_tabpage.ResumeLayout(false);
            this.single_data_tabpage.PerformLayout();
            this.all_data_tabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.all_data_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
