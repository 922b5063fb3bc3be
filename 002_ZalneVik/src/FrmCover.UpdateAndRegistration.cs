/*
 * Handles software and question-bank updates, registration and payment help, settings buttons and
 * window dragging for the cover form. Behaviour branches on CommonData.appComClass and the
 * registration level CommonData.curPC.pcIsReg. When appComClass is 1, softUpdata compares version
 * strings and can restart into another executable. Otherwise it launches an external updater and
 * has timUpData poll a log file through manualUpdata until an end marker appears. When that marker
 * is found, the class list, unit list and exam list are reloaded. The form is borderless-style, so
 * labels act as drag handles using the shared downPoint field.
 */
using Common;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;
using ZalneVik.Models;

namespace ZalneVik
{
    public partial class FrmCover : Form
    {
        /// <summary>
        /// 软件更新
        /// </summary>
        private void softUpdata()
        {
            // Both conditions must hold: the mode must be 1 and the previous connection result
            // must contain "success"; anything else falls to the updater branch.
            if (CommonData.appComClass == 1
                && CommonData.conBackResult.IndexOf("success") >= 0)
            {
                CommonData.tmpString = "";//此处当作是否更新成功的标志位
                // The info download runs before the version check, so it happens even when no
                // upgrade is offered.
                new InitializationManager().downLoadKmFmInfo();

                //重启DalneTo.exe
                string msg_md5 = SysParaManager.GetJiaoSysValue("md5");
                // Dots are stripped before the right-hand six characters are taken, e.g. "1.0.2"
                // becomes "102" first; this value is compared with the stored "md5" value.
                string msg_ver = StringOper.GetRightStr(CommonData.frmProductVersion.Replace(".", ""), 6);
                // Any textual difference counts as a new version; there is no older/newer
                // ordering.
                if (msg_ver != msg_md5)
                {
                    DialogResult dr = MessageBox.Show("学生端已有新版本" + msg_md5 + "！\r\n要重启软件自动升级吗？", "软件更新" + msg_ver, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dr == DialogResult.OK)
                    {
                        string statFileName = Application.StartupPath + "\\" + "DalneTo.exe";
                        // The form is closed before the other executable is started; the backslash
                        // path is converted to the platform separator.
                        this.Close();
                        Process.Start(statFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    }
                }
                else
                {
                    MessageBox.Show("当前学生端与教师端版本一致" + msg_md5 + "！");
                }
            }
            else
            {
                string statFileName = Application.StartupPath + "\\" + "ObretoUpdate.exe";
                if (File.Exists(statFileName))
                {
                    // The updater is launched only above registration level 1; unregistered or
                    // level-1 machines skip both it and the polling timer.
                    if (CommonData.curPC.pcIsReg > 1)
                    {
                        Process.Start(statFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                        // The counter is reset so timUpData_Tick gets its full budget of ticks for
                        // this run.
                        timUpNum = 0;
                        timUpData.Enabled = true;//试题更新
                    }
                }
                // The version lookup runs on a new thread on either path through this branch, so
                // the caller is not held up by it.
                Thread z1 = new Thread(new ThreadStart(this.getVerGallaroStr));
                z1.Start();
            }
        }
        /// <summary>
        /// 试题更新
        /// </summary>
        private void timUpData_Tick(object sender, EventArgs e)
        {
            // Polling stops when manualUpdata reports 1 or when the counter passes 30, so at most
            // 31 ticks run per start.
            timUpNum = timUpNum + 1;
            int statFind = manualUpdata();
            if (statFind == 1 || timUpNum > 30)//有更新，退出
            {
                timUpData.Enabled = false;
            }
        }
        /// <summary>
        /// Returns 1 to stop polling and 0 to keep waiting. A missing log file also returns 1, so
        /// polling ends without reloading anything.
        /// </summary>
        private int manualUpdata()
        {
            string newFile = Directory.GetCurrentDirectory() + "\\tmpdata\\upfilelog.ini";
            if (!File.Exists(newFile)) return 1;
            int lastTime = new FileSystemOperation().getFileModiSpanTime(newFile, 0);//取得文件最后一次更改时间
            // A log whose modification span is 30 or more, as measured by getFileModiSpanTime with
            // argument 0, is treated as stale and ignored.
            if (lastTime >= 30) return 0;
            string upLogStr = FileSystemOperation.ReadSingleFile(newFile, "GB2312");
            // The log must contain the "end-updata.." marker; a partly written log keeps polling.
            if (upLogStr.IndexOf("end-updata..") < 0) return 0;
            CommonData.AllQClassList = null;
            CommonData.AllQClassList = new QuesClassManager().GetQClassList();

            // Clearing the load flags before each Set call makes the unit and exam lists rebuild
            // from the reloaded class list.
            this.isLoadUnit = false;
            this.SetUnitList();
            this.isLoadExam = false;
            this.SetExamList();

            this.lblDataVer.Text = "题库版本：" + CommonData.curSubject.verQues + "(" + CommonData.kmdm.ToUpper() + ").";
            // The update picture is moved to sit just right of the label, whose width changes with
            // the new version text.
            this.picUpdata.Left = this.lblDataVer.Left + this.lblDataVer.Width;
            this.timUpData.Enabled = false;

            return 1;
        }
        private void lblIsReg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FileSystemOperation.StartOrLog("openPath", "explorer.exe", Application.StartupPath);
        }
        //显示单元列表
        private void dGridUnitList_Paint(object sender, PaintEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            Color cPanelBack = Color.FromArgb(207, 207, 207);
            Pen penPanelBack = new Pen(cPanelBack);
            // Width-1 and Height-1 keep the right and bottom edges of the 1-pixel border inside
            // the grid's visible area.
            e.Graphics.DrawRectangle(penPanelBack, new Rectangle(0, 0, dg.Width - 1, dg.Height - 1));
        }
        private void split6Reg_Panel2_Paint(object sender, PaintEventArgs e)
        {
            // The same grey border is drawn on each settings panel by a fresh FrmUIDesign instance
            // on every paint.
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void split6Reg_Panel1_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void panSetData_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void panSetUserPath_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void panSetApp_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void panSetFont_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void panSetElse_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void splitConSelf_Panel1_Paint(object sender, PaintEventArgs e)
        {
            new FrmUIDesign().SetPanelBorder((Panel)sender, e, 202, 206, 219, "A", ButtonBorderStyle.Solid);
        }
        private void lblMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // downPoint is in label coordinates from MouseDown, so shifting the form by the
                // cursor's offset from it keeps the grabbed point under the pointer.
                this.Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
        }
        private void lblMove_MouseDown(object sender, MouseEventArgs e)
        {
            this.downPoint = new Point(e.X, e.Y);
        }
        private void lblSubject_MouseDown(object sender, MouseEventArgs e)
        {
            this.downPoint = new Point(e.X, e.Y);
        }
        private void lblSubject_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Location = new Point(this.Location.X + e.X - downPoint.X, this.Location.Y + e.Y - downPoint.Y);
            }
            // This runs on every mouse move over the label, with or without a pressed button.
            SetHomeDataInfo();
        }
        private void richTextReg_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            FileSystemOperation.StartOrLog("openLink", e.LinkText);
        }
        private void richTextHome_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            FileSystemOperation.StartOrLog("openLink", e.LinkText);
        }

        private void lblgrade_DoubleClick(object sender, EventArgs e)
        {
            // Only mode 0 reacts; other modes ignore the double-click.
            if (CommonData.appComClass == 0)
            {
                //启动因特学员定制界面
                string statFileName = Application.StartupPath + "\\" + "CydaDex.exe";
                if (File.Exists(statFileName))
                {
                    Process.Start(statFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
                else
                {
                    // If no local executable exists, the URL is opened instead and any failure to
                    // start it is swallowed.
                    try
                    {
                        Process.Start(CommonData.obretoUrl);
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void lblarea_DoubleClick(object sender, EventArgs e)
        {
            string statFileName = Application.StartupPath + "\\" + "setArea.exe";
            if (File.Exists(statFileName))
            {
                // The UI thread waits for the area tool to exit, then reloads subject info so that
                // the tool's changes are picked up.
                Process.Start(statFileName).WaitForExit();
                CommonData.curSubject = new SysSubjectManager().GetSysSubjectInfo();
            }
            else
            {
                lblgrade_DoubleClick(sender, e);
            }
        }
        private void lblSubject_DoubleClick(object sender, EventArgs e)
        {
            lblgrade_DoubleClick(sender, e);
        }
        private void lblSchool_Click(object sender, EventArgs e)
        {
            if (CommonData.appComClass == 1)
            {
                softUpdata();
            }
            else
            {
                lblgrade_DoubleClick(sender, e);
            }
        }

        private void btnSetElse_Click(object sender, EventArgs e)
        {
            // Joining a class needs mode 0 or 3 and registration level at least 1; the exam list
            // is refreshed before the dialog opens.
            if ((CommonData.appComClass == 0 || CommonData.appComClass == 3) && CommonData.curPC.pcIsReg >= 1)
            {
                SetExamList();
                FrmCovClass frmCC = new FrmCovClass();
                frmCC.ShowDialog();
            }
            else
            {
                MessageBox.Show("家庭单机版正式注册后才可以加入班级！");
            }
        }
        private void btnSetUp_Click(object sender, EventArgs e)
        {
            FrmRecovery frmRec = new FrmRecovery();
            frmRec.ShowDialog();
        }
        private void btnSetDel_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("您要清空答题记录吗？", "清空记录", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                BackupFilesService bu = new BackupFilesService();
                // Scores are backed up before the user path is deleted; reversing the order would
                // lose them.
                bu.BackUserScore();//先保存一下成绩信息
                new InitializationManager().delUserPath();

                string tmpPath = Application.StartupPath + "\\" + "tmp\\";
                FileSystemOperation.DeleteFile(tmpPath);
                // The temp folder is deleted and then recreated, so it exists but is empty
                // afterwards.
                FileSystemOperation.CreateFolderIfNotExist(tmpPath);
                // These two calls empty the data folders but keep the folders themselves.
                FileSystemOperation.DeleteFDWithoutSelf(CommonData.ksAppDataPath);
                FileSystemOperation.DeleteFDWithoutSelf("c:\\ksdata");

                MessageBox.Show("已清空答题记录，重启软件后生效！", "清空记录");
                string myFile = Application.StartupPath + "\\" + "sysexefiletime.txt";
                // The two timestamp files are removed after the message, then the form closes; the
                // message says the clearing takes effect on restart.
                FileSystemOperation.DeleteFile(myFile);
                myFile = Application.StartupPath + "\\" + "dataSysfiletime.txt";
                FileSystemOperation.DeleteFile(myFile);
                this.Close();
            }

        }

        private void btnSetSub_Click(object sender, EventArgs e)
        {
            FrmSubSet frmSub = new FrmSubSet();
            frmSub.ShowDialog();
        }

        private void txtRegSqm_Enter(object sender, EventArgs e)
        {
            // The Tag holds placeholder text and must be set, or ToString fails; on entry the
            // placeholder is cleared but typed text is kept.
            if (this.txtRegSqm.Text == this.txtRegSqm.Tag.ToString())
            {
                this.txtRegSqm.Text = "";
            }
            this.txtRegSqm.ForeColor = Color.Black;
        }

        private void txtRegSqm_Leave(object sender, EventArgs e)
        {
            // Blank or whitespace-only input restores the grey placeholder on leave.
            if (this.txtRegSqm.Text.Trim() == "")
            {
                this.txtRegSqm.Text = this.txtRegSqm.Tag.ToString();
                this.txtRegSqm.ForeColor = Color.Gray;
            }
            else
            {
                this.txtRegSqm.ForeColor = Color.Black;
            }
        }
        #region 随机测试
        private void btnSelfSuiJi_Click(object sender, EventArgs e)
        {
            this.startKs(400, examType.self);
        }
        /// <summary>
        /// 单机版，自测试
        /// </summary>
        private void btnSelfJiaoShi_Click(object sender, EventArgs e)
        {
            // Mode 1 starts a teacher-type exam with 300; every other mode starts a self test with
            // 400, the same as the random-test button.
            if (CommonData.appComClass == 1)
            {
                this.startKs(300, examType.jiao);
            }
            else
            {
                this.startKs(400, examType.self);
            }
        }
        #endregion
        #region 自动付款注册
        //加载注册二维码
        private void loadPayEwm()
        {
            // The name placed in the payment link comes from the text between braces in the
            // subject file, falls back to kmdm when blank, and is replaced by the customer number
            // when that number starts with the free prefix.
            var km = new ConfigFile().getKmFile();
            string tmp = FileSystemOperation.ReadSingleFile(km, "GB2312");
            var iNamekm = StringOper.GetMidStr(tmp, "{", "}");
            if (iNamekm.Trim() == "") iNamekm = CommonData.kmdm;
            var posKhh = new SysRegInfo().GetKhhByZcm(CommonData.curPC.pcNumZcm);
            if (posKhh.IndexOf(CommonData.freeKhhPre) == 0) iNamekm = posKhh;
            var urlStr = CommonData.curSubject.wxpay;
            //表示未更改地址
            if (urlStr.ToLower().IndexOf("vendor.example/") <= 0 && urlStr.ToLower().IndexOf("vendor-net.example/") <= 0 && urlStr.ToLower().IndexOf("exam-portal.example/") <= 0)
            {
                urlStr = "http://pay.vendor-net.example/pay.php?iname=" + iNamekm;
            }
            // The QR image is 120 in size and drawn in dark green; the label beside it is moved 25
            // pixels past the image's right edge.
            this.picRegPay.Image = new FrmUIDesign().intQrCode(urlStr, 120, "#007000");
            this.lblRegTaobao.Left = picRegPay.Left + picRegPay.Width + 25; //图标的左边
            this.lblRegTaobao.Tag = CommonData.obretoUrl + "Payment/stu/" + iNamekm;
        }
        #endregion
        #region 微信咨询
        private void picWeiXin_Click(object sender, EventArgs e)
        {
            WeiXinHelp();
        }
        private void WeiXinHelp()
        {
            // In mode 1 the help message is suppressed entirely.
            if (CommonData.appComClass == 1) return;
            var msg = "请扫码关注，\r\n直接打字咨询，\r\n 8:00-22:00 真人回复";
            MessageBox.Show(msg, "欢迎微信咨询 examhelp01", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void lblWeixSaoInf_Click(object sender, EventArgs e)
        {
            WeiXinHelp();
        }
        private void lblWeiXin2_Click(object sender, EventArgs e)
        {
            WeiXinHelp();
        }
        #endregion
        #region 注册付款授权码帮助
        private void lblRegPayInfo2_Click(object sender, EventArgs e)
        {
            SelfPayHelp();
        }
        private void lblRegPayInfo1_Click(object sender, EventArgs e)
        {
            SelfPayHelp();
        }
        private void picRegPay_Click(object sender, EventArgs e)
        {
            SelfPayHelp();
        }
        private void SelfPayHelp()
        {
            // Mode 1 shows no payment help, matching the WeChat help behaviour.
            if (CommonData.appComClass == 1) return;
            var msg = "扫码付款，完成后，\r\n\r\n支付宝付款的，授权码会自动显示在您的支付宝上；\r\n\r\n微信付款的，授权码会自动显示在您的微信上；\r\n\r\n不需要你您的个人信息。";
            MessageBox.Show(msg, "付款结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void lblGetPayZCM_Click(object sender, EventArgs e)
        {
            var msg = "付款后授权码自动显示在您手机屏幕上。\r\n\r\n如果不小心关了这个手机界面，\r\n\r\n请找到您的订单详情，\r\n\r\n商户单号(商家订单号)可以作为授权码\r\n\r\n";
            MessageBox.Show(msg, "查询授权码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void lblHelpSqm_Click(object sender, EventArgs e)
        {
            var msg = "授权码是23位数字。\r\n\r\n若您扫码购买后，没注意到授权码，\r\n可以填写商户单号(一般是17或18开\r\n头，请在账单详情中找)。";
            MessageBox.Show(msg, "如何填写授权码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
        #region 题库预览
        /// <summary>
        /// 试题进行预览
        /// </summary>
        private void btnDataPreview_Click(object sender, EventArgs e)
        {
            string msg;
            string caption = "试题预览";
            // Preview needs registration level 2 or more; otherwise the registration tab is shown
            // instead.
            if (CommonData.curPC.pcIsReg < 2)
            {
                msg = "软件尚未注册，请您注册！";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.tabControl1.SelectedTab = tabPageReg;
                return;
            }
            // A non-empty value shorter than 4 characters is treated as the selected question type
            // code.
            if (CommonData.tmpString != "" && CommonData.tmpString.Length < 4)
            {
                if (QuesClassManager.IsChoiceQues(CommonData.tmpString))
                {
                    msg = "选择判断题类型数据太多，加载太慢！\r\n我不预览了。";
                    DialogResult dr = MessageBox.Show(msg, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    // OK cancels the preview; Cancel also opens nothing, since the preview form is
                    // only shown for non-choice types.
                    if (dr == DialogResult.OK) return;
                }
                else
                {
                    FrmCovPreview frmCovPv = new FrmCovPreview();
                    frmCovPv.ShowDialog();
                }

            }
            else
            {
                msg = "请先选一个上面的题目类型！";
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        //显示分类
        private void lblUnitName_DoubleClick(object sender, EventArgs e)
        {
            // The preview button is hidden until the unit name is double-clicked.
            this.btnDataPreview.Visible = true;
        }
        #endregion

        #region 显示注册界面
        private void split6Reg_DoubleClick(object sender, EventArgs e)
        {
            this.split6Reg.Panel2.Visible = true;//显示注册说明内容
        }

        private void tabPageReg_DoubleClick(object sender, EventArgs e)
        {
            this.split6Reg.Panel2.Visible = true;//显示注册说明内容
        }

        #endregion
        private void btnMinWindow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void chckExamStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (chckExamStyle.Checked == false)
            {
                // qiangzhiExam runs first; a red checkbox after it means the teacher has forced
                // the full exam mode, so the box is re-checked.
                qiangzhiExam();
                if (chckExamStyle.ForeColor == System.Drawing.Color.Red)
                {
                    MessageBox.Show("老师已将模拟考场设置为 强制“全真考场模式”！");
                    // Setting Checked raises this handler again, which writes "1"; the outer call
                    // then writes "1" as well.
                    chckExamStyle.Checked = true;
                }
            }
            string strFile = new StartData().getExamStyleFile();
            string strValue = "0";
            // The file stores "1" for checked and "0" for unchecked, in GB2312.
            if (chckExamStyle.Checked) strValue = "1";
            FileSystemOperation.WriteFile(strFile, strValue, "GB2312");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if the designer created
            // it; the base class always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
