using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 题库预览：列出选中题类（CommonData.tmpString）的全部题目，点一题显示要求和解析。注册后才能使用
    /// </summary>
    public partial class FrmCovPreview : Form
    {
        private string qClass = "";

        public FrmCovPreview()
        {
            InitializeComponent();
            this.Icon = CommonData.appIcon;
            qClass = CommonData.tmpString;
        }

        private void FrmCovPreview_Load(object sender, EventArgs e)
        {
            if (CommonData.curPC == null || CommonData.curPC.pcIsReg < 2)
            {
                MessageBox.Show("软件尚未注册，请您注册！", "试题预览");
                this.Close();
                return;
            }
            QuesClass qc = QuesClassManager.GetQuesClassInfoByClass(qClass);
            if (qc != null) this.Text = "题库预览-" + qc.qCName;
            List<Question> qList = QuestionManager.GetQuestionLightList(qClass, "all");
            dGridQues.DataSource = qList ?? new List<Question>();
            for (int i = 0; i < dGridQues.ColumnCount; i++)
            {
                dGridQues.Columns[i].Visible = false;
            }
            dGridQues.Columns["qNo"].Visible = true;
            dGridQues.Columns["qNo"].HeaderText = "题号";
            dGridQues.Columns["qNo"].FillWeight = 15;
            dGridQues.Columns["qDescription"].Visible = true;
            dGridQues.Columns["qDescription"].HeaderText = "题目描述";
            dGridQues.Columns["qDescription"].FillWeight = 85;
        }

        private void dGridQues_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            int qNo = StringOper.ObjectToInt(dGridQues.Rows[e.RowIndex].Cells["qNo"].Value);
            Question q = QuestionManager.GetQuestionByqClassqNo(qClass, qNo);
            if (q == null) return;
            richQues.Text = q.qTitle.Replace("◎", "\r\n") + "\r\n\r\n【解析】\r\n" + q.qAnalysis.Replace("◎", "\r\n");
        }
    }
}
