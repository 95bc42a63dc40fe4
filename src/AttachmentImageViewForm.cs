using System.Drawing;
using System.Windows.Forms;

namespace valnelin
{
    /// <summary>
    /// 附件圖片預覽：圖片縮放至視窗大小。交給本視窗的圖片由本視窗在關閉時釋放。
    /// </summary>
    public class AttachmentImageViewForm : Form
    {
        private readonly Image _image;

        public AttachmentImageViewForm(string title, Image image)
        {
            _image = image;
            InitializeComponent();
            Text = title;
            image_pictureBox.Image = image;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            image_pictureBox.Image = null;
            _image.Dispose();
            base.OnFormClosed(e);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.PictureBox image_pictureBox;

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
            this.image_pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.image_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // image_pictureBox
            // 
            this.image_pictureBox.BackColor = System.Drawing.Color.White;
            this.image_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.image_pictureBox.Name = "image_pictureBox";
            this.image_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.image_pictureBox.TabStop = false;
            // 
            // AttachmentImageViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.image_pictureBox);
            this.Name = "AttachmentImageViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.image_pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
