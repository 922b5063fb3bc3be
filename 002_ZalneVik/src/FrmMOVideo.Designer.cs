namespace ZalneVik
{
    partial class FrmMOVideo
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
            this.picEwm = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picEwm)).BeginInit();
            this.SuspendLayout();
            // 
            // picEwm
            // 
            this.picEwm.Location = new System.Drawing.Point(20, 20);
            this.picEwm.Name = "picEwm";
            this.picEwm.Size = new System.Drawing.Size(240, 240);
            this.picEwm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEwm.TabIndex = 0;
            this.picEwm.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(20, 268);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(240, 24);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "请用手机扫描二维码观看视频";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmMOVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(280, 305);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.picEwm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMOVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扫码看视频";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picEwm)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picEwm;
        private System.Windows.Forms.Label lblInfo;
    }
}
