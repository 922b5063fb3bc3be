namespace CydaDex
{
    partial class FrmCitySel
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
            this.lblElseArea = new System.Windows.Forms.Label();
            this.lblHiden = new System.Windows.Forms.Label();
            this.lblShow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.combAreaList = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblElseArea
            // 
            this.lblElseArea.AutoSize = true;
            this.lblElseArea.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblElseArea.Location = new System.Drawing.Point(11, 216);
            this.lblElseArea.Name = "lblElseArea";
            this.lblElseArea.Size = new System.Drawing.Size(77, 12);
            this.lblElseArea.TabIndex = 11;
            this.lblElseArea.Text = "选择其它省市";
            this.lblElseArea.Click += new System.EventHandler(this.lblElseArea_Click);
            // 
            // lblHiden
            // 
            this.lblHiden.AutoSize = true;
            this.lblHiden.Location = new System.Drawing.Point(23, 150);
            this.lblHiden.Name = "lblHiden";
            this.lblHiden.Size = new System.Drawing.Size(77, 12);
            this.lblHiden.TabIndex = 10;
            this.lblHiden.Text = "您选择的是：";
            // 
            // lblShow
            // 
            this.lblShow.AutoSize = true;
            this.lblShow.Location = new System.Drawing.Point(23, 116);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(77, 12);
            this.lblShow.TabIndex = 9;
            this.lblShow.Text = "您选择的是：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "请选择您所在地市：";
            // 
            // combAreaList
            // 
            this.combAreaList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAreaList.FormattingEnabled = true;
            this.combAreaList.Location = new System.Drawing.Point(62, 47);
            this.combAreaList.Name = "combAreaList";
            this.combAreaList.Size = new System.Drawing.Size(178, 20);
            this.combAreaList.TabIndex = 7;
            this.combAreaList.SelectedIndexChanged += new System.EventHandler(this.combAreaList_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(143, 209);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(114, 27);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmCitySel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 250);
            this.ControlBox = false;
            this.Controls.Add(this.lblElseArea);
            this.Controls.Add(this.lblHiden);
            this.Controls.Add(this.lblShow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combAreaList);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmCitySel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择地市";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblElseArea;
        private System.Windows.Forms.Label lblHiden;
        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combAreaList;
        private System.Windows.Forms.Button btnOk;
    }
}
