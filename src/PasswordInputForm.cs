using System;
using System.Configuration;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// 會計覆核密碼：密碼正確時設定 Owner（target 指名的畫面）的 AccountingReviewPasswordVerified 並關閉。
    /// </summary>
    public class PasswordInputForm : Form
    {
        private readonly string _target;

        public PasswordInputForm(string target)
        {
            _target = target;
            InitializeComponent();
        }

        private void confirm_btn_Click(object sender, EventArgs e)
        {
            string password = password_textBox.Text;
            if (string.IsNullOrEmpty(password))
            {
                MessageBox.Show("請輸入密碼");
                return;
            }
            if (password != ConfigurationManager.AppSettings["AccountingReviewPassword"])
            {
                MessageBox.Show("密碼錯誤");
                password_textBox.Clear();
                return;
            }

            switch (_target)
            {
                case "Expense":
                    ((ExpenseRecordForm)Owner).AccountingReviewPasswordVerified = true;
                    break;
                case "Shipment":
                    ((ShipmentRecordForm)Owner).AccountingReviewPasswordVerified = true;
                    break;
                case "Purchase":
                    ((PurchaseRecordForm)Owner).AccountingReviewPasswordVerified = true;
                    break;
            }
            Close();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox password_textBox;
        private System.Windows.Forms.Button confirm_btn;
        private System.Windows.Forms.Button cancel_btn;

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
            this.label1 = new System.Windows.Forms.Label();
            this.password_textBox = new System.Windows.Forms.TextBox();
            this.confirm_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "會計覆核密碼";
            // 
            // password_textBox
            // 
            this.password_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.password_textBox.Location = new System.Drawing.Point(190, 26);
            this.password_textBox.Name = "password_textBox";
            this.password_textBox.PasswordChar = '*';
            this.password_textBox.Size = new System.Drawing.Size(200, 43);
            this.password_textBox.TabIndex = 1;
            // 
            // confirm_btn
            // 
            this.confirm_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.confirm_btn.Location = new System.Drawing.Point(110, 90);
            this.confirm_btn.Name = "confirm_btn";
            this.confirm_btn.Size = new System.Drawing.Size(120, 50);
            this.confirm_btn.TabIndex = 2;
            this.confirm_btn.Text = "確定";
            this.confirm_btn.UseVisualStyleBackColor = true;
            this.confirm_btn.Click += new System.EventHandler(this.confirm_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.cancel_btn.Location = new System.Drawing.Point(250, 90);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(120, 50);
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "取消";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // PasswordInputForm
            // 
            this.AcceptButton = this.confirm_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(420, 165);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.password_textBox);
            this.Controls.Add(this.confirm_btn);
            this.Controls.Add(this.cancel_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "會計覆核";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
