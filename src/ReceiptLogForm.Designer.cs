namespace valnelin
{
    partial class ReceiptLogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptLogForm));
            this.pnlFilters = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnToday = new System.Windows.Forms.Button();
            this.chkExcludeProxy = new System.Windows.Forms.CheckBox();
            this.chkOnlyCollected = new System.Windows.Forms.CheckBox();
            this.clbPayMethods = new System.Windows.Forms.CheckedListBox();
            this.cmbDriver = new System.Windows.Forms.ComboBox();
            this.lblDriver = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.txtCustomerMark = new System.Windows.Forms.TextBox();
            this.lblCustomerMark = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dgvReceipts = new System.Windows.Forms.DataGridView();
            this.colOrderDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDriver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepositDay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.chkAutoSum = new System.Windows.Forms.CheckBox();
            this.lblSummary = new System.Windows.Forms.Label();
            this.btnDailySum = new System.Windows.Forms.Button();
            this.pnlFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceipts)).BeginInit();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilters
            // 
            this.pnlFilters.Controls.Add(this.label1);
            this.pnlFilters.Controls.Add(this.btnSearch);
            this.pnlFilters.Controls.Add(this.btnReset);
            this.pnlFilters.Controls.Add(this.btnToday);
            this.pnlFilters.Controls.Add(this.chkExcludeProxy);
            this.pnlFilters.Controls.Add(this.chkOnlyCollected);
            this.pnlFilters.Controls.Add(this.clbPayMethods);
            this.pnlFilters.Controls.Add(this.cmbDriver);
            this.pnlFilters.Controls.Add(this.lblDriver);
            this.pnlFilters.Controls.Add(this.txtCustomerName);
            this.pnlFilters.Controls.Add(this.lblCustomerName);
            this.pnlFilters.Controls.Add(this.txtCustomerMark);
            this.pnlFilters.Controls.Add(this.lblCustomerMark);
            this.pnlFilters.Controls.Add(this.dtpTo);
            this.pnlFilters.Controls.Add(this.lblTo);
            this.pnlFilters.Controls.Add(this.dtpFrom);
            this.pnlFilters.Controls.Add(this.lblFrom);
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Location = new System.Drawing.Point(0, 0);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(2034, 297);
            this.pnlFilters.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(359, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 36);
            this.label1.TabIndex = 110;
            this.label1.Text = "篩選條件：";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSearch.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnSearch.Location = new System.Drawing.Point(1878, 184);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(134, 84);
            this.btnSearch.TabIndex = 109;
            this.btnSearch.Text = "查詢";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnReset.Location = new System.Drawing.Point(1714, 184);
            this.btnReset.Margin = new System.Windows.Forms.Padding(2);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(134, 84);
            this.btnReset.TabIndex = 108;
            this.btnReset.Text = "清空";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnToday
            // 
            this.btnToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToday.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnToday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnToday.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnToday.Location = new System.Drawing.Point(1551, 184);
            this.btnToday.Margin = new System.Windows.Forms.Padding(2);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(134, 84);
            this.btnToday.TabIndex = 107;
            this.btnToday.Text = "今天";
            this.btnToday.UseVisualStyleBackColor = false;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // chkExcludeProxy
            // 
            this.chkExcludeProxy.AutoSize = true;
            this.chkExcludeProxy.Checked = true;
            this.chkExcludeProxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcludeProxy.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkExcludeProxy.Location = new System.Drawing.Point(523, 198);
            this.chkExcludeProxy.Name = "chkExcludeProxy";
            this.chkExcludeProxy.Size = new System.Drawing.Size(153, 39);
            this.chkExcludeProxy.TabIndex = 106;
            this.chkExcludeProxy.Text = "排除代收";
            this.chkExcludeProxy.UseVisualStyleBackColor = true;
            this.chkExcludeProxy.CheckedChanged += new System.EventHandler(this.chkExcludeProxy_CheckedChanged);
            // 
            // chkOnlyCollected
            // 
            this.chkOnlyCollected.AutoSize = true;
            this.chkOnlyCollected.Checked = true;
            this.chkOnlyCollected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyCollected.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkOnlyCollected.Location = new System.Drawing.Point(365, 198);
            this.chkOnlyCollected.Name = "chkOnlyCollected";
            this.chkOnlyCollected.Size = new System.Drawing.Size(153, 39);
            this.chkOnlyCollected.TabIndex = 105;
            this.chkOnlyCollected.Text = "只看已收";
            this.chkOnlyCollected.UseVisualStyleBackColor = true;
            this.chkOnlyCollected.CheckedChanged += new System.EventHandler(this.chkOnlyCollected_CheckedChanged);
            // 
            // clbPayMethods
            // 
            this.clbPayMethods.CheckOnClick = true;
            this.clbPayMethods.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.clbPayMethods.FormattingEnabled = true;
            this.clbPayMethods.Items.AddRange(new object[] {
            "司機收現金",
            "匯款",
            "支票",
            "到廠付現"});
            this.clbPayMethods.Location = new System.Drawing.Point(36, 96);
            this.clbPayMethods.Name = "clbPayMethods";
            this.clbPayMethods.Size = new System.Drawing.Size(294, 172);
            this.clbPayMethods.TabIndex = 102;
            this.clbPayMethods.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPayMethods_ItemCheck);
            // 
            // cmbDriver
            // 
            this.cmbDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDriver.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cmbDriver.FormattingEnabled = true;
            this.cmbDriver.Location = new System.Drawing.Point(853, 143);
            this.cmbDriver.Margin = new System.Windows.Forms.Padding(4);
            this.cmbDriver.Name = "cmbDriver";
            this.cmbDriver.Size = new System.Drawing.Size(203, 44);
            this.cmbDriver.TabIndex = 101;
            this.cmbDriver.SelectedIndexChanged += new System.EventHandler(this.cmbDriver_SelectedIndexChanged);

            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblDriver.Location = new System.Drawing.Point(775, 147);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(71, 36);
            this.lblDriver.TabIndex = 100;
            this.lblDriver.Text = "司機";

            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txtCustomerName.Location = new System.Drawing.Point(489, 143);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(260, 45);
            this.txtCustomerName.TabIndex = 99;
            this.txtCustomerName.TextChanged += new System.EventHandler(this.txtCustomerName_TextChanged);
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblCustomerName.Location = new System.Drawing.Point(357, 147);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(127, 36);
            this.lblCustomerName.TabIndex = 98;
            this.lblCustomerName.Text = "客戶名稱";
            // 
            // txtCustomerMark
            // 
            this.txtCustomerMark.Font = new System.Drawing.Font("微軟正黑體", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.txtCustomerMark.Location = new System.Drawing.Point(796, 28);
            this.txtCustomerMark.Name = "txtCustomerMark";
            this.txtCustomerMark.Size = new System.Drawing.Size(260, 45);
            this.txtCustomerMark.TabIndex = 97;
            // 
            // lblCustomerMark
            // 
            this.lblCustomerMark.AutoSize = true;
            this.lblCustomerMark.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblCustomerMark.Location = new System.Drawing.Point(662, 32);
            this.lblCustomerMark.Name = "lblCustomerMark";
            this.lblCustomerMark.Size = new System.Drawing.Size(127, 36);
            this.lblCustomerMark.TabIndex = 72;
            this.lblCustomerMark.Text = "客戶編號";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(418, 27);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(210, 45);
            this.dtpTo.TabIndex = 71;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblTo.Location = new System.Drawing.Point(340, 32);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(71, 36);
            this.lblTo.TabIndex = 70;
            this.lblTo.Text = "迄日";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(106, 27);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(210, 45);
            this.dtpFrom.TabIndex = 69;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblFrom.Location = new System.Drawing.Point(30, 32);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(71, 36);
            this.lblFrom.TabIndex = 62;
            this.lblFrom.Text = "起日";
            // 
            // dgvReceipts
            // 
            this.dgvReceipts.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReceipts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReceipts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReceipts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderDay,
            this.colOrderId,
            this.colCustomerId,
            this.colCustomerName,
            this.colDriver,
            this.colPayMethod,
            this.colDepositDay,
            this.colAmount,
            this.colRemark});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReceipts.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReceipts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReceipts.Location = new System.Drawing.Point(0, 297);
            this.dgvReceipts.Name = "dgvReceipts";
            this.dgvReceipts.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("新細明體-ExtB", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReceipts.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReceipts.RowHeadersWidth = 62;
            this.dgvReceipts.RowTemplate.Height = 31;
            this.dgvReceipts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReceipts.Size = new System.Drawing.Size(2034, 705);
            this.dgvReceipts.TabIndex = 1;
            this.dgvReceipts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReceipts_CellDoubleClick);
            // 
            // colOrderDay
            // 
            this.colOrderDay.DataPropertyName = "order_day";
            this.colOrderDay.FillWeight = 130F;
            this.colOrderDay.HeaderText = "訂單日";
            this.colOrderDay.MinimumWidth = 8;
            this.colOrderDay.Name = "colOrderDay";
            this.colOrderDay.ReadOnly = true;
            this.colOrderDay.Width = 130;
            // 
            // colOrderId
            // 
            this.colOrderId.DataPropertyName = "order_id";
            this.colOrderId.FillWeight = 160F;
            this.colOrderId.HeaderText = "訂單號";
            this.colOrderId.MinimumWidth = 8;
            this.colOrderId.Name = "colOrderId";
            this.colOrderId.ReadOnly = true;
            this.colOrderId.Width = 160;
            // 
            // colCustomerId
            // 
            this.colCustomerId.DataPropertyName = "customer_id";
            this.colCustomerId.HeaderText = "客編";
            this.colCustomerId.MinimumWidth = 8;
            this.colCustomerId.Name = "colCustomerId";
            this.colCustomerId.ReadOnly = true;
            this.colCustomerId.Width = 150;
            // 
            // colCustomerName
            // 
            this.colCustomerName.DataPropertyName = "customer_name";
            this.colCustomerName.FillWeight = 220F;
            this.colCustomerName.HeaderText = "客戶名稱";
            this.colCustomerName.MinimumWidth = 8;
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.ReadOnly = true;
            this.colCustomerName.Width = 220;
            // 
            // colDriver
            // 
            this.colDriver.DataPropertyName = "driver_name";
            this.colDriver.FillWeight = 120F;
            this.colDriver.HeaderText = "司機";
            this.colDriver.MinimumWidth = 8;
            this.colDriver.Name = "colDriver";
            this.colDriver.ReadOnly = true;
            this.colDriver.Width = 120;
            // 
            // colPayMethod
            // 
            this.colPayMethod.DataPropertyName = "pay_method";
            this.colPayMethod.FillWeight = 150F;
            this.colPayMethod.HeaderText = "收款方式";
            this.colPayMethod.MinimumWidth = 8;
            this.colPayMethod.Name = "colPayMethod";
            this.colPayMethod.ReadOnly = true;
            this.colPayMethod.Width = 150;
            // 
            // colDepositDay
            // 
            this.colDepositDay.DataPropertyName = "deposit_day";
            this.colDepositDay.FillWeight = 130F;
            this.colDepositDay.HeaderText = "入帳日";
            this.colDepositDay.MinimumWidth = 8;
            this.colDepositDay.Name = "colDepositDay";
            this.colDepositDay.ReadOnly = true;
            this.colDepositDay.Width = 130;
            // 
            // colAmount
            // 
            this.colAmount.DataPropertyName = "amount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.colAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAmount.FillWeight = 150F;
            this.colAmount.HeaderText = "金額";
            this.colAmount.MinimumWidth = 8;
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 150;
            // 
            // colRemark
            // 
            this.colRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRemark.DataPropertyName = "remark";
            this.colRemark.HeaderText = "備註";
            this.colRemark.MinimumWidth = 8;
            this.colRemark.Name = "colRemark";
            this.colRemark.ReadOnly = true;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.btnDailySum);
            this.pnlActions.Controls.Add(this.btnPreview);
            this.pnlActions.Controls.Add(this.btnPrint);
            this.pnlActions.Controls.Add(this.btnExport);
            this.pnlActions.Controls.Add(this.chkAutoSum);
            this.pnlActions.Controls.Add(this.lblSummary);
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlActions.Location = new System.Drawing.Point(0, 1002);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(2034, 90);
            this.pnlActions.TabIndex = 2;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPreview.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnPreview.Location = new System.Drawing.Point(1878, 22);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(2);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(134, 46);
            this.btnPreview.TabIndex = 113;
            this.btnPreview.Text = "預覽";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrint.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnPrint.Location = new System.Drawing.Point(1714, 22);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(134, 46);
            this.btnPrint.TabIndex = 112;
            this.btnPrint.Text = "列印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnExport.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnExport.Location = new System.Drawing.Point(1551, 22);
            this.btnExport.Margin = new System.Windows.Forms.Padding(2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(134, 46);
            this.btnExport.TabIndex = 111;
            this.btnExport.Text = "匯出";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkAutoSum
            // 
            this.chkAutoSum.AutoSize = true;
            this.chkAutoSum.Checked = true;
            this.chkAutoSum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoSum.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.chkAutoSum.Location = new System.Drawing.Point(36, 24);
            this.chkAutoSum.Name = "chkAutoSum";
            this.chkAutoSum.Size = new System.Drawing.Size(153, 39);
            this.chkAutoSum.TabIndex = 110;
            this.chkAutoSum.Text = "自動統計";
            this.chkAutoSum.UseVisualStyleBackColor = true;
            this.chkAutoSum.CheckedChanged += new System.EventHandler(this.chkAutoSum_CheckedChanged);
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblSummary.Location = new System.Drawing.Point(236, 27);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(744, 36);
            this.lblSummary.TabIndex = 63;
            this.lblSummary.Text = "司機現金：0　匯款：0　支票：0　到廠付現：0　總計：0";
            // 
            // btnDailySum
            // 
            this.btnDailySum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDailySum.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDailySum.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDailySum.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnDailySum.Location = new System.Drawing.Point(1313, 22);
            this.btnDailySum.Margin = new System.Windows.Forms.Padding(2);
            this.btnDailySum.Name = "btnDailySum";
            this.btnDailySum.Size = new System.Drawing.Size(208, 46);
            this.btnDailySum.TabIndex = 114;
            this.btnDailySum.Text = "客戶按日總計";
            this.btnDailySum.UseVisualStyleBackColor = false;
            this.btnDailySum.Click += new System.EventHandler(this.btnDailySum_Click);
            // 
            // ReceiptLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(2034, 1092);
            this.Controls.Add(this.dgvReceipts);
            this.Controls.Add(this.pnlFilters);
            this.Controls.Add(this.pnlActions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReceiptLogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收款紀錄";
            this.pnlFilters.ResumeLayout(false);
            this.pnlFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceipts)).EndInit();
            this.pnlActions.ResumeLayout(false);
            this.pnlActions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFilters;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblCustomerMark;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.TextBox txtCustomerName;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.TextBox txtCustomerMark;
        private System.Windows.Forms.CheckedListBox clbPayMethods;
        private System.Windows.Forms.ComboBox cmbDriver;
        private System.Windows.Forms.Label lblDriver;
        private System.Windows.Forms.CheckBox chkExcludeProxy;
        private System.Windows.Forms.CheckBox chkOnlyCollected;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnToday;
        private System.Windows.Forms.DataGridView dgvReceipts;
        private System.Windows.Forms.Panel pnlActions;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.CheckBox chkAutoSum;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDriver;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepositDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDailySum;
    }
}
