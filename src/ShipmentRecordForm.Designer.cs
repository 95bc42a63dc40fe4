namespace valnelin
{
    partial class ShipmentRecordForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShipmentRecordForm));
            this.data_tabControl = new System.Windows.Forms.TabControl();
            this.single_data_tabpage = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.product_name_comboBox = new System.Windows.Forms.ComboBox();
            this.down_data_btn = new System.Windows.Forms.Button();
            this.last_data_btn = new System.Windows.Forms.Button();
            this.up_data_btn = new System.Windows.Forms.Button();
            this.first_data_btn = new System.Windows.Forms.Button();
            this.close_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.save_btn = new System.Windows.Forms.Button();
            this.remove_btn = new System.Windows.Forms.Button();
            this.revise_btn = new System.Windows.Forms.Button();
            this.new_btn = new System.Windows.Forms.Button();
            this.accounting_review_checkBox = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.customer_id_comboBox = new System.Windows.Forms.ComboBox();
            this.remark_textBox = new System.Windows.Forms.TextBox();
            this.remark_label = new System.Windows.Forms.Label();
            this.customer_name_textBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.quantity_textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.shipment_date_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.all_data_tabpage = new System.Windows.Forms.TabPage();
            this.all_data_dataGridView = new System.Windows.Forms.DataGridView();
            this.data_tabControl.SuspendLayout();
            this.single_data_tabpage.SuspendLayout();
            this.all_data_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.all_data_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // data_tabControl
            // 
            this.data_tabControl.Controls.Add(this.single_data_tabpage);
            this.data_tabControl.Controls.Add(this.all_data_tabpage);
            this.data_tabControl.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.data_tabControl.Location = new System.Drawing.Point(8, 62);
            this.data_tabControl.Name = "data_tabControl";
            this.data_tabControl.SelectedIndex = 0;
            this.data_tabControl.Size = new System.Drawing.Size(1665, 1008);
            this.data_tabControl.TabIndex = 1;
            this.data_tabControl.SelectedIndexChanged += new System.EventHandler(this.data_tabControl_SelectedIndexChanged);
            // 
            // single_data_tabpage
            // 
            this.single_data_tabpage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.single_data_tabpage.Controls.Add(this.label11);
            this.single_data_tabpage.Controls.Add(this.product_name_comboBox);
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
            this.single_data_tabpage.Controls.Add(this.label10);
            this.single_data_tabpage.Controls.Add(this.customer_id_comboBox);
            this.single_data_tabpage.Controls.Add(this.remark_textBox);
            this.single_data_tabpage.Controls.Add(this.remark_label);
            this.single_data_tabpage.Controls.Add(this.customer_name_textBox);
            this.single_data_tabpage.Controls.Add(this.label8);
            this.single_data_tabpage.Controls.Add(this.quantity_textBox);
            this.single_data_tabpage.Controls.Add(this.label4);
            this.single_data_tabpage.Controls.Add(this.shipment_date_dateTimePicker);
            this.single_data_tabpage.Controls.Add(this.label3);
            this.single_data_tabpage.Location = new System.Drawing.Point(4, 45);
            this.single_data_tabpage.Name = "single_data_tabpage";
            this.single_data_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.single_data_tabpage.Size = new System.Drawing.Size(1657, 959);
            this.single_data_tabpage.TabIndex = 0;
            this.single_data_tabpage.Text = "單筆資料頁面";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label11.Location = new System.Drawing.Point(511, 256);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(127, 36);
            this.label11.TabIndex = 136;
            this.label11.Text = "商品名稱";
            // 
            // product_name_comboBox
            // 
            this.product_name_comboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.product_name_comboBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.product_name_comboBox.FormattingEnabled = true;
            this.product_name_comboBox.Items.AddRange(new object[] {
            "日報表",
            "月報表",
            "商品統計表",
            "未開發票明細表"});
            this.product_name_comboBox.Location = new System.Drawing.Point(645, 253);
            this.product_name_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.product_name_comboBox.Name = "product_name_comboBox";
            this.product_name_comboBox.Size = new System.Drawing.Size(518, 44);
            this.product_name_comboBox.TabIndex = 135;
            // 
            // down_data_btn
            // 
            this.down_data_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.down_data_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.down_data_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.down_data_btn.Location = new System.Drawing.Point(875, 716);
            this.down_data_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.down_data_btn.Name = "down_data_btn";
            this.down_data_btn.Size = new System.Drawing.Size(186, 61);
            this.down_data_btn.TabIndex = 134;
            this.down_data_btn.Text = "下一筆";
            this.down_data_btn.UseVisualStyleBackColor = false;
            this.down_data_btn.Click += new System.EventHandler(this.down_data_btn_Click);
            // 
            // last_data_btn
            // 
            this.last_data_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.last_data_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.last_data_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.last_data_btn.Location = new System.Drawing.Point(1159, 716);
            this.last_data_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.last_data_btn.Name = "last_data_btn";
            this.last_data_btn.Size = new System.Drawing.Size(186, 61);
            this.last_data_btn.TabIndex = 133;
            this.last_data_btn.Text = "最後一筆";
            this.last_data_btn.UseVisualStyleBackColor = false;
            this.last_data_btn.Click += new System.EventHandler(this.last_data_btn_Click);
            // 
            // up_data_btn
            // 
            this.up_data_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.up_data_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.up_data_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.up_data_btn.Location = new System.Drawing.Point(591, 716);
            this.up_data_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.up_data_btn.Name = "up_data_btn";
            this.up_data_btn.Size = new System.Drawing.Size(186, 61);
            this.up_data_btn.TabIndex = 132;
            this.up_data_btn.Text = "上一筆";
            this.up_data_btn.UseVisualStyleBackColor = false;
            this.up_data_btn.Click += new System.EventHandler(this.up_data_btn_Click);
            // 
            // first_data_btn
            // 
            this.first_data_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.first_data_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.first_data_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.first_data_btn.Location = new System.Drawing.Point(307, 716);
            this.first_data_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.first_data_btn.Name = "first_data_btn";
            this.first_data_btn.Size = new System.Drawing.Size(186, 61);
            this.first_data_btn.TabIndex = 131;
            this.first_data_btn.Text = "第一筆";
            this.first_data_btn.UseVisualStyleBackColor = false;
            this.first_data_btn.Click += new System.EventHandler(this.first_data_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.close_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.close_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.close_btn.Location = new System.Drawing.Point(1398, 571);
            this.close_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(215, 78);
            this.close_btn.TabIndex = 130;
            this.close_btn.Text = "關閉";
            this.close_btn.UseVisualStyleBackColor = false;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cancel_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cancel_btn.Location = new System.Drawing.Point(1129, 571);
            this.cancel_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(215, 78);
            this.cancel_btn.TabIndex = 129;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = false;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // save_btn
            // 
            this.save_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.save_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.save_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.save_btn.Location = new System.Drawing.Point(860, 571);
            this.save_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new System.Drawing.Size(215, 78);
            this.save_btn.TabIndex = 128;
            this.save_btn.Text = "儲存";
            this.save_btn.UseVisualStyleBackColor = false;
            this.save_btn.Click += new System.EventHandler(this.save_btn_Click);
            // 
            // remove_btn
            // 
            this.remove_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.remove_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.remove_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.remove_btn.Location = new System.Drawing.Point(591, 571);
            this.remove_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.remove_btn.Name = "remove_btn";
            this.remove_btn.Size = new System.Drawing.Size(215, 78);
            this.remove_btn.TabIndex = 127;
            this.remove_btn.Text = "刪除";
            this.remove_btn.UseVisualStyleBackColor = false;
            this.remove_btn.Click += new System.EventHandler(this.remove_btn_Click);
            // 
            // revise_btn
            // 
            this.revise_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.revise_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.revise_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.revise_btn.Location = new System.Drawing.Point(322, 571);
            this.revise_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.revise_btn.Name = "revise_btn";
            this.revise_btn.Size = new System.Drawing.Size(215, 78);
            this.revise_btn.TabIndex = 126;
            this.revise_btn.Text = "修改";
            this.revise_btn.UseVisualStyleBackColor = false;
            this.revise_btn.Click += new System.EventHandler(this.revise_btn_Click);
            // 
            // new_btn
            // 
            this.new_btn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.new_btn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.new_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.new_btn.Location = new System.Drawing.Point(53, 571);
            this.new_btn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.new_btn.Name = "new_btn";
            this.new_btn.Size = new System.Drawing.Size(215, 78);
            this.new_btn.TabIndex = 125;
            this.new_btn.Text = "新增";
            this.new_btn.UseVisualStyleBackColor = false;
            this.new_btn.Click += new System.EventHandler(this.new_btn_Click);
            // 
            // accounting_review_checkBox
            // 
            this.accounting_review_checkBox.AutoSize = true;
            this.accounting_review_checkBox.Location = new System.Drawing.Point(642, 464);
            this.accounting_review_checkBox.Name = "accounting_review_checkBox";
            this.accounting_review_checkBox.Size = new System.Drawing.Size(153, 40);
            this.accounting_review_checkBox.TabIndex = 124;
            this.accounting_review_checkBox.Text = "會計覆核";
            this.accounting_review_checkBox.UseVisualStyleBackColor = true;
            this.accounting_review_checkBox.CheckedChanged += new System.EventHandler(this.accounting_review_checkBox_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label10.Location = new System.Drawing.Point(511, 129);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(127, 36);
            this.label10.TabIndex = 121;
            this.label10.Text = "客戶編號";
            // 
            // customer_id_comboBox
            // 
            this.customer_id_comboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.customer_id_comboBox.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.customer_id_comboBox.FormattingEnabled = true;
            this.customer_id_comboBox.Items.AddRange(new object[] {
            "日報表",
            "月報表",
            "商品統計表",
            "未開發票明細表"});
            this.customer_id_comboBox.Location = new System.Drawing.Point(645, 125);
            this.customer_id_comboBox.Margin = new System.Windows.Forms.Padding(4);
            this.customer_id_comboBox.Name = "customer_id_comboBox";
            this.customer_id_comboBox.Size = new System.Drawing.Size(518, 44);
            this.customer_id_comboBox.TabIndex = 120;
            this.customer_id_comboBox.SelectedIndexChanged += new System.EventHandler(this.customer_id_comboBox_SelectedIndexChanged);
            // 
            // remark_textBox
            // 
            this.remark_textBox.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.remark_textBox.Location = new System.Drawing.Point(642, 383);
            this.remark_textBox.Name = "remark_textBox";
            this.remark_textBox.Size = new System.Drawing.Size(521, 45);
            this.remark_textBox.TabIndex = 117;
            // 
            // remark_label
            // 
            this.remark_label.AutoSize = true;
            this.remark_label.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.remark_label.Location = new System.Drawing.Point(565, 392);
            this.remark_label.Name = "remark_label";
            this.remark_label.Size = new System.Drawing.Size(71, 36);
            this.remark_label.TabIndex = 116;
            this.remark_label.Text = "備註";
            // 
            // customer_name_textBox
            // 
            this.customer_name_textBox.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.customer_name_textBox.Location = new System.Drawing.Point(645, 185);
            this.customer_name_textBox.Name = "customer_name_textBox";
            this.customer_name_textBox.ReadOnly = true;
            this.customer_name_textBox.Size = new System.Drawing.Size(518, 45);
            this.customer_name_textBox.TabIndex = 113;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label8.Location = new System.Drawing.Point(511, 189);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(127, 36);
            this.label8.TabIndex = 112;
            this.label8.Text = "客戶名稱";
            // 
            // quantity_textBox
            // 
            this.quantity_textBox.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.quantity_textBox.Location = new System.Drawing.Point(642, 319);
            this.quantity_textBox.Name = "quantity_textBox";
            this.quantity_textBox.Size = new System.Drawing.Size(521, 45);
            this.quantity_textBox.TabIndex = 105;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(567, 323);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 36);
            this.label4.TabIndex = 104;
            this.label4.Text = "數量";
            // 
            // shipment_date_dateTimePicker
            // 
            this.shipment_date_dateTimePicker.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.shipment_date_dateTimePicker.Location = new System.Drawing.Point(644, 60);
            this.shipment_date_dateTimePicker.Name = "shipment_date_dateTimePicker";
            this.shipment_date_dateTimePicker.Size = new System.Drawing.Size(247, 45);
            this.shipment_date_dateTimePicker.TabIndex = 99;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(511, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 36);
            this.label3.TabIndex = 98;
            this.label3.Text = "出貨日期";
            // 
            // all_data_tabpage
            // 
            this.all_data_tabpage.Controls.Add(this.all_data_dataGridView);
            this.all_data_tabpage.Location = new System.Drawing.Point(4, 45);
            this.all_data_tabpage.Name = "all_data_tabpage";
            this.all_data_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.all_data_tabpage.Size = new System.Drawing.Size(1657, 959);
            this.all_data_tabpage.TabIndex = 1;
            this.all_data_tabpage.Text = "全部資料頁面";
            this.all_data_tabpage.UseVisualStyleBackColor = true;
            // 
            // all_data_dataGridView
            // 
            this.all_data_dataGridView.AllowUserToAddRows = false;
            this.all_data_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.all_data_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.all_data_dataGridView.Name = "all_data_dataGridView";
            this.all_data_dataGridView.RowHeadersWidth = 62;
            this.all_data_dataGridView.RowTemplate.Height = 31;
            this.all_data_dataGridView.Size = new System.Drawing.Size(1657, 956);
            this.all_data_dataGridView.TabIndex = 0;
            // 
            // ShipmentRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1680, 1132);
            this.Controls.Add(this.data_tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShipmentRecordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出貨記錄表";
            this.data_tabControl.ResumeLayout(false);
            this.single_data_tabpage.ResumeLayout(false);
            this.single_data_tabpage.PerformLayout();
            this.all_data_tabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.all_data_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl data_tabControl;
        private System.Windows.Forms.TabPage single_data_tabpage;
        private System.Windows.Forms.Button down_data_btn;
        private System.Windows.Forms.Button last_data_btn;
        private System.Windows.Forms.Button up_data_btn;
        private System.Windows.Forms.Button first_data_btn;
        private System.Windows.Forms.Button close_btn;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Button save_btn;
        private System.Windows.Forms.Button remove_btn;
        private System.Windows.Forms.Button revise_btn;
        private System.Windows.Forms.Button new_btn;
        private System.Windows.Forms.CheckBox accounting_review_checkBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox customer_id_comboBox;
        private System.Windows.Forms.TextBox remark_textBox;
        private System.Windows.Forms.Label remark_label;
        private System.Windows.Forms.TextBox customer_name_textBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox quantity_textBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker shipment_date_dateTimePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage all_data_tabpage;
        private System.Windows.Forms.DataGridView all_data_dataGridView;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox product_name_comboBox;
    }
}
