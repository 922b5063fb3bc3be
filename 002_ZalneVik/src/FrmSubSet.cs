using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 考试模块设置：随机考试（及专用考试）各题类的题数、分值与考试时间
    /// （系统参数 uClassList、uTypeNum、uValueList、uTime、uSelf）
    /// </summary>
    public partial class FrmSubSet : Form
    {
        public FrmSubSet()
        {
            InitializeComponent();
            this.Icon = CommonData.appIcon;
        }

        private void FrmSubSet_Load(object sender, EventArgs e)
        {
            List<string> clsList = StringOper.StrToList(SysParaManager.GetSysValue("uClassList"), 0);
            List<string> numList = StringOper.StrToList(SysParaManager.GetSysValue("uTypeNum"), 0);
            List<string> valList = StringOper.StrToList(SysParaManager.GetSysValue("uValueList"), 0);
            List<QuesClass> qcList = new QuesClassManager().GetQClassList();
            if (qcList == null) qcList = new List<QuesClass>();
            foreach (QuesClass qc in qcList)
            {
                int i = clsList.IndexOf(qc.qClass);
                string num = (i >= 0 && i < numList.Count) ? numList[i] : "0";
                string val = (i >= 0 && i < valList.Count) ? valList[i] : qc.qScore.ToString();
                dGridSub.Rows.Add(qc.qClass, qc.qCName, num, val);
            }
            int minute = StringOper.ObjectToInt(SysParaManager.GetSysValue("uTime"));
            numTime.Value = Math.Max(numTime.Minimum, Math.Min(numTime.Maximum, minute));
            chkSelf.Checked = SysParaManager.GetSysValue("uSelf") == "1";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            StringBuilder cls = new StringBuilder(), num = new StringBuilder(), val = new StringBuilder();
            foreach (DataGridViewRow row in dGridSub.Rows)
            {
                int n = StringOper.ObjectToInt(row.Cells["colNum"].Value);
                if (n <= 0) continue;
                cls.Append(row.Cells["colClass"].Value + ",");
                num.Append(n + ",");
                val.Append(StringOper.ObjectToNum(row.Cells["colValue"].Value) + ",");
            }
            if (cls.Length == 0)
            {
                MessageBox.Show("请至少给一种题型填写题数！", "考试模块设置");
                return;
            }
            SysParaManager spm = new SysParaManager();
            spm.SetSysValue("uClassList", StringOper.DelRightChar(cls.ToString(), ','));
            spm.SetSysValue("uTypeNum", StringOper.DelRightChar(num.ToString(), ','));
            spm.SetSysValue("uValueList", StringOper.DelRightChar(val.ToString(), ','));
            spm.SetSysValue("uTime", ((int)numTime.Value).ToString());
            spm.SetSysValue("uSelf", chkSelf.Checked ? "1" : "0");
            MessageBox.Show("已保存考试模块设置！", "考试模块设置");
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
