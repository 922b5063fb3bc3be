namespace ZalneVik
{
    partial class FrmShowPic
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

        private void InitializeComponent()
        {
            this.panPic = new System.Windows.Forms.Panel();
            this.picShow = new System.Windows.Forms.PictureBox();
            this.panPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).BeginInit();
            this.SuspendLayout();
            // 
            // panPic
            // 
            this.panPic.AutoScroll = true;
            this.panPic.BackColor = System.Drawing.Color.White;
            this.panPic.Controls.Add(this.picShow);
            this.panPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPic.Location = new System.Drawing.Point(0, 0);
            this.panPic.Name = "panPic";
            this.panPic.Size = new System.Drawing.Size(600, 400);
            this.panPic.TabIndex = 0;
            // 
            // picShow
            // 
            this.picShow.Location = new System.Drawing.Point(10, 10);
            this.picShow.Name = "picShow";
            this.picShow.Size = new System.Drawing.Size(100, 50);
            this.picShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShow.TabIndex = 0;
            this.picShow.TabStop = false;
            // 
            // FrmShowPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panPic);
            this.MinimizeBox = false;
            this.Name = "FrmShowPic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图片";
            this.panPic.ResumeLayout(false);
            this.panPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panPic;
        private System.Windows.Forms.PictureBox picShow;
    }
}
