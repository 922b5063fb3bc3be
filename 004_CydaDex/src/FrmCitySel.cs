/*
 * Reads kmlist.ini from the program folder, one entry per line, and binds it to the drop-down,
 * showing the text between "<" and ">" while keeping the whole line as the value. A "0"
 * placeholder comes first. Picking an item shows the choice in lblShow. OK checks the value's
 * shape, writes it to the file named by ConfigFile.getKmFile, closes the listed processes and
 * starts one of two executables before closing the form. The bottom label can rename kmlist.ini
 * away and opens FrmAreaSel instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalneVik.BLL.TDAL;
using Common;

namespace CydaDex
{
    public partial class FrmCitySel : Form
    {
        public FrmCitySel()
        {
            InitializeComponent();
            string kmfile = Application.StartupPath + "\\kmlist.ini";
            List<string> retlist = FileSystemOperation.ReadMultiFileToList(kmfile, "GB2312");
            List<cityInfo> citylist = new List<cityInfo>();
            citylist.Add(new cityInfo { cityValue = "0", cityName = "请选择" });
            foreach (string str in retlist)
            {
                string name = StringOper.GetMidStr(str, "<", ">");
                citylist.Add(new cityInfo { cityValue = str, cityName = name });
            }
            combAreaList.DataSource = citylist;
            combAreaList.ValueMember = "cityValue";
            combAreaList.DisplayMember = "cityName";
            // These are hidden after the DataSource is bound, so a selection change raised during
            // binding does not leave lblShow showing.
            lblHiden.Visible = false;
            lblShow.Visible = false;

        }
        private class cityInfo
        {
            public string cityValue {get;set;} = " ";
            public string cityName {get;set;} = " ";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string strv = combAreaList.SelectedValue.ToString();
            // A value is accepted only if it has at least 10 characters and contains "<", "-", "["
            // and "]". The placeholder "0" fails this check, so the user is asked to choose again.
            if (!((strv.Length >= 10) && (strv.IndexOf("<") >= 0) && (strv.IndexOf("-") >= 0) && (strv.IndexOf("[") >= 0) && (strv.IndexOf("]") >= 0)))
            {
                MessageBox.Show("请选择您考试所在地市！");
                return;
            }
            string kmfile = new ConfigFile().getKmFile();
            FileSystemOperation.WriteFile(kmfile, strv, "GB2312");
            MessageBox.Show("已选择-" + combAreaList.Text + "，将重新打开考试软件！");
            selectKm();
        }
        private void selectKm()
        {
            FileSystemOperation.CloseRunApp("zalnevik");
            FileSystemOperation.CloseRunApp("BridaLin");
            FileSystemOperation.CloseRunApp("ObretoUpdate");
            FileSystemOperation.CloseRunApp("zxsqld");
            FileSystemOperation.CloseRunApp("zalnevik");
            FileSystemOperation.CloseRunApp("BridaLin");
            // ConfigFile.isJiaoAppPath picks which executable to start. If that file is missing,
            // nothing is started, but the form still closes.
            if (new ConfigFile().isJiaoAppPath())
            {
                string jiaoFile = Application.StartupPath + "\\BridaLin.exe";
                if (File.Exists(jiaoFile))
                {
                    Process.Start(jiaoFile);
                }
            }
            else
            {
                string puPath = Application.StartupPath + "\\zalnevik.exe";
                if (File.Exists(puPath))
                {
                    Process.Start(puPath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
            }
            Close();
        }
        private void combAreaList_SelectedIndexChanged(object sender, EventArgs e)
        {
            comSelect();
            lblShow.Visible = true;
        }
        private void comSelect()
        {
            lblShow.Text = "您选择的是：" + combAreaList.Text;
            // lblHiden holds the raw line of the selected entry and is never made visible.
            lblHiden.Text = combAreaList.SelectedValue.ToString();
        }

        private void lblElseArea_Click(object sender, EventArgs e)
        {
            string str = "选择其它省市，还要保留本省信息吗？\r\n\r\n是-保留\r\n否-删除\r\n取消-继续选择本省信息";
            DialogResult dlr = MessageBox.Show(str, "请仔细阅读", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dlr == DialogResult.Cancel)
            {
                return;
            }
            // "No" renames kmlist.ini with a GetTimeRnd suffix, and any error is swallowed. "Yes"
            // leaves the file in place. Either way FrmAreaSel opens next.
            if (dlr == DialogResult.No)
            {
                try
                {
                    string oldfile = Application.StartupPath + "\\kmlist.ini";
                    string newfile = oldfile + new StringOper().GetTimeRnd();
                    File.Move(oldfile, newfile);
                }
                catch { }
            }
            FrmAreaSel frm = new FrmAreaSel();
            // ShowDialog blocks until FrmAreaSel closes; only then does this form close.
            frm.ShowDialog();
            Close();
        }
    }
}
