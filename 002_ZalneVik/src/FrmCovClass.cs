/*
 * Shows the current user's profile page and submitted-score page from the score site in two
 * embedded browsers, with QR codes for both, and builds per-exam and per-unit score-submission
 * URLs as clickable QR codes. The constructor binds the exam and unit grids, settles pcUserId,
 * then calls SetPosition, which needs pcUserId because every URL embeds it. autoSubmit looks for a
 * success marker in the loaded pages and writes marker files. It runs after each page load, on
 * refresh and on close. Grid data is shared through CommonData.AllExamList and AllUnitList, and
 * CommonData.tmpString receives the chosen unit's class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using ZalneVik.Models;

namespace ZalneVik
{
    public partial class FrmCovClass : Form
    {

        /// <summary>
        /// Id placed in every URL and written by autoSubmit; it is the PC's pcNumZcm, with
        /// ReadOnly's order number appended when the looked-up khh starts with freeKhhPre.
        /// </summary>
        String pcUserId;

        public FrmCovClass()
        {
            InitializeComponent();

            this.Icon = CommonData.appIcon;

            // The grid setup does not read pcUserId; only the click handlers, which run later, do.
            SetExamList();

            SetUnitList();
            pcUserId = CommonData.curPC.pcNumZcm;

            String khh = new BLL.SysRegInfo().GetKhhByZcm(CommonData.curPC.pcNumZcm);
            // IndexOf returning 0 means khh begins with the prefix; autoSubmit repeats this test,
            // so the two must stay in step.
            if (khh.IndexOf(CommonData.freeKhhPre) == 0)
            {
                pcUserId = CommonData.curPC.pcNumZcm + new  BLL.SysRegInfo().ReadOrderNo();
            }

            // Must come after pcUserId is final, since both browser URLs and both QR codes are
            // built from it.
            SetPosition();
        }

        private void SetPosition()
        {
            // One suffix is shared by both URLs, so each browser and its QR code point at the same
            // address.
            String rnd = "?r=" + new StringOper().GetTimeRnd();
            String url1 = CommonData.userScoreUrl + "User/loguser/" + pcUserId + rnd;
            String url2 = CommonData.userScoreUrl + "User/userscore/" + pcUserId + rnd;

            webBUser.Navigate(url1);
            webBScore.Navigate(url2);

            picUser.Image = new FrmUIDesign().intQrCode(url1, 150);
            picScoreList.Image = new FrmUIDesign().intQrCode(url2, 150);

            // Replaces the shorter text that the designer assigns to this box.
            richTextBox2.Text = "当您的电脑不能上网，或者网络状况不好时，或者没有自动提交成功时，\r\n都可以用手机扫码来提交您的练习成绩。\r\n若有网也可以点击二维码手动提交。\r\n\r\n常用的扫码APP有：QQ、UC浏览器、小米浏览器、微信等。";
        }

        #region 4个练习提交界面

        /// <summary>
        /// A null shared list is replaced by an empty one stored back in CommonData, so the grid
        /// and later readers see the same object. Every generated column is hidden, then three are
        /// shown by property name; those names must exist on Examination or the indexer throws. The
        /// unnamed button column is added on each call, so this runs only once.
        /// </summary>
        void SetExamList()
        {
            if (CommonData.AllExamList == null)
                CommonData.AllExamList = new List<Examination>();

            dGridExamList.DataSource = CommonData.AllExamList;
            dGridExamList.Visible = true;

            for (int i = 0; i < dGridExamList.ColumnCount; i++)
            {
                dGridExamList.Columns[i].Visible = false;
            }

            // With Fill mode the widths are proportional: 18, 28, 12 and the button's 20 sum to
            // 78, so eName gets about 23% of the width.
            dGridExamList.Columns["eName"].Visible = true;
            dGridExamList.Columns["eName"].FillWeight = 18;
            dGridExamList.Columns["eName"].HeaderText = "考场名称";

            dGridExamList.Columns["eLastTime"].Visible = true;
            dGridExamList.Columns["eLastTime"].FillWeight = 28;
            dGridExamList.Columns["eLastTime"].HeaderText = "最后答题时间";

            dGridExamList.Columns["eGoodScore"].Visible = true;
            dGridExamList.Columns["eGoodScore"].FillWeight = 12;
            dGridExamList.Columns["eGoodScore"].HeaderText = "成绩";

            DataGridViewButtonColumn dCol = new DataGridViewButtonColumn();
            dCol.FillWeight = 20;
            dCol.HeaderText = "二维码";
            dCol.UseColumnTextForButtonValue = true; //将列的Text作为按钮上的文本
            dCol.Text = "生成二维码";
            dGridExamList.Columns.Add(dCol);
        }

        /// <summary>
        /// RowIndex is -1 for header clicks, which are ignored; only clicks in the button column
        /// produce a submission URL.
        /// </summary>
        private void dGridExamList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dGV = (DataGridView) sender;
            if (e.RowIndex < 0)
                return;

            DataGridViewColumn dCol = dGV.Columns[e.ColumnIndex];
            if (dCol is DataGridViewButtonColumn)
            {
                // eNo is zero-based, so eNo 2 gives "EXAM3". The score is scaled by 100 and
                // rounded by Convert.ToInt32, so 87.5 becomes "8750".
                String ename = "EXAM" + (StringOper.ObjectToInt(dGV.Rows[e.RowIndex].Cells["eNo"].Value) + 1);
                double gScore = StringOper.ObjectToNum(dGV.Rows[e.RowIndex].Cells["eGoodScore"].Value);
                String strGScore = Convert.ToInt32(gScore * 100).ToString();

                lblExamInfo.Text = "当前：" + dGV.Rows[e.RowIndex].Cells["eName"].Value + "," + gScore;

                String url = CommonData.userScoreUrl + "User/submitscore/" + pcUserId + "_" + ename + "_" + strGScore;

                picSubmitScore.Image = new FrmUIDesign().intQrCode(url, 150);
                // Tag keeps the URL so picSubmitScore_Click can open it; it stays null until a
                // button is clicked.
                picSubmitScore.Tag = url;
            }
        }

        #endregion

        #region 单元提交界面
        /// <summary>
        /// The unit list is fetched once and cached in CommonData. The detail grid is filled with
        /// unit 0 only if nothing is bound yet.
        /// </summary>
        void SetUnitList()
        {
            if (CommonData.AllUnitList == null)
                CommonData.AllUnitList = new BLL.UnitInfoManager().GetUnitList();

            dGridUnitList.DataSource = CommonData.AllUnitList;

            for (int i = 0; i < dGridUnitList.ColumnCount; i++)
            {
                dGridUnitList.Columns[i].Visible = false;
            }

            dGridUnitList.Columns["uName"].Visible = true;
            dGridUnitList.Columns["uName"].HeaderText = "单元列表";

            if (dGridUnitDetail.DataSource == null)
            {
                SetUnitDetail(0);
            }

            dGridUnitDetail.Visible = true;
        }

        /// <summary>
        /// Rebinds the detail grid on every unit click; a null result becomes an empty list, so the
        /// grid is cleared instead of kept stale.
        /// </summary>
        void SetUnitDetail(int uNo)
        {
            List<UnitDetail> uDetailList = BLL.UnitInfoManager.GetUnitDetailByNo(uNo);
            if (uDetailList == null)
                uDetailList = new List<UnitDetail>();

            dGridUnitDetail.DataSource = uDetailList;

            for (int i = 0; i < dGridUnitDetail.ColumnCount; i++)
            {
                dGridUnitDetail.Columns[i].Visible = false;
            }

            dGridUnitDetail.Columns["uName"].Visible = true;
            dGridUnitDetail.Columns["uName"].FillWeight = 26;
            dGridUnitDetail.Columns["uName"].HeaderText = "单元名称";

            dGridUnitDetail.Columns["eLastTime"].Visible = true;
            dGridUnitDetail.Columns["eLastTime"].FillWeight = 26;
            dGridUnitDetail.Columns["eLastTime"].HeaderText = "最后练习时间";

            dGridUnitDetail.Columns["eGoodScore"].Visible = true;
            dGridUnitDetail.Columns["eGoodScore"].FillWeight = 10;
            dGridUnitDetail.Columns["eGoodScore"].HeaderText = "成绩";

            DataGridViewButtonColumn dCol = new DataGridViewButtonColumn();
            dCol.Name = "colUnitQrButton";
            dCol.FillWeight = 16;
            dCol.HeaderText = "二维码";
            dCol.UseColumnTextForButtonValue = true; //将列的Text作为按钮上的文本
            dCol.Text = "生成二维码";
            // The named button column survives rebinding, so the Contains check stops a second
            // copy being added on each unit click.
            if (!dGridUnitDetail.Columns.Contains(dCol.Name))
                dGridUnitDetail.Columns.Add(dCol);
            // Needed because the hiding loop above also hid the existing button column.
            dGridUnitDetail.Columns[dCol.Name].Visible = true;
        }

        /// <summary>
        /// Any cell in a data row selects the unit; no column check is made here.
        /// </summary>
        private void dGridUnitList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dGV = (DataGridView) sender;
            if (e.RowIndex < 0)
                return;

            DataGridViewColumn dCol = dGV.Columns[e.ColumnIndex];
            {
                int uno = StringOper.ObjectToInt(dGV.Rows[e.RowIndex].Cells["uNo"].Value);
                SetUnitDetail(uno);

                CommonData.tmpString = StringOper.ObjectToString(dGV.Rows[e.RowIndex].Cells["uClass"].Value);
            }
        }

        private void dGridUnitDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dGV = (DataGridView) sender;
            if (e.RowIndex < 0)
                return;

            DataGridViewColumn dCol = dGV.Columns[e.ColumnIndex];
            if (dCol is DataGridViewButtonColumn)
            {
                // Name is "UNIT", then GetLeftStr of uClass with 1, a dash, and (uDno + 1) % 1000.
                // uDno 4 gives 5, and uDno 1000 wraps to 1.
                String uname = "UNIT" + StringOper.GetLeftStr(dGV.Rows[e.RowIndex].Cells["uClass"].Value.ToString(), 1) + "-" +
                               (StringOper.ObjectToInt(dGV.Rows[e.RowIndex].Cells["uDno"].Value) + 1) % 1000;
                double gScore = StringOper.ObjectToNum(dGV.Rows[e.RowIndex].Cells["eGoodScore"].Value);

                String strGScore = Convert.ToInt32(gScore * 100).ToString();

                // Unlike the exam label, this shows the built code rather than the display name.
                lblUnitInfo.Text = "当前：" + uname + "," + gScore;

                String url = CommonData.userScoreUrl + "User/submitscore/" + pcUserId + "_" + uname + "_" + strGScore;

                picUnitScore.Image = new FrmUIDesign().intQrCode(url, 150);
                picUnitScore.Tag = url;
            }
        }
        #endregion

        private void FrmCovClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            autoSubmit();
        }

        /// <summary>
        /// Both page texts are trimmed, have line breaks removed by DelEnterLine and are
        /// lowercased, so the marker matches in any letter case. A hit in either page writes "auto"
        /// to the submit file in GB2312. Free-prefix users also get pcUserId written to the order
        /// file. The method may run several times and rewrite the same files.
        /// </summary>
        private void autoSubmit()//写监控文件。
        {
            String html1 = webBUser.DocumentText;
            html1 = StringOper.DelEnterLine(html1.Trim()).ToLower();

            String html2 = webBScore.DocumentText;
            html2 = StringOper.DelEnterLine(html2.Trim()).ToLower();

            if (html1.IndexOf("zxrdsuccess") >= 0 || html2.IndexOf("zxrdsuccess") >= 0)
            {
                String crlFile = new BLL.StartData().getSubmitFile();
                FileSystemOperation.WriteFile(crlFile, "auto", "GB2312");

                String khh = new BLL.SysRegInfo().GetKhhByZcm(CommonData.curPC.pcNumZcm);
                if (khh.IndexOf(CommonData.freeKhhPre) == 0)
                {
                    String file = new BLL.StartData().getOrdrNoAndKhhFile();
                    FileSystemOperation.WriteFile(file, pcUserId, "GB2312");
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();


        }

        /// <summary>
        /// Navigation is asynchronous, so this autoSubmit sees whatever text is loaded now; the
        /// DocumentCompleted handlers check again once the new pages arrive.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetPosition();
            webBUser.Refresh();
            webBScore.Refresh();

            autoSubmit();
        }

        private void webBUser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            autoSubmit();
        }

        private void webBScore_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            autoSubmit();
        }

        /// <summary>
        /// Show followed at once by Hide creates the browse form with the URL without leaving its
        /// window on screen.
        /// </summary>
        private void picSubmitScore_Click(object sender, EventArgs e)
        {
            if (picSubmitScore.Tag == null)
                return;
            String url = picSubmitScore.Tag.ToString();

            FrmPubWebBrowse frmbw = new FrmPubWebBrowse(url);
            frmbw.Show();
            frmbw.Hide();
        }

        /// <summary>
        /// Same as picSubmitScore_Click, for the unit QR code's stored URL.
        /// </summary>
        private void picUnitScore_Click(object sender, EventArgs e)
        {
            if (picUnitScore.Tag == null)
                return;
            String url = picUnitScore.Tag.ToString();

            FrmPubWebBrowse frmbw = new FrmPubWebBrowse(url);
            frmbw.Show();
            frmbw.Hide();

        }
    }//end class
}
