using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;

namespace CydaDex
{
    /// <summary>
    /// 选择其它省市：列出程序目录里保存的其它省市地市列表（kmlist.ini 加时间后缀），
    /// 选中的列表换成 kmlist.ini，再打开地市选择窗口
    /// </summary>
    public partial class FrmAreaSel : Form
    {
        public FrmAreaSel()
        {
            InitializeComponent();
            List<areaInfo> arealist = new List<areaInfo>();
            arealist.Add(new areaInfo { areaFile = "0", areaName = "请选择" });
            foreach (string file in Directory.GetFiles(Application.StartupPath, "kmlist.ini*"))
            {
                if (Path.GetFileName(file).ToLower() == "kmlist.ini") continue;
                List<string> retlist = FileSystemOperation.ReadMultiFileToList(file, "GB2312");
                if (retlist.Count < 1) continue;
                arealist.Add(new areaInfo { areaFile = file, areaName = StringOper.GetMidStr(retlist[0], "<", ">") + "等" + retlist.Count + "个地市" });
            }
            combAreaList.DataSource = arealist;
            combAreaList.ValueMember = "areaFile";
            combAreaList.DisplayMember = "areaName";
        }
        private class areaInfo
        {
            public string areaFile { get; set; } = " ";
            public string areaName { get; set; } = " ";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string areaFile = combAreaList.SelectedValue.ToString();
            if (!File.Exists(areaFile))
            {
                MessageBox.Show("请选择您考试所在省市！");
                return;
            }
            //当前列表加时间后缀保存，选中的列表作为地市列表
            string kmfile = Application.StartupPath + "\\kmlist.ini";
            if (File.Exists(kmfile)) File.Move(kmfile, kmfile + new StringOper().GetTimeRnd());
            File.Move(areaFile, kmfile);
            new FrmCitySel().ShowDialog();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
