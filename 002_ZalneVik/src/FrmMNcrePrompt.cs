/*
 * Shows the current question's analysis, read-only, in a rich text box. On close it clears the
 * owner form's objfrmPromp field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using ZalneVik.Models;
namespace ZalneVik
{
    public partial class FrmMNcrePrompt : Form
    {
        FrmMNCREOper objfrmNcre;
        public FrmMNcrePrompt(FrmMNCREOper objfrmNcre)
        {
            this.InitializeComponent();
            this.Icon = CommonData.appIcon;

            this.objfrmNcre = objfrmNcre;
            this.SetPosition();
        }
        private void SetPosition()
        {
            string strContent = ((Question)(CommonData.curPaperList[CommonData.curQuesId])).qAnalysis;
            strContent = strContent.Trim();
            //去掉右边的"◎"在这之前会添加"解析:"所以必须处理后才显示,所有先处理再显示
            strContent = StringOper.DelRightChar(strContent, '◎');
            // Example: "a◎b◎" trimmed to "a◎b" becomes "a\r\nb".
            strContent = strContent.Replace("◎", "\r\n");

            this.richTextBox1.Text = strContent;
        }

        private void FrmMNcrePrompt_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the owner form drop its reference to this closed prompt.
            objfrmNcre.objfrmPromp = null;
        }

    }
}
