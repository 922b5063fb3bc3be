namespace ZalneVik
{
    partial class FrmCovPreview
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
            this.splitPreview = new System.Windows.Forms.SplitContainer();
            this.dGridQues = new System.Windows.Forms.DataGridView();
            this.richQues = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitPreview)).BeginInit();
            this.splitPreview.Panel1.SuspendLayout();
            this.splitPreview.Panel2.SuspendLayout();
            this.splitPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridQues)).BeginInit();
            this.SuspendLayout();
            // 
            // splitPreview
            // 
            this.splitPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPreview.Location = new System.Drawing.Point(0, 0);
            this.splitPreview.Name = "splitPreview";
            // 
            // splitPreview.Panel1
            // 
            this.splitPreview.Panel1.Controls.Add(this.dGridQues);
            // 
            // splitPreview.Panel2
            // 
            this.splitPreview.Panel2.Controls.Add(this.richQues);
            this.splitPreview.Size = new System.Drawing.Size(800, 500);
            this.splitPreview.SplitterDistance = 320;
            this.splitPreview.TabIndex = 0;
            // 
            // dGridQues
            // 
            this.dGridQues.AllowUserToAddRows = false;
            this.dGridQues.AllowUserToDeleteRows = false;
            this.dGridQues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridQues.BackgroundColor = System.Drawing.Color.White;
            this.dGridQues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridQues.Location = new System.Drawing.Point(0, 0);
            this.dGridQues.Name = "dGridQues";
            this.dGridQues.ReadOnly = true;
            this.dGridQues.RowHeadersVisible = false;
            this.dGridQues.RowTemplate.Height = 23;
            this.dGridQues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridQues.Size = new System.Drawing.Size(320, 500);
            this.dGridQues.TabIndex = 0;
            this.dGridQues.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGridQues_CellClick);
            // 
            // richQues
            // 
            this.richQues.BackColor = System.Drawing.Color.White;
            this.richQues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richQues.Location = new System.Drawing.Point(0, 0);
            this.richQues.Name = "richQues";
            this.richQues.ReadOnly = true;
            this.richQues.Size = new System.Drawing.Size(476, 500);
            this.richQues.TabIndex = 0;
            this.richQues.Text = "";
            // 
            // FrmCovPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.splitPreview);
            this.Name = "FrmCovPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "题库预览";
            this.Load += new System.EventHandler(this.FrmCovPreview_Load);
            this.splitPreview.Panel1.ResumeLayout(false);
            this.splitPreview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPreview)).EndInit();
            this.splitPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridQues)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitPreview;
        private System.Windows.Forms.DataGridView dGridQues;
        private System.Windows.Forms.RichTextBox richQues;
    }
}
