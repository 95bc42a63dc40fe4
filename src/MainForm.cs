using System;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// 主畫面：各紀錄與報表畫面的入口。
    /// </summary>
    public class MainForm : Form
    {
        /// <summary> 登入的操作人員，各紀錄畫面存為 operator。 </summary>
        public static string Maker { get; set; } = "";

        public MainForm()
        {
            InitializeComponent();
        }

        private void purchase_btn_Click(object sender, EventArgs e)
        {
            new PurchaseRecordForm().Show();
        }

        private void shipment_btn_Click(object sender, EventArgs e)
        {
            new ShipmentRecordForm().Show();
        }

        private void expense_btn_Click(object sender, EventArgs e)
        {
            new ExpenseRecordForm().Show();
        }

        private void receipt_btn_Click(object sender, EventArgs e)
        {
            new ReceiptLogForm().Show();
        }

        private void report_btn_Click(object sender, EventArgs e)
        {
            new AccountingReportForm().Show();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Button purchase_btn;
        private System.Windows.Forms.Button shipment_btn;
        private System.Windows.Forms.Button expense_btn;
        private System.Windows.Forms.Button receipt_btn;
        private System.Windows.Forms.Button report_btn;

        private System.ComponentModel.IContainer components = null;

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
            this.purchase_btn = new System.Windows.Forms.Button();
            this.shipment_btn = new System.Windows.Forms.Button();
            this.expense_btn = new System.Windows.Forms.Button();
            this.receipt_btn = new System.Windows.Forms.Button();
            this.report_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // purchase_btn
            // 
            this.purchase_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.purchase_btn.Location = new System.Drawing.Point(30, 30);
            this.purchase_btn.Name = "purchase_btn";
            this.purchase_btn.Size = new System.Drawing.Size(240, 55);
            this.purchase_btn.TabIndex = 0;
            this.purchase_btn.Text = "進貨紀錄";
            this.purchase_btn.UseVisualStyleBackColor = true;
            this.purchase_btn.Click += new System.EventHandler(this.purchase_btn_Click);
            // 
            // shipment_btn
            // 
            this.shipment_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.shipment_btn.Location = new System.Drawing.Point(30, 100);
            this.shipment_btn.Name = "shipment_btn";
            this.shipment_btn.Size = new System.Drawing.Size(240, 55);
            this.shipment_btn.TabIndex = 1;
            this.shipment_btn.Text = "出貨紀錄";
            this.shipment_btn.UseVisualStyleBackColor = true;
            this.shipment_btn.Click += new System.EventHandler(this.shipment_btn_Click);
            // 
            // expense_btn
            // 
            this.expense_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.expense_btn.Location = new System.Drawing.Point(30, 170);
            this.expense_btn.Name = "expense_btn";
            this.expense_btn.Size = new System.Drawing.Size(240, 55);
            this.expense_btn.TabIndex = 2;
            this.expense_btn.Text = "支出紀錄";
            this.expense_btn.UseVisualStyleBackColor = true;
            this.expense_btn.Click += new System.EventHandler(this.expense_btn_Click);
            // 
            // receipt_btn
            // 
            this.receipt_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.receipt_btn.Location = new System.Drawing.Point(30, 240);
            this.receipt_btn.Name = "receipt_btn";
            this.receipt_btn.Size = new System.Drawing.Size(240, 55);
            this.receipt_btn.TabIndex = 3;
            this.receipt_btn.Text = "收款紀錄";
            this.receipt_btn.UseVisualStyleBackColor = true;
            this.receipt_btn.Click += new System.EventHandler(this.receipt_btn_Click);
            // 
            // report_btn
            // 
            this.report_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.report_btn.Location = new System.Drawing.Point(30, 310);
            this.report_btn.Name = "report_btn";
            this.report_btn.Size = new System.Drawing.Size(240, 55);
            this.report_btn.TabIndex = 4;
            this.report_btn.Text = "會計報表";
            this.report_btn.UseVisualStyleBackColor = true;
            this.report_btn.Click += new System.EventHandler(this.report_btn_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(300, 390);
            this.Controls.Add(this.purchase_btn);
            this.Controls.Add(this.shipment_btn);
            this.Controls.Add(this.expense_btn);
            this.Controls.Add(this.receipt_btn);
            this.Controls.Add(this.report_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "主畫面";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
