using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalneVik
{
    public partial class FrmBasicCardQues
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.flowPanCard = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBigList = new System.Windows.Forms.Label();
            this.btnHerList = new System.Windows.Forms.Label();
            this.panBtn = new System.Windows.Forms.Panel();
            this.btnCurQues = new System.Windows.Forms.Button();
            this.btnSelSign = new System.Windows.Forms.Button();
            this.lblSelfWrong = new System.Windows.Forms.Label();
            this.lblSelfRight = new System.Windows.Forms.Label();
            this.btnSelClose = new System.Windows.Forms.Button();
            this.btnSelRight = new System.Windows.Forms.Button();
            this.btnSelNo = new System.Windows.Forms.Button();
            this.panBCardAsk = new System.Windows.Forms.Panel();
            this.lblAskInfo = new System.Windows.Forms.Label();
            this.btnBCOK = new System.Windows.Forms.Button();
            this.btnBCCancel = new System.Windows.Forms.Button();
            this.flowPanCard.SuspendLayout();
            this.panBtn.SuspendLayout();
            this.panBCardAsk.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanCard
            // 
            this.flowPanCard.AutoScroll = true;
            this.flowPanCard.BackColor = System.Drawing.Color.Transparent;
            this.flowPanCard.Controls.Add(this.btnBigList);
            this.flowPanCard.Controls.Add(this.btnHerList);
            this.flowPanCard.Location = new System.Drawing.Point(4, 3);
            this.flowPanCard.Name = "flowPanCard";
            this.flowPanCard.Size = new System.Drawing.Size(459, 237);
            this.flowPanCard.TabIndex = 50;
            // 
            // btnBigList
            // 
            this.btnBigList.Location = new System.Drawing.Point(3, 0);
            this.btnBigList.Name = "btnBigList";
            this.btnBigList.Size = new System.Drawing.Size(65, 12);
            this.btnBigList.TabIndex = 0;
            this.btnBigList.Text = "btnBigList";
            this.btnBigList.Visible = false;
            // 
            // btnHerList
            // 
            this.btnHerList.Location = new System.Drawing.Point(74, 0);
            this.btnHerList.Name = "btnHerList";
            this.btnHerList.Size = new System.Drawing.Size(65, 12);
            this.btnHerList.TabIndex = 1;
            this.btnHerList.Text = "btnHerList";
            this.btnHerList.Visible = false;
            // 
            // panBtn
            // 
            this.panBtn.Controls.Add(this.btnCurQues);
            this.panBtn.Controls.Add(this.btnSelSign);
            this.panBtn.Controls.Add(this.lblSelfWrong);
            this.panBtn.Controls.Add(this.lblSelfRight);
            this.panBtn.Controls.Add(this.btnSelClose);
            this.panBtn.Controls.Add(this.btnSelRight);
            this.panBtn.Controls.Add(this.btnSelNo);
            this.panBtn.Location = new System.Drawing.Point(80, 246);
            this.panBtn.Name = "panBtn";
            this.panBtn.Size = new System.Drawing.Size(343, 90);
            this.panBtn.TabIndex = 49;
            this.panBtn.Visible = false;
            // 
            // btnCurQues
            // 
            this.btnCurQues.FlatAppearance.BorderSize = 2;
            this.btnCurQues.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurQues.Location = new System.Drawing.Point(209, 3);
            this.btnCurQues.Name = "btnCurQues";
            this.btnCurQues.Size = new System.Drawing.Size(95, 30);
            this.btnCurQues.TabIndex = 18;
            this.btnCurQues.Text = "当前题样式";
            this.btnCurQues.UseVisualStyleBackColor = true;
            this.btnCurQues.Visible = false;
            // 
            // btnSelSign
            // 
            this.btnSelSign.FlatAppearance.BorderSize = 0;
            this.btnSelSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelSign.Location = new System.Drawing.Point(209, 39);
            this.btnSelSign.Name = "btnSelSign";
            this.btnSelSign.Size = new System.Drawing.Size(95, 30);
            this.btnSelSign.TabIndex = 17;
            this.btnSelSign.Text = "收藏题样式";
            this.btnSelSign.UseVisualStyleBackColor = true;
            this.btnSelSign.Visible = false;
            // 
            // lblSelfWrong
            // 
            this.lblSelfWrong.AutoSize = true;
            this.lblSelfWrong.Location = new System.Drawing.Point(115, 36);
            this.lblSelfWrong.Name = "lblSelfWrong";
            this.lblSelfWrong.Size = new System.Drawing.Size(65, 12);
            this.lblSelfWrong.TabIndex = 16;
            this.lblSelfWrong.Text = "答错的试题";
            // 
            // lblSelfRight
            // 
            this.lblSelfRight.AutoSize = true;
            this.lblSelfRight.Location = new System.Drawing.Point(5, 36);
            this.lblSelfRight.Name = "lblSelfRight";
            this.lblSelfRight.Size = new System.Drawing.Size(65, 12);
            this.lblSelfRight.TabIndex = 15;
            this.lblSelfRight.Text = "答对的试题";
            // 
            // btnSelClose
            // 
            this.btnSelClose.FlatAppearance.BorderSize = 0;
            this.btnSelClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelClose.Location = new System.Drawing.Point(37, 27);
            this.btnSelClose.Name = "btnSelClose";
            this.btnSelClose.Size = new System.Drawing.Size(95, 30);
            this.btnSelClose.TabIndex = 14;
            this.btnSelClose.Text = "关 闭";
            this.btnSelClose.UseVisualStyleBackColor = true;
            this.btnSelClose.Click += new System.EventHandler(this.btnSelClose_Click);
            // 
            // btnSelRight
            // 
            this.btnSelRight.FlatAppearance.BorderSize = 0;
            this.btnSelRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelRight.Location = new System.Drawing.Point(7, 3);
            this.btnSelRight.Name = "btnSelRight";
            this.btnSelRight.Size = new System.Drawing.Size(95, 30);
            this.btnSelRight.TabIndex = 13;
            this.btnSelRight.Text = "已答题样式";
            this.btnSelRight.UseVisualStyleBackColor = true;
            // 
            // btnSelNo
            // 
            this.btnSelNo.FlatAppearance.BorderSize = 0;
            this.btnSelNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelNo.Location = new System.Drawing.Point(108, 3);
            this.btnSelNo.Name = "btnSelNo";
            this.btnSelNo.Size = new System.Drawing.Size(95, 30);
            this.btnSelNo.TabIndex = 12;
            this.btnSelNo.Text = "未答题样式";
            this.btnSelNo.UseVisualStyleBackColor = true;
            // 
            // panBCardAsk
            // 
            this.panBCardAsk.BackColor = System.Drawing.Color.Yellow;
            this.panBCardAsk.Controls.Add(this.btnBCCancel);
            this.panBCardAsk.Controls.Add(this.btnBCOK);
            this.panBCardAsk.Controls.Add(this.lblAskInfo);
            this.panBCardAsk.Location = new System.Drawing.Point(0, 352);
            this.panBCardAsk.Name = "panBCardAsk";
            this.panBCardAsk.Size = new System.Drawing.Size(784, 95);
            this.panBCardAsk.TabIndex = 51;
            this.panBCardAsk.Visible = false;
            // 
            // lblAskInfo
            // 
            this.lblAskInfo.AutoSize = true;
            this.lblAskInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAskInfo.ForeColor = System.Drawing.Color.Red;
            this.lblAskInfo.Location = new System.Drawing.Point(111, 15);
            this.lblAskInfo.Name = "lblAskInfo";
            this.lblAskInfo.Size = new System.Drawing.Size(352, 14);
            this.lblAskInfo.TabIndex = 0;
            this.lblAskInfo.Text = "当前部分还有？题未作答，退出后不能再次进行作答";
            // 
            // btnBCOK
            // 
            this.btnBCOK.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBCOK.FlatAppearance.BorderSize = 0;
            this.btnBCOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBCOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBCOK.ForeColor = System.Drawing.Color.White;
            this.btnBCOK.Location = new System.Drawing.Point(246, 45);
            this.btnBCOK.Name = "btnBCOK";
            this.btnBCOK.Size = new System.Drawing.Size(95, 30);
            this.btnBCOK.TabIndex = 13;
            this.btnBCOK.Text = "确定";
            this.btnBCOK.UseVisualStyleBackColor = false;
            this.btnBCOK.Click += new System.EventHandler(this.btnBCOK_Click);
            // 
            // btnBCCancel
            // 
            this.btnBCCancel.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBCCancel.FlatAppearance.BorderSize = 0;
            this.btnBCCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBCCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBCCancel.ForeColor = System.Drawing.Color.White;
            this.btnBCCancel.Location = new System.Drawing.Point(411, 45);
            this.btnBCCancel.Name = "btnBCCancel";
            this.btnBCCancel.Size = new System.Drawing.Size(95, 30);
            this.btnBCCancel.TabIndex = 14;
            this.btnBCCancel.Text = "取消";
            this.btnBCCancel.UseVisualStyleBackColor = false;
            this.btnBCCancel.Click += new System.EventHandler(this.btnBCCancel_Click);
            // 
            // FrmBasicCardQues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 448);
            this.Controls.Add(this.panBCardAsk);
            this.Controls.Add(this.flowPanCard);
            this.Controls.Add(this.panBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBasicCardQues";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选题框";
            this.flowPanCard.ResumeLayout(false);
            this.panBtn.ResumeLayout(false);
            this.panBtn.PerformLayout();
            this.panBCardAsk.ResumeLayout(false);
            this.panBCardAsk.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel flowPanCard;
        private Label btnBigList;
        private Label btnHerList;
        private Panel panBtn;
        private Label lblSelfWrong;
        private Label lblSelfRight;
        private Button btnSelClose;
        private Button btnSelRight;
        private Button btnSelNo;
        private Button btnSelSign;
        private Button btnCurQues;
        private Panel panBCardAsk;
        private Button btnBCCancel;
        private Button btnBCOK;
        private Label lblAskInfo;
    }
}
