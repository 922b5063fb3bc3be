namespace ZalneVik
{
    partial class FrmSubSet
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
            this.dGridSub = new System.Windows.Forms.DataGridView();
            this.colClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTime = new System.Windows.Forms.Label();
            this.numTime = new System.Windows.Forms.NumericUpDown();
            this.chkSelf = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGridSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).BeginInit();
            this.SuspendLayout();
            // 
            // dGridSub
            // 
            this.dGridSub.AllowUserToAddRows = false;
            this.dGridSub.AllowUserToDeleteRows = false;
            this.dGridSub.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridSub.BackgroundColor = System.Drawing.Color.White;
            this.dGridSub.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colClass,
            this.colName,
            this.colNum,
            this.colValue});
            this.dGridSub.Location = new System.Drawing.Point(12, 12);
            this.dGridSub.Name = "dGridSub";
            this.dGridSub.RowHeadersVisible = false;
            this.dGridSub.RowTemplate.Height = 23;
            this.dGridSub.Size = new System.Drawing.Size(420, 240);
            this.dGridSub.TabIndex = 0;
            // 
            // colClass
            // 
            this.colClass.HeaderText = "类别";
            this.colClass.Name = "colClass";
            this.colClass.Visible = false;
            // 
            // colName
            // 
            this.colName.FillWeight = 50F;
            this.colName.HeaderText = "题型";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colNum
            // 
            this.colNum.FillWeight = 25F;
            this.colNum.HeaderText = "题数";
            this.colNum.Name = "colNum";
            // 
            // colValue
            // 
            this.colValue.FillWeight = 25F;
            this.colValue.HeaderText = "每题分值";
            this.colValue.Name = "colValue";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(12, 268);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(113, 12);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "考试时间（分钟）：";
            // 
            // numTime
            // 
            this.numTime.Location = new System.Drawing.Point(130, 264);
            this.numTime.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTime.Name = "numTime";
            this.numTime.Size = new System.Drawing.Size(60, 21);
            this.numTime.TabIndex = 2;
            this.numTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // chkSelf
            // 
            this.chkSelf.AutoSize = true;
            this.chkSelf.Location = new System.Drawing.Point(214, 266);
            this.chkSelf.Name = "chkSelf";
            this.chkSelf.Size = new System.Drawing.Size(180, 16);
            this.chkSelf.TabIndex = 3;
            this.chkSelf.Text = "模拟考场也按此方案组卷";
            this.chkSelf.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(236, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存设置";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(342, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSubSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 340);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkSelf);
            this.Controls.Add(this.numTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.dGridSub);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSubSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "考试模块设置";
            this.Load += new System.EventHandler(this.FrmSubSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGridSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dGridSub;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.NumericUpDown numTime;
        private System.Windows.Forms.CheckBox chkSelf;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
