/*
 * Drives the practice screens of the cover form. It fills the unit-detail and saved-question
 * grids, writes a finished session's scores back into a grid row, and starts unit, exam or
 * saved-question practice. Starting a session fills the shared CommonData fields, prepares the
 * user folders and paper data, opens the matching exam or login form and hides this form. A unit
 * row's number packs the unit and the row index: uNo = uDno / 1000 - 1 and idx = uDno % 1000. It
 * also builds the software-help panel, and for class M03 switches the grading style by renaming
 * three executables.
 */
using System;
using System.Collections.Generic; 
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Common;
using System.Data.OleDb;

using ZalneVik.BLL;
using ZalneVik.Models;
using ZalneVik.BLL.TDAL;
using ValriNo;

namespace ZalneVik
{
    public partial class FrmCover : Form
    {
        /// <summary>
        /// Binds the detail rows of unit uNo and shows five data columns with fill weights 27, 28,
        /// 13, 13 and 12, plus a button column of weight 16. Every column is hidden first, so
        /// columns left over from an earlier binding stay out of view.
        /// </summary>
        private void SetUnitDetail(int uNo)
        {
            List<UnitDetail> lstNodod = UnitInfoManager.GetUnitDetailByNo(uNo);
            // A null result is swapped for an empty list, so the grid is bound to an empty list
            // and not to null.
            if (lstNodod == null) lstNodod = new List<UnitDetail>();
            dGridUnitDetail.DataSource = lstNodod;
            // This also hides the button column added by an earlier call, which is why that column
            // is made visible again at the end.
            for (int i = 0; i < dGridUnitDetail.ColumnCount; i++)
            {
                dGridUnitDetail.Columns[i].Visible = false;
            }
            dGridUnitDetail.Columns["uName"].Visible = true;
            dGridUnitDetail.Columns["uName"].FillWeight = 27;
            dGridUnitDetail.Columns["uName"].HeaderText = "单元名称";

            dGridUnitDetail.Columns["eLastTime"].Visible = true;
            dGridUnitDetail.Columns["eLastTime"].FillWeight = 28;
            dGridUnitDetail.Columns["eLastTime"].HeaderText = "最后练习时间";

            dGridUnitDetail.Columns["eGoodScore"].Visible = true;
            dGridUnitDetail.Columns["eGoodScore"].FillWeight = 13;
            dGridUnitDetail.Columns["eGoodScore"].HeaderText = "最高分";

            dGridUnitDetail.Columns["eLastScore"].Visible = true;
            dGridUnitDetail.Columns["eLastScore"].FillWeight = 13;
            dGridUnitDetail.Columns["eLastScore"].HeaderText = "最后分";

            dGridUnitDetail.Columns["eDoTimes"].Visible = true;
            dGridUnitDetail.Columns["eDoTimes"].FillWeight = 12;
            dGridUnitDetail.Columns["eDoTimes"].HeaderText = "次数";
        
            //最后一列
            DataGridViewButtonColumn btnColumn = new DataGridViewButtonColumn();
            btnColumn.Name = "colUnitStartButton";
            btnColumn.FillWeight = 16;
            btnColumn.HeaderText = "开始练习";
            btnColumn.UseColumnTextForButtonValue = true;
            btnColumn.Text = "开始练习";
            // The button column is added only the first time; later calls drop the new object and
            // re-show the existing column by its name.
            if (!dGridUnitDetail.Columns.Contains(btnColumn.Name))
                dGridUnitDetail.Columns.Add(btnColumn);
            dGridUnitDetail.Columns[btnColumn.Name].Visible = true;

        }
        /// <summary>
        /// Writes the latest score into the exam-list row whose index equals CommonData.curExamNo,
        /// with both scores rounded to two decimals. It does nothing when no row is current or the
        /// index is out of range.
        /// </summary>
        public void SetExamUserScore(UserScore uTmpScore)
        {
            if (dGridExamList.CurrentRow == null) return;
            int cRow = CommonData.curExamNo;
            if (cRow < 0) return;
            if (cRow >= dGridExamList.Rows.Count) return;

            dGridExamList.Rows[cRow].Cells["eLastTime"].Value = uTmpScore.eLastTime;
            dGridExamList.Rows[cRow].Cells["eGoodScore"].Value = Math.Round(uTmpScore.eGoodScore, 2);
            dGridExamList.Rows[cRow].Cells["eLastScore"].Value = Math.Round(uTmpScore.eLastScore, 2);
            dGridExamList.Rows[cRow].Cells["eDoTimes"].Value = uTmpScore.eDoTimes;
        }
        /// <summary>
        /// Finds the row from the low three digits of CommonData.curExamNo, the same row index that
        /// stratUnitLx decodes from uDno. For example, 3005 gives row 5.
        /// </summary>
        public void SetUnitUserScore(UserScore uTmpScore)
        {
            if (dGridUnitDetail.CurrentRow == null) return;
            int cRow = CommonData.curExamNo % 1000;
            if (cRow < 0) return;
            if (cRow >= dGridUnitDetail.Rows.Count) return;

            dGridUnitDetail.Rows[cRow].Cells["eLastTime"].Value = uTmpScore.eLastTime;
            dGridUnitDetail.Rows[cRow].Cells["eGoodScore"].Value = Math.Round(uTmpScore.eGoodScore, 2);
            dGridUnitDetail.Rows[cRow].Cells["eLastScore"].Value = Math.Round(uTmpScore.eLastScore, 2);
            dGridUnitDetail.Rows[cRow].Cells["eDoTimes"].Value = uTmpScore.eDoTimes;
        
        }
        /// <summary>
        /// Binds every saved question and hides the generated columns. It inserts a checkbox column
        /// at position 0, bound through DataPropertyName to the IsChecked property, shows four
        /// columns and appends a "startDo" button column.
        /// </summary>
        private void SetSignList()
        {            
            dGridSign.Visible = true;            
            dGridSign.DataSource = SignQuesManager.getAllSignQuess();

            for (int i = 0; i < dGridSign.ColumnCount; i++)
            {
                dGridSign.Columns[i].Visible = false;
            }
            DataGridViewCheckBoxColumn chckCol = new DataGridViewCheckBoxColumn();
            chckCol.HeaderText = "选";
            chckCol.Name = "IsChecked";
            chckCol.TrueValue = true;
            chckCol.FalseValue = false;
            chckCol.DataPropertyName = "IsChecked";
            chckCol.FillWeight = 5;
            dGridSign.Columns.Insert(0, chckCol);

            // qClass stays hidden, but the click, start and delete handlers still read its value
            // from each row.
            dGridSign.Columns["qClass"].FillWeight = 0.01f;//类型
            dGridSign.Columns["qClass"].Visible = false;

            dGridSign.Columns["qCName"].Visible = true;
            dGridSign.Columns["qCName"].FillWeight = 15;//类型
            dGridSign.Columns["qCName"].HeaderText = "类型";

            dGridSign.Columns["qNo"].Visible = true;
            dGridSign.Columns["qNo"].FillWeight = 8;
            dGridSign.Columns["qNo"].HeaderText = "号";

            dGridSign.Columns["qDescription"].Visible = true;
            dGridSign.Columns["qDescription"].FillWeight = 30;
            dGridSign.Columns["qDescription"].HeaderText = "题目描述";

            dGridSign.Columns["qTitle"].Visible = true;
            dGridSign.Columns["qTitle"].FillWeight = 40;
            dGridSign.Columns["qTitle"].HeaderText = "题目要求";

            DataGridViewButtonColumn btnColumn = new DataGridViewButtonColumn();            
            btnColumn.FillWeight = 16;
            btnColumn.Name = "startDo";
            btnColumn.HeaderText = "开始练习";
            btnColumn.UseColumnTextForButtonValue = true;
            btnColumn.Text = "练习本题";
            dGridSign.Columns.Add(btnColumn);
        }
        /// <summary>
        /// Header clicks (RowIndex -1) are ignored. A row click loads that unit's details and keeps
        /// its uClass in CommonData.tmpString, the same field that btnSignStart_Click later fills
        /// with a selection list.
        /// </summary>
        private void dGridUnitList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView myGrid = (DataGridView)sender;
            if (e.RowIndex < 0)
            {
                return;
            }
            int uNo = StringOper.ObjectToInt(myGrid.Rows[e.RowIndex].Cells["uNo"].Value);
            SetUnitDetail(uNo);

            CommonData.tmpString = StringOper.ObjectToString(myGrid.Rows[e.RowIndex].Cells["uClass"].Value);
        }

        /// <summary>
        /// Any data-row click reads uDno, but practice starts only when the clicked column is a
        /// button column.
        /// </summary>
        private void dGridUnitDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridView myGrid = (DataGridView)sender;
            int eDno = Convert.ToInt32(myGrid.Rows[e.RowIndex].Cells["uDno"].Value);

            //若是按钮，则启动单元练习模块
            if (e.RowIndex < 0) return;
            DataGridViewColumn column = myGrid.Columns[e.ColumnIndex];
            if (column is DataGridViewButtonColumn)
            {
                stratUnitLx(eDno);
            }
        }

        /// <summary>
        /// Decodes the packed number and picks the detail from a freshly loaded list. For example,
        /// 3005 gives uNo 2 and idx 5. The list must be in the same order as the grid rows.
        /// </summary>
        private void stratUnitLx(int uDno)
        {
            int uNo = uDno / 1000 - 1;
            int idx = uDno % 1000;
            List<UnitDetail> lstUInfo = UnitInfoManager.GetUnitDetailByNo(uNo);
            UnitDetail objUDetail = lstUInfo[idx];
            stratSigleClassLx(objUDetail);
        }
        /// <summary>
        /// Sets up and opens one practice session for a single unit detail. When qiangzhiJiaoEx
        /// reports a forced hand-in, it runs startKs(300, jiao) instead. Otherwise it fills
        /// CommonData in a fixed order: user, paths, exam, paper data and memo id. Only after that
        /// does it open the form chosen by the first question's class letter and hide this form.
        /// </summary>
        private void stratSigleClassLx(UnitDetail objUDetail)
        {
            RefreshLink();
            #region 加载检查人及其提交路径
            bool qzjiao = qiangzhiJiaoEx();
            if (qzjiao)
            {
                startKs(300, examType.jiao);
            }
            else
            {
                // Details whose low three digits are 0 skip the registration check. For the
                // others, an IsRegState result below 2 stops the start. The saved-question number
                // 301999 ends in 999, so it is always checked.
                int uDno = objUDetail.uDNo;
                //只有点了练习，才登记日志
                if(uDno % 1000 >0)
                    if (IsRegState(examType.unit, uDno, 0) < 2) return;
                // Loads a fixed user record by its number and replaces its name with the text box
                // contents, commas removed.
                CommonData.curUser = new SysUserManager().GetUserByNo("863170666");
                CommonData.curUser.userName = txtUserName.Text.Replace(",", "");
                //增加检查人
                string uset2Path = SysParaManager.GetSysValue("userSet2Path");
                // The userSet2Path setting is acted on only when it is longer than three
                // characters; the path is deleted and then created again as a folder.
                if (uset2Path.Length > 3)
                {                    
                    FileSystemOperation.DeleteFile(uset2Path);
                    FileSystemOperation.CreateFolderIfNotExist(uset2Path);
                }
                #endregion
                //准备检查人试卷
                CommonData.userTruePath = new InitializationManager().GetTrueUserPath();
                // The "[ksno]" placeholder is replaced with the user number first, and
                // replaceRandPath then works on that result.
                CommonData.userTruePath = CommonData.userTruePath.Replace("[ksno]", CommonData.curUser.userNo);                                
                CommonData.userTruePath = new CurPaperService().replaceRandPath(CommonData.userTruePath);
                CommonData.userShowPath = new InitializationManager().GetShowUserPath();
                new InitializationManager().delUserPath();
                #region 准备试卷数据源
                //准备试卷数据源
                #region 加载试题集合
                CommonData.examType = examType.unit;
                // curExamNo keeps the packed uDno, so SetUnitUserScore can later find the row with
                // % 1000.
                CommonData.curExamNo = uDno;
                CommonData.curExamination = new ExaminationManager().GetExamByUnitDetail(objUDetail);
                // Resets the session's scoring state: firstScore to -1, subScore to 0 and
                // firstScList to empty.
                CommonData.firstScore = -1;
                CommonData.subScore = 0;
                CommonData.firstScList = "";
                #endregion
                #region 初始化数据文件
                int totalQues = new PaperManager().GetCurPaperDataList(CommonData.curExamination);
                progInitUnit.Visible = true;
                // The progress bar is shown only while initDataFile runs.
                new PaperManager().initDataFile(progInitUnit);
                progInitUnit.Visible = false;
                if (SysParaService.kmNcreClass() == 1)
                {
                    //复制整个目录到Source目录下
                    string nsPath = StringOper.DelRightChar(CommonData.userTruePath, '\\') + "_Source";
                    // For kmNcreClass 1, the whole user folder is copied to a sibling folder whose
                    // name ends in "_Source".
                    FileSystemOperation.CopyFolder(CommonData.userTruePath, nsPath);
                }                
                #endregion
                #endregion                
                #region 进入笔试模式或者上机模式
                CommonData.ksExamName = CommonData.curExamination.eName + "[单元]";
                // 301999 is the uDNo that dGridSign_CellContentClick gives a single saved
                // question, so it gets the saved-question suffix instead of the unit one.
                if (CommonData.curExamNo == 301999) CommonData.ksExamName = CommonData.curExamination.eName + "[收藏]";
                // A new memo id is made per session, and setKaoshiScore presets the score under
                // that id.
                CommonData.curMemoId = GetMyMeme();
                //预置考试分数
                new ExamPub().setKaoshiScore(CommonData.curMemoId);
                CommonData.curQuesId = 0;
                // Unlike the earlier step, this folder creation has no length guard.
                FileSystemOperation.CreateFolderIfNotExist(uset2Path);

                #region 进入考试界面
                // The first character of the first paper item's class picks the form: A to D and Y
                // open the choice or main exam form, Z opens the typing form, and any other letter
                // opens the operation form.
                switch (CommonData.curPaperList[0].qClass.Substring(0, 1))
                {
                    case "A":
                    case "B":
                    case "C":
                    case "D":
                    case "Y":
                        // isJiaoJuan is true only while the old FrmMainExam closes, and it is back
                        // to false before the new form opens.
                        CommonData.isJiaoJuan = true;
                        new ExamPub().CloseFormByName("FrmMainExam");
                        CommonData.isJiaoJuan = false;
                        
                        // With kmNcreClass 1, both choice-style forms are closed and FrmMNChoice
                        // opens in place of FrmMainExam.
                        if (SysParaService.kmNcreClass() == 1)
                        {
                            new ExamPub().CloseFormByName("FrmMNChoice");
                            new ExamPub().CloseFormByName("FrmMNCREMain");
                            FrmMNChoice mp = new FrmMNChoice(this);                            
                            mp.Show();
                        }
                        else
                        {
                            FrmMainExam mp = new FrmMainExam(this, null);
                            mp.Show();
                        }
                        break;
                    case "Z":
                        new ExamPub().CloseFormByName("FrmMTyper");
                        CommonData.isJiaoJuan = false;
                        FrmMTyper mpType = new FrmMTyper(this, null);
                        mpType.Show();
                        break;

                    // delCache runs before the operation form opens, so class V or L exams start
                    // without the two cache files.
                    default:
                        delCache();
                        new ExamPub().CloseFormByName("FrmMOpertion");
                        new ExamPub().CloseFormByName("FrmMNCREOper");
                        CommonData.isJiaoJuan = false;
                        FrmMOpertion mp2 = new FrmMOpertion(this, null);
                        mp2.Show();
                        break;
                }
                this.Hide();
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// Starts an exam by number and style through the login form. A forced hand-in overrides
        /// both arguments to 300 and jiao.
        /// </summary>
        private void startKs(int eNo0, examType style0)
        {
            RefreshLink();
            int eNo = eNo0;
            examType style = style0;
            if (qiangzhiJiaoEx())
            {
                eNo = 300; style = examType.jiao;
            }
            #region 加载检查人及其提交路径
            //新启模块改名,作一次刷新配合
            new InitializationManager().getUserPathFromJiao();
            //增加检查人
            string uset2Path = SysParaManager.GetSysValue("userSet2Path");
            // Same userSet2Path reset as in stratSigleClassLx: it runs only for settings longer
            // than three characters.
            if (uset2Path.Length > 3)
            {
                FileSystemOperation.DeleteFile(uset2Path);
                FileSystemOperation.CreateFolderIfNotExist(uset2Path);
            }

            #endregion
            //只有开始的练习，才做以下操作

            if (eNo > 0)
            {
                // The registration check passes 1 as its third argument, where unit practice
                // passes 0. A result below 2 aborts the start.
                if (IsRegState(style, eNo, 1) < 2) return;
            }
            //部分操作
            CommonData.examType = style;
            // examType and curExamNo change before the exam is loaded, so they already hold the
            // new values if the load fails below.
            CommonData.curExamNo = eNo;            
            CommonData.curExamination = new ExaminationManager().GetExamByNo(eNo);
            // A null exam shows a message and returns without opening any form.
            if (CommonData.curExamination == null)
            {
                MessageBox.Show("试题生成中。请点其它试题，或者稍候片刻！");
                return;
            }
            FileSystemOperation.CreateFolderIfNotExist(uset2Path);
            delCache();
            CommonData.curQuesId = 0;
            // Gets a fresh memo id before the login form opens, just as unit practice does.
            CommonData.curMemoId = GetMyMeme();
            new ExamPub().CloseFormByName("FrmLogPre");
            new ExamPub().CloseFormByName("FrmLogin");
            CommonData.isJiaoJuan = false;
            FrmLogin formLogin = new FrmLogin(this);
            formLogin.Show();
            this.Hide();
        }
        /// <summary>
        /// Only button cells start an exam. The checkbox picks real over mock style, and
        /// qiangzhiExam runs before startKs checks for a forced hand-in.
        /// </summary>
        private void dGridExamList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView myGrid = (DataGridView)sender;
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewColumn column = myGrid.Columns[e.ColumnIndex];
            if (column is DataGridViewButtonColumn)
            {
                int eNo = Convert.ToInt32(myGrid.Rows[e.RowIndex].Cells["eNo"].Value);
                qiangzhiExam();
                if (chckExamStyle.Checked)
                {
                    startKs(eNo, examType.real);
                }
                else
                {
                    startKs(eNo, examType.moni);
                }
            }
        }

        /// <summary>
        /// Deletes two fixed cache files, but only when the current exam's class list contains "V"
        /// or "L". A null exam or class list does nothing.
        /// </summary>
        private void delCache()
        {
            if (CommonData.curExamination == null || CommonData.curExamination.eClassList == null) return;
            if (CommonData.curExamination.eClassList.IndexOf("V") >= 0 || CommonData.curExamination.eClassList.IndexOf("L") >= 0)
            {
                //删掉Adobe Flash cookie缓存，防止当次考试留有电子表格缓存的已做考试的内容。
                string cookieFile = @"C:\Program Files (x86)\Common Files\Adobe\caps\caps.db";
                FileSystemOperation.DeleteFile(cookieFile);
                cookieFile = @"C:\Program Files (x86)\Common Files\Adobe\caps\pdb.db";
                FileSystemOperation.DeleteFile(cookieFile);
            }
        }

        /// <summary>
        /// Builds a memo id from the simplified PC IP, the time as HH:mm:ss and a 50-character
        /// random string. The result is simplified again and cut to its first 50 characters.
        /// </summary>
        private string GetMyMeme()
        {
            string uno = StringOper.GetSimpleString(CommonData.curPC.pcIP) + DateTime.Now.ToString("HH:mm:ss") + StringOper.InitRandNum(50);
            // Substring(0, 50) throws if the simplified string is shorter than 50 characters.
            uno = StringOper.GetSimpleString(uno).Substring(0, 50);
            return uno;
        }

        /// <summary>
        /// Header clicks are ignored. A checkbox click flips the cell, with null counted as
        /// unchecked. The "startDo" button practices a single row as a one-question unit.
        /// </summary>
        private void dGridSign_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            #region 规避chk在列头部客观存在的bug
            //规避chk在列头部客观存在的bug
            if (e.RowIndex < 0) return;
            #endregion
            DataGridView myGrid = (DataGridView)sender;
            DataGridViewColumn column = myGrid.Columns[e.ColumnIndex];
            #region 选择列
            if (column.Name == "IsChecked")
            {
                // Flips the value by hand: a true cell becomes false, and null or false becomes
                // true.
                if (((DataGridViewCheckBoxCell)dGridSign.Rows[e.RowIndex].Cells["IsChecked"]).Value != null
                    && (bool)((DataGridViewCheckBoxCell)dGridSign.Rows[e.RowIndex].Cells["IsChecked"]).Value == true)
                {
                    ((DataGridViewCheckBoxCell)dGridSign.Rows[e.RowIndex].Cells["IsChecked"]).Value = false;
                }
                else
                {
                    ((DataGridViewCheckBoxCell)dGridSign.Rows[e.RowIndex].Cells["IsChecked"]).Value = true;
                }
            }
            #endregion
            #region 开始练习
            else if (column.Name == "startDo")
            {
                string qClass = StringOper.ObjectToString(myGrid.Rows[e.RowIndex].Cells["qClass"].Value) + StringOper.ObjectToInt(myGrid.Rows[e.RowIndex].Cells["qNo"].Value);
                // The made-up unit uses 301999, which stratSigleClassLx uses to mark the session
                // as saved-question practice. Its question list holds just this row's qNo.
                UnitDetail objUDetail = new UnitDetail()
                {
                    uDNo = 301999,
                    uName = "收藏题练习",
                    uQNoList = StringOper.ObjectToString(myGrid.Rows[e.RowIndex].Cells["qNo"].Value),
                    uClass = StringOper.ObjectToString(myGrid.Rows[e.RowIndex].Cells["qClass"].Value)
                };
                stratSigleClassLx(objUDetail);

            }
            #endregion
        }

        #region 收藏题
        /// <summary>
        /// Checks every saved-question row; btnCancelAll_Click below unchecks them all.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dGridSign.Rows.Count; i++)
            {
                ((DataGridViewCheckBoxCell)dGridSign.Rows[i].Cells["IsChecked"]).Value = true;
            }
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dGridSign.Rows.Count; i++)
            {
                ((DataGridViewCheckBoxCell)dGridSign.Rows[i].Cells["IsChecked"]).Value = false;
            }
        }

        /// <summary>
        /// Gathers the number and class of each checked row into matching comma lists. The
        /// selection is stored in CommonData.tmpString as "{classes}[numbers]" and exam 500 starts
        /// in mock style.
        /// </summary>
        private void btnSignStart_Click(object sender, EventArgs e)
        {
            StringBuilder sBuild = new StringBuilder();
            StringBuilder s2 = new StringBuilder();
            for (int i = 0; i < dGridSign.Rows.Count; i++)
            {
                object o = ((DataGridViewCheckBoxCell)dGridSign.Rows[i].Cells["IsChecked"]).Value;
                if (o != null && (bool)o == true)
                {
                    sBuild.Append(StringOper.ObjectToInt(dGridSign.Rows[i].Cells["qNo"].Value));
                    sBuild.Append(",");
                    s2.Append(StringOper.ObjectToString(dGridSign.Rows[i].Cells["qClass"].Value));
                    s2.Append(",");
                }
            }
            // The class list is checked after its trailing comma is removed. Any text shorter than
            // two characters counts as no selection.
            string sClass = StringOper.DelRightChar(s2.ToString(), ',');
            if (sClass.Length < 2)
            {
                MessageBox.Show("没有选择题目！");
                return;
            }
            string qNoList = StringOper.DelRightChar(sBuild.ToString(), ',');
            // For example, checked rows (X1, 12) and (X2, 7) give "{X1,X2}[12,7]".
            CommonData.tmpString = "{" + sClass + "}[" + qNoList + "]";
            startKs(500, examType.moni);
        }
        /// <summary>
        /// After confirmation, deletes every checked row by class and number, then rebinds the grid
        /// with SetSignList.
        /// </summary>
        private void btnSignDel_Click(object sender, EventArgs e)
        {
            DialogResult rd = MessageBox.Show("删除后不能恢复。\r\n确实要删除选中的收藏题吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rd == DialogResult.No) return;
            for (int i = 0; i < dGridSign.Rows.Count; i++)
            {
                object o = ((DataGridViewCheckBoxCell)dGridSign.Rows[i].Cells["IsChecked"]).Value;
                if (o != null && (bool)o == true)
                {
                    string qNo = StringOper.ObjectToString(dGridSign.Rows[i].Cells["qNo"].Value);
                    string qClass = StringOper.ObjectToString(dGridSign.Rows[i].Cells["qClass"].Value);
                    SignQuesManager.DelSignByClass(qClass, qNo);
                }
            }
            SetSignList();
        }
        #endregion

        #region 帮助程序安装
        /// <summary>
        /// Builds the software-help panel. The outline button shows only when both outline files
        /// exist. Then one row per software class gets a label, a divider line and five buttons,
        /// spaced 35 pixels apart.
        /// </summary>
        private void loadSoftSetPath()
        {
            string daGangNameFile = new ConfigFile().getExamDaGangNameFile();
            string daGangContFile = new ConfigFile().getExamDaGangContFile();
            if (File.Exists(daGangNameFile) && File.Exists(daGangContFile))
            {
                btnDaGang.Visible = true;                
            }
            else
            {
                btnDaGang.Visible = false;                
            }
            // When the name file has at least two lines, its second line becomes the button text.
            List<string> lstName = FileSystemOperation.ReadMultiFileToList(daGangNameFile, "GB2312");
            if (lstName.Count >= 2)
            {
                btnDaGang.Text = lstName[1];
            }

            btnPlayVideoHelp.Visible = CommonData.appComClass != 1;
            //加载本考试系统涉及到的软件列表
            List<QuesClass> quesClList = new QuesClassManager().GetAppClassList();
            // With no software classes, the panel is hidden and no rows are built.
            if (quesClList == null || quesClList.Count == 0)
            {
                panSetApp.Visible = false;
                return;
            }
            int row = 0;
            int att2office = 0;
            int lineHeight = 35;
            string sSoftName = "";
            foreach (QuesClass objQ in quesClList)
            {
                // Classes whose first letter is W, E or P share one row, and only the first of
                // them gets one. For example, W01, E01 and P01 give a single row, and row is not
                // advanced for the skipped ones.
                if ("WEP".IndexOf(objQ.qClass.Substring(0, 1)) >= 0)
                {
                    att2office++;
                    if (att2office > 1)
                    {
                        continue;
                    }
                }
                sSoftName = StringOper.DelSpace(objQ.qSoftName) + ".exe";
                //软件名称
                Label lblApp = new Label();
                // Row r sits at y = r * 35: the label at x 30 and y + 4, the divider at y + 32,
                // and the buttons at x 150, 270, 380, 490 and 600.
                lblApp.Location = new Point(30, row * lineHeight + 4);
                lblApp.Text = objQ.qSoftName;
                if (objQ.qClass == "M03")
                {
                    lblApp.Text = "office兼容包";
                }
                lblApp.Visible = true;
                lblApp.AutoSize = true;
                lblApp.Tag = objQ.qClass +"|"+ objQ.qSoftName;
                lblApp.MouseDoubleClick += new MouseEventHandler(softLbl_MouseDoubleClick);                
                this.split7Help.Panel2.Controls.Add(lblApp);
                //短线条
                Label lblLine = new Label();
                lblLine.Location = new Point(0, row * lineHeight + 32);
                lblLine.Text = "";
                lblLine.BackColor = System.Drawing.Color.Gray;
                lblLine.AutoSize = false;
                lblLine.Size = new Size(720, 1);
                this.split7Help.Panel2.Controls.Add(lblLine);

                //按钮（下载安装）
                Button downBtn = new Button();
                downBtn.Location = new Point(150, row * lineHeight);
                downBtn.Size = new Size(110, 28);
                downBtn.BackColor = btnSetConnStrTest.BackColor;
                downBtn.UseVisualStyleBackColor = btnSetConnStrTest.UseVisualStyleBackColor;
                downBtn.Text = "自动下载并安装";
                // Each button's Tag holds an action word and the class in brackets, and the
                // handlers read the class with GetMidStr. The download tag also ends with the
                // executable name, which has spaces removed and ".exe" added.
                downBtn.Tag = "down["+ objQ.qClass + "]" + sSoftName;
                // The download button is hidden when appComClass is 1 or when qAnsExe starts with
                // "9".
                if (CommonData.appComClass == 1) downBtn.Visible = false;
                if (objQ.qAnsExe.IndexOf("9") == 0) downBtn.Visible = false;
                downBtn.MouseDown += new MouseEventHandler(softDownButton_Click);
                this.split7Help.Panel2.Controls.Add(downBtn);
                //按钮（安装方法）
                Button helpBtn = new Button();
                helpBtn.Location = new Point(270, row * lineHeight);
                helpBtn.Size = new Size(100, 28);
                helpBtn.BackColor = btnSetConnStrTest.BackColor;
                helpBtn.UseVisualStyleBackColor = btnSetConnStrTest.UseVisualStyleBackColor;
                helpBtn.Text = "安装方法演示";
                helpBtn.Tag = "help["+objQ.qClass+"]";
                if (CommonData.appComClass == 1) helpBtn.Visible = false;
                // For class M03 the help and open buttons are shown even when appComClass is 1,
                // and they are retitled for grading tests and style cycling.
                if (objQ.qClass == "M03")
                {
                    helpBtn.Visible = true;
                    helpBtn.Text = "评分测试";
                }
                helpBtn.MouseDown += new MouseEventHandler(softHelpButton_Click);
                this.split7Help.Panel2.Controls.Add(helpBtn);


                //按钮（打开方法）
                Button openUseBtn = new Button();
                openUseBtn.Location = new Point(380, row * lineHeight);
                openUseBtn.Size = new Size(100, 28);
                openUseBtn.BackColor = btnSetConnStrTest.BackColor;
                openUseBtn.UseVisualStyleBackColor = btnSetConnStrTest.UseVisualStyleBackColor;
                openUseBtn.Text = "打开文件方法";
                openUseBtn.Tag = "useopen[" + objQ.qClass + "]";
                if (CommonData.appComClass == 1) openUseBtn.Visible = false;
                if (objQ.qClass == "M03")
                {
                    openUseBtn.Visible = true;
                    openUseBtn.Text = "custom style";
                }
                openUseBtn.MouseDown += new MouseEventHandler(softUseVButton_Click);
                this.split7Help.Panel2.Controls.Add(openUseBtn);
                //按钮（软件地址）
                Button urlBtn = new Button();
                urlBtn.Location = new Point(490, row * lineHeight);
                urlBtn.Size = new Size(100, 28);
                urlBtn.BackColor = btnSetConnStrTest.BackColor;
                urlBtn.UseVisualStyleBackColor = btnSetConnStrTest.UseVisualStyleBackColor;
                urlBtn.Text = "手动下载地址";
                urlBtn.Tag = "else[" + objQ.qClass + "]";
                urlBtn.MouseDown += new MouseEventHandler(softAddrButton_Click);
                this.split7Help.Panel2.Controls.Add(urlBtn);
                //按钮（常见问题）
                Button questionBtn = new Button();
                questionBtn.Location = new Point(600, row * lineHeight);
                questionBtn.Size = new Size(100, 28);
                questionBtn.BackColor = btnSetConnStrTest.BackColor;
                questionBtn.UseVisualStyleBackColor = btnSetConnStrTest.UseVisualStyleBackColor;
                questionBtn.Text = "常见问题";
                questionBtn.Tag = "ques[" + objQ.qClass + "]"; 
                questionBtn.MouseDown += new MouseEventHandler(softQuesButton_Click);
                this.split7Help.Panel2.Controls.Add(questionBtn);
                row++;
            }
        }

        /// <summary>
        /// Reads the class from the Tag. First letters E and P become W, so those classes share W's
        /// video under "2630V" plus the letter. For example, "help[E02]" gives type W02 and
        /// editionSub 2630VW.
        /// </summary>
        private void softHelpButton_Click(object sender, MouseEventArgs e)
        {
            Button myBtn = (Button)sender;
            string fn = myBtn.Tag.ToString();
            string type = StringOper.GetMidStr(fn, "[", "]");
            string type2 = type.Substring(0, 1);
            if (type2 == "E" || type2 == "P") type2 = "W";
            string editionSub = "2630V" + type2;
            type = type2 + type.Substring(1);

            //自动选择评分方式           
            if (type == "M03")
            {
                // For M03, grading styles 1, 2 and 3 are tried in order, stopping at the first
                // test that returns 1. If none does, a failure message is shown.
                int stys = office03Test(1);
                if (stys == 1)
                {
                    MessageBox.Show("已成功将Office2003评分方式修改为方式1！", "自动选择");
                    return;
                }
                else {
                    stys = office03Test(2);
                    if (stys == 1)
                    {
                        MessageBox.Show("已成功将Office2003评分方式修改为方式2！", "自动选择");
                        return;
                    }
                    else {
                        stys = office03Test(3);
                        if (stys == 1)
                        {
                            MessageBox.Show("已成功将Office2003评分方式修改为方式3！", "自动选择");
                            return;
                        }
                        else {
                            MessageBox.Show("office2003不能评分，请重新下载安装office兼容包！", "选择失败");
                            return;
                        }
                    }
                }
            }
            else {
                ExamPub.ShowVideoByFile(editionSub, type);
            }            
        }
        /// <summary>
        /// For M03, moves to the next grading style, applies it and saves it. Other classes play a
        /// video keyed by "2630" plus the class's qNumCode.
        /// </summary>
        private void softUseVButton_Click(object sender, MouseEventArgs e)
        {
            Button myBtn = (Button)sender;
            string fn = myBtn.Tag.ToString();
            string type = StringOper.GetMidStr(fn, "[", "]");
            QuesClass qCls = QuesClassManager.GetQuesClassInfoByClass(type);
            string editionSub = "2630" + qCls.qNumCode;
            if (type == "M03")
            {
                string stylePath = System.Windows.Forms.Application.StartupPath + "\\off03pstyle.ini";
                int stylePng = StringOper.ObjectToInt(FileSystemOperation.ReadSingleFile(stylePath, "GB2312"));
                int nowPng = stylePng + 1;
                // The style goes up by one and wraps from 4 to 0, giving the cycle 0, 1, 2, 3, 0.
                if (nowPng == 4) nowPng = 0;
                offPingStyle(nowPng);
                MessageBox.Show("已将Office2003评分方式修改为 style" + nowPng + "。\r\n若无客服指导，建议您点一下“评分测试”按钮。", "手动选择-可以循环选择");
                // The new style is written to the ini file only after the renames are done.
                FileSystemOperation.WriteFile(stylePath, nowPng.ToString(), "GB2312");
            }
            else {
                ExamPub.ShowVideoByFile(editionSub, type);
            } 
        }
        /// <summary>
        /// Marks executable i (1 to 3) as active when style equals i, or all three when style is 0;
        /// slot 0 is never used. An active name loses a trailing "1" and an inactive one gets it.
        /// For example, style 2 renames OFC.exe to OFC.exe1, CRunMoc.exe1 to CRunMoc.exe, and
        /// ZXAspose2X.exe to ZXAspose2X.exe1.
        /// </summary>
        private void offPingStyle(int style = 0 )
        {
            //先要确定哪个文件带样式
            //再对比style，实施改名策略。
            string pPath = System.Windows.Forms.Application.StartupPath;            
            string OFC = "OFC.exe";
            string CRunMoc = "CRunMoc.exe";
            string ZXAspose2X = "ZXAspose2X.exe";
            string[] chr = new string[4];
            for (int i = 0; i < 4; i++)
            {
                chr[i] = "";
                if (style == i || style == 0) chr[i] = "1";
            }
            new FileSystemOperation().FileRename(pPath, OFC+chr[1], OFC + getChangeStr(chr[1]));
            new FileSystemOperation().FileRename(pPath, CRunMoc + chr[2], CRunMoc + getChangeStr(chr[2]));
            new FileSystemOperation().FileRename(pPath, ZXAspose2X + chr[3], ZXAspose2X + getChangeStr(chr[3]));
        }
        /// <summary>
        /// Swaps the suffix: "1" becomes an empty string, and any other value becomes "1".
        /// </summary>
        private static string getChangeStr(string fix)
        {
            if (fix == "1") return "";
            else return "1";
        }
        #endregion

    }
}
