using System;
using System.Data;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// 客戶按日總計（唯讀）：入帳日 / 金額。
    /// </summary>
    public class DailySummaryPopup : Form
    {
        public DailySummaryPopup(string title, DataTable rows)
        {
            InitializeComponent();
            lblTitle.Text = title;
            dgvDaily.DataSource = rows;
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvDaily;
        private System.Windows.Forms.Button close_btn;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvDaily = new System.Windows.Forms.DataGridView();
            this.close_btn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaily)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblTitle.Location = new System.Drawing.Point(20, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
                        // 
            // dgvDaily
            // 
            this.dgvDaily.AllowUserToAddRows = false;
            this.dgvDaily.AllowUserToDeleteRows = false;
            this.dgvDaily.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDaily.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDaily.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.dgvDaily.Location = new System.Drawing.Point(20, 60);
            this.dgvDaily.Name = "dgvDaily";
            this.dgvDaily.ReadOnly = true;
            this.dgvDaily.RowHeadersVisible = false;
            this.dgvDaily.Size = new System.Drawing.Size(460, 400);
            this.dgvDaily.TabIndex = 1;
            // 
            // close_btn
            // 
            this.close_btn.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold);
            this.close_btn.Location = new System.Drawing.Point(360, 475);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(120, 45);
            this.close_btn.TabIndex = 2;
            this.close_btn.Text = "關閉";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            // 
            // DailySummaryPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CancelButton = this.close_btn;
            this.ClientSize = new System.Drawing.Size(500, 540);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgvDaily);
            this.Controls.Add(this.close_btn);
            this.Name = "DailySummaryPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客戶按日總計";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaily)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
