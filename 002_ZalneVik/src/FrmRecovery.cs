using System;
using System.IO;
using System.Windows.Forms;
using Common;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik
{
    /// <summary>
    /// 恢复数据：把“清空记录”时备份的答题记录（按日期存放）复制回考生记录目录
    /// </summary>
    public partial class FrmRecovery : Form
    {
        public FrmRecovery()
        {
            InitializeComponent();
            this.Icon = CommonData.appIcon;
        }

        private void FrmRecovery_Load(object sender, EventArgs e)
        {
            lstBackup.Items.Clear();
            string[] dirs = Directory.GetDirectories(new BackupFilesService().getBackupFolder());
            Array.Sort(dirs);
            Array.Reverse(dirs);
            foreach (string d in dirs)
            {
                lstBackup.Items.Add(Path.GetFileName(d));
            }
            if (lstBackup.Items.Count > 0) lstBackup.SelectedIndex = 0;
            else lblInfo.Text = "没有备份的答题记录。";
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            if (lstBackup.SelectedItem == null)
            {
                MessageBox.Show("请先选择一个备份！", "恢复数据");
                return;
            }
            string bakPath = new BackupFilesService().getBackupFolder() + lstBackup.SelectedItem.ToString();
            FileSystemOperation.CopyFolder(bakPath, CommonData.ksAppDataPath);
            MessageBox.Show("已恢复" + lstBackup.SelectedItem + "备份的答题记录，重启软件后生效！", "恢复数据");
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
