using System;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// 登入：輸入操作人員姓名，作為 MainForm.Maker（各紀錄畫面存為 operator）後開啟主畫面。
    /// </summary>
    public class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void login_btn_Click(object sender, EventArgs e)
        {
            string name = operator_textBox.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("請輸入操作人員姓名");
                return;
            }

            MainForm.Maker = name;
            MainForm mainForm = new MainForm();
            mainForm.FormClosed += (s, args) => Close();
            mainForm.Show();
            Hide();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox operator_textBox;
        private System.Windows.Forms.Button login_btn;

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
            this.operator_textBox = new System.Windows.Forms.TextBox();
            this.login_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(30, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作人員";
            // 
            // operator_textBox
            // 
            this.operator_textBox.Font = new System.Drawing.Font("微軟正黑體", 14F);
            this.operator_textBox.Location = new System.Drawing.Point(150, 30);
            this.operator_textBox.Name = "operator_textBox";
            this.operator_textBox.Size = new System.Drawing.Size(220, 43);
            this.operator_textBox.TabIndex = 1;
            // 
            // login_btn
            // 
            this.login_btn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold);
            this.login_btn.Location = new System.Drawing.Point(150, 90);
            this.login_btn.Name = "login_btn";
            this.login_btn.Size = new System.Drawing.Size(140, 50);
            this.login_btn.TabIndex = 2;
            this.login_btn.Text = "登入";
            this.login_btn.UseVisualStyleBackColor = true;
            this.login_btn.Click += new System.EventHandler(this.login_btn_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.login_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(420, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.operator_textBox);
            this.Controls.Add(this.login_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登入";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
