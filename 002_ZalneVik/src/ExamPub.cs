/*
 * Applies stored layout rows to forms and their controls by control name, builds and restyles the
 * question-number buttons, and lays out question text with inline pictures and file links inside a
 * panel on the exam screen. It also records the start and hand-in of an exam, uploads a score over
 * the web when configured, keeps best scores, and launches videos and question files in external
 * programs. Nearly every method reads or writes the shared static state in CommonData, chiefly
 * curPaperList, curQuesId, emSysColor and the exam-type flags. emSysColor must be non-null before
 * any button styling or text printing runs, and getSysColor is the method shown that fills it.
 * setKaoshiScore has to run before SubmitScore, because SubmitScore updates the record it creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalneVik.BLL;

namespace ZalneVik
{
    /// <summary>
    /// Holds no state of its own except the control list used while laying out one form; everything
    /// else lives in the static CommonData members.
    /// </summary>
    public class ExamPub
    {
        /// <summary>
        /// Accumulator shared with GetControls. The recursion appends to this list instead of
        /// building a new one, so SetPrePosition resets it before each walk; without the reset,
        /// controls from an earlier form would be styled and scaled again.
        /// </summary>
        private List<Control> myCons;
        /// <summary>
        /// 获取指定控件中所有的子控件
        /// </summary>
        /// <param name="fatherControl">指定控件</param>
        /// <returns>所有控件列表</returns>
        private List<Control> GetControls(Control fatherControl)
        {
            // Walks the tree depth first and adds each control before its children. Example: a
            // form holding panel P, which holds button B and label L, followed by textbox T,
            // yields P, B, L, T. The list returned is the field itself, not a copy.
            Control.ControlCollection cons = fatherControl.Controls;
            foreach (Control singleCon in cons)
            {
                myCons.Add(singleCon);
                if (singleCon.Controls != null)
                {
                    GetControls(singleCon);
                }
            }
            return myCons;
        }
        /// <summary>
        /// 窗体展示前的通用设置,如去掉标题栏和边框，目前在考场中用。
        /// </summary>
        /// <param name="oFrom">要设置的窗体，应该传入this</param>
        /// <param name="maxfrm">是否自动调整为屏幕尺寸。 其它值 测试中，请用0，否则，很多内容因没有放大，因而不能显示</param>
        public void SetPrePosition(Form oFrom, int maxfrm = 0)
        {
            // Looks up the layout row stored under the form's Name. When there is none, the form
            // keeps its designer size, border and colours and only gets the default tag further
            // down.
            ZalneVik.Models.SysCtrlFace sysCtrlFace =  ZalneVik.BLL.SysCtrlFaceManager.GetCtrlFaceByName(oFrom.Name);
            if (sysCtrlFace != null)
            {
                // cWidth and cHeight set the client area, the part inside the border, so the outer
                // window ends up larger by the border and title bar.
                oFrom.ClientSize = new System.Drawing.Size(sysCtrlFace.cWidth, sysCtrlFace.cHeight);
                // A six-character picture value is treated as an image code: its path is resolved
                // under the face class and the image is loaded with the .rar suffix. A value of
                // any other length leaves the designed background in place.
                if (sysCtrlFace.cPicture.Length == 6) 
                {
                    string path = ZalneVik.BLL.WebDown.initPathIfNoFromDataOrWeb(sysCtrlFace.cPicture, Models.CommonData.face, 0);
                    oFrom.BackgroundImage = (System.Drawing.Image)Models.CommonData.GetPic(sysCtrlFace.cPicture, path, ".rar");
                }
                // A null tag becomes "nono", which contains none of the keywords tested below, so
                // IndexOf can run without a null check and no option is switched on.
                if (sysCtrlFace.cTag == null) sysCtrlFace.cTag = "nono";
                // Keywords match as substrings, so one tag can carry several. The border checks
                // run in the order sizable, fixedsingle, none, and the last match wins; for
                // example "sizable,none" gives no border but keeps the stretched background layout
                // set by sizable.
                if (sysCtrlFace.cTag.IndexOf("sizable") >= 0)
                {
                    oFrom.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                    oFrom.BackgroundImageLayout = ImageLayout.Stretch;
                }
                if (sysCtrlFace.cTag.IndexOf("fixedsingle") >= 0)
                {
                    oFrom.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                }
                if (sysCtrlFace.cTag.IndexOf("none") >= 0)
                {//无边框
                    oFrom.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                }
                if (sysCtrlFace.cTag.IndexOf("nocontrol") >= 0)
                {
                    oFrom.ControlBox = false;
                }
                if (sysCtrlFace.cTag.IndexOf("topmost") >= 0)
                {
                    oFrom.TopMost = true;
                }
                // The tag is copied onto the form so later code can read the same keywords. A
                // caption of "-1" and the colour FromArgb(1,2,3) are the values that mean keep the
                // designer setting.
                oFrom.Tag = sysCtrlFace.cTag;
                if(sysCtrlFace.cCaption != "-1")  oFrom.Text = sysCtrlFace.cCaption;
                if(sysCtrlFace.cBackColor != Color.FromArgb(1,2,3)) oFrom.BackColor = sysCtrlFace.cBackColor;
            }
            else
            {
                oFrom.Tag = "nono";
            }
            // Both scale factors stay at 1 unless maxfrm is 1, and the control loop below only
            // multiplies by them in that case.
            double wRate = 1;
            double hRate = 1;
            if (maxfrm == 1)
            {
                // Takes the working area, the screen minus taskbars, of the screen holding the
                // form and derives separate horizontal and vertical ratios against the stored
                // design size. A zero or missing design size falls back to 1366×720, which keeps
                // both divisions off zero. Example: a 1920×1040 area against 1366×720 gives wRate
                // ≈ 1.406 and hRate ≈ 1.444.
                Rectangle ScreenArea = Screen.GetWorkingArea(oFrom);
                int w = ScreenArea.Width;
                int h = ScreenArea.Height;
                if(sysCtrlFace != null && sysCtrlFace.cWidth == 0) sysCtrlFace.cWidth = 1366;
                if(sysCtrlFace != null && sysCtrlFace.cHeight == 0) sysCtrlFace.cHeight = 720;
                wRate = w*1.0 / (sysCtrlFace != null ? sysCtrlFace.cWidth : 1366);
                hRate = h*1.0 / (sysCtrlFace != null ? sysCtrlFace.cHeight : 720);
                oFrom.Width = w;
                oFrom.Height = h;
                oFrom.Location = new System.Drawing.Point(ScreenArea.Left, ScreenArea.Top);

            }
            //遍历所有控件设置属性
            myCons = new List<Control>();
            // The list is reset first because GetControls appends to the field; what comes back is
            // that same list object.
            myCons = GetControls(oFrom);
            foreach (Control myCon in myCons)
            {
                // Each control first gets its stored position and size from SetCtrlProperty, and
                // only then are the ratios applied. Scaling therefore works on the stored layout
                // when a row exists and on the designer values when it does not. Example with
                // wRate 1.406: Left 100 and Width 80 become 140 and 112, truncated by the int
                // cast. Child positions are relative to their parent, and the parent is scaled as
                // well.
                SetCtrlProperty(myCon);
                if (maxfrm == 1)
                {
                    myCon.Width = (int)(myCon.Width * wRate);
                    myCon.Height = (int)(myCon.Height * hRate);
                    myCon.Left = (int)(myCon.Left * wRate);
                    myCon.Top = (int)(myCon.Top * hRate);
                }
            }
        }
        /// <summary>
        /// 设置某控件的前景色 和 背景色等属性
        /// </summary>
        /// <param name="paraCtrl">要设置的控件</param>
        public static void SetCtrlProperty(Control paraCtrl)
        {
            // Any failure, whether in the lookup, in creating the font or in loading the image, is
            // swallowed. The control keeps whatever was applied before the exception, and the
            // caller's loop goes on with the next control.
            try
            {
                ZalneVik.Models.SysCtrlFace sysCtrlFace = ZalneVik.BLL.SysCtrlFaceManager.GetCtrlFaceByName(paraCtrl.Name);
                if (sysCtrlFace != null)
                {
                    if (sysCtrlFace.cTag == null) sysCtrlFace.cTag = "nono";
                    // A null tag becomes "nono", which matches neither noautosize nor bold. The
                    // tag is then stored on the control so later code can read it.
                    paraCtrl.Tag = sysCtrlFace.cTag;
                    if (sysCtrlFace.cTag.IndexOf("noautosize") >= 0 && paraCtrl is Label)
                    {
                        ((Label)paraCtrl).AutoSize = false;
                    }
                    // ◎ in a stored caption stands for a line break and is turned into CR LF; a
                    // caption of "-1" keeps the existing text.
                    if (sysCtrlFace.cCaption != "-1") paraCtrl.Text = sysCtrlFace.cCaption.Replace("◎","\r\n");
                    // Left and Top are always overwritten from the row, even when they are zero,
                    // while width, height and font size change only when the stored value is
                    // positive.
                    paraCtrl.Left = sysCtrlFace.cLeft;
                    paraCtrl.Top = sysCtrlFace.cTop;
                    if (sysCtrlFace.cWidth > 0) paraCtrl.Width = sysCtrlFace.cWidth;
                    // Any resulting width of 3000 or more, whether stored or from the designer,
                    // becomes the full width of the primary screen.
                    if (paraCtrl.Width >= 3000) paraCtrl.Width = Screen.PrimaryScreen.Bounds.Width;
                    if (sysCtrlFace.cHeight > 0) paraCtrl.Height = sysCtrlFace.cHeight;
                    // A positive size rebuilds the font in the fixed face 宋体 with regular style.
                    // The bold keyword then rebuilds it again at the current size, so bold also
                    // applies to a designer font when no size is stored.
                    if (sysCtrlFace.cFontSize > 0) paraCtrl.Font = new System.Drawing.Font("宋体", sysCtrlFace.cFontSize, System.Drawing.FontStyle.Regular);
                    if (sysCtrlFace.cTag.IndexOf("bold") >= 0)
                    {
                        paraCtrl.Font = new System.Drawing.Font("宋体", paraCtrl.Font.Size, System.Drawing.FontStyle.Bold);
                    }
                    // FromArgb(1,2,3) marks a colour that is not to be applied; any other stored
                    // colour replaces the control's own.
                    if (sysCtrlFace.cBackColor != System.Drawing.Color.FromArgb(1, 2, 3)) paraCtrl.BackColor = sysCtrlFace.cBackColor;
                    if (sysCtrlFace.cForeColor != System.Drawing.Color.FromArgb(1, 2, 3)) paraCtrl.ForeColor = sysCtrlFace.cForeColor;
                    // cVisible and cEnabled are tri-state: 1 forces the property on, 0 forces it
                    // off, and any other value leaves the control as designed.
                    if (sysCtrlFace.cVisible == 1)
                    {
                        paraCtrl.Visible = true;
                    }
                    else if (sysCtrlFace.cVisible == 0)
                    {
                        paraCtrl.Visible = false;
                    }
                    if (sysCtrlFace.cEnabled == 1)
                    {
                        paraCtrl.Enabled = true;
                    }
                    else if (sysCtrlFace.cEnabled == 0)
                    {
                        paraCtrl.Enabled = false;
                    }
                    // cPicture has two roles. A six-character value is an image code loaded as the
                    // background, while "1" and "0" on a Button or Label choose standard or flat
                    // style, and a flat button also loses its border. Any other value changes
                    // neither.
                    if (sysCtrlFace.cPicture.Length == 6)
                    {
                        string path = ZalneVik.BLL.WebDown.initPathIfNoFromDataOrWeb(sysCtrlFace.cPicture, ZalneVik.Models.CommonData.face, 0);
                        paraCtrl.BackgroundImage = (System.Drawing.Image)Models.CommonData.GetPic(sysCtrlFace.cPicture, path, ".rar");
                    }
                    if (paraCtrl is Button)
                    {
                        if (sysCtrlFace.cPicture == "1")
                        {
                            ((Button)paraCtrl).FlatStyle = FlatStyle.Standard;
                        }
                        else if (sysCtrlFace.cPicture == "0")
                        {
                            ((Button)paraCtrl).FlatStyle = FlatStyle.Flat;
                            ((Button)paraCtrl).FlatAppearance.BorderSize = 0;
                        }
                    }
                    if (paraCtrl is Label)
                    {
                        if (sysCtrlFace.cPicture == "1")
                        {
                            ((Label)paraCtrl).FlatStyle = FlatStyle.Standard;
                        }
                        else if (sysCtrlFace.cPicture == "0")
                        {
                            ((Label)paraCtrl).FlatStyle = FlatStyle.Flat;
                        }
                    }

                }
            }
            catch
            {

            };
        }
        /// <summary>
        /// 设置字体大小
        /// </summary>
        /// <param name="paraCtrl">要设置的控件</param>
        /// <param name="fontSize">要设置的大小</param>
        /// <returns>设置后的值</returns>
        public static System.Drawing.Font SetFontSize(Control paraCtrl, int fontSize)
        {
            // Only builds a new font from the control's face name at the given size and returns
            // it; that constructor gives regular style. The caller has to assign the result, and
            // any bold or italic on the control is not carried over.
            Font f1 = new Font(paraCtrl.Font.Name, fontSize);
            return f1;
        }
        /// <summary>
        /// 考场显示题目用 设置题目按钮是否有下划线
        /// </summary>
        /// <param name="paraCtrl">要设置的控件</param>
        /// <param name="underLine">是否有下划线</param>
        /// <returns>设置后的值</returns>     
        public static Font SetFontUnderLine(Control paraCtrl, bool underLine)
        {
            // Underline and regular are the only two outcomes, so any bold or italic in the
            // current font is dropped while its name and size are kept. Callers assign the
            // returned font themselves.
            FontStyle fs;
            if (underLine)
            {
                fs = FontStyle.Underline;
            }
            else
            {
                fs = FontStyle.Regular;
            }
            Font f1 = new Font(paraCtrl.Font.Name, paraCtrl.Font.Size, fs);
            return f1;
        }
        /// <summary>
        /// 考场显示题目用 初始化题目按钮 ，包含设置是否有下划线，如果作答，有背景色
        /// </summary>
        /// <param name="j">要初始化的按钮的tag值（用于选择题目）</param>
        /// <returns>初始化后的按钮</returns>
        public static Button initBtnSmallQues(int j)
        {
            // When there is no paper, or j is past the last question, a plain button with no tag
            // or styling is returned, so callers still get a control back.
            Button btnQues = new Button();
           
            if (ZalneVik.Models.CommonData.curPaperList == null || j >= ZalneVik.Models.CommonData.curPaperList.Count)
            {
                return btnQues;
            }

            btnQues.Padding = new System.Windows.Forms.Padding(0);
            btnQues.Margin = new System.Windows.Forms.Padding(0);
            // The tag holds the question index, which is what picks the question when the button
            // is used later.
            btnQues.Tag = j;

            btnQues.FlatStyle = FlatStyle.Flat;
            btnQues.FlatAppearance.BorderSize = 0;
            // After hand-in the text colour shows the marking: full marks give the right colour,
            // zero the wrong colour, and anything else the half colour. Example with qScore 5:
            // uScore 5 gives right, 0 gives wrong, 2.5 gives half. Full marks is tested first, so
            // a question worth 0 that scored 0 counts as right. Before hand-in every number uses
            // noHandColor.
            if (ZalneVik.Models.CommonData.isJiaoJuan)
            {
                if (ZalneVik.Models.CommonData.curPaperList[j].uScore == ZalneVik.Models.CommonData.curPaperList[j].qScore)
                {
                    btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.rightColor;
                }
                else if (ZalneVik.Models.CommonData.curPaperList[j].uScore == 0)
                {
                    btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.wrongColor;
                }
                else
                {
                    btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.rightHalfColor;
                }
            }
            else
            {
                btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.noHandColor;
            }

            // Questions with uState above zero get answeredColor as background and the rest get
            // unAnswerColor. These and the text colours all come from emSysColor, which
            // getSysColor fills.
            if (ZalneVik.Models.CommonData.curPaperList[j].uState > 0)
            {
                btnQues.BackColor = ZalneVik.Models.CommonData.emSysColor.answeredColor;
            }
            else
            {
                btnQues.BackColor = (ZalneVik.Models.CommonData.emSysColor.unAnswerColor);
            }
            // The question's uSign flag is shown as an underline on its number.
            if (ZalneVik.Models.CommonData.curPaperList[j].uSign)
            {
                btnQues.Font = SetFontUnderLine(btnQues, true);
            }
            else
            {
                btnQues.Font = SetFontUnderLine(btnQues, false);
            }
            btnQues.AutoSize = false;
            return btnQues;
        }
        //获取一些配色方案
        public void getSysColor()
        {
            // The lookups run only while emSysColor is null. The object is created before the
            // lookups, so if a row is missing and the catch swallows the error, the partly filled
            // object stays in place and later calls do not try again.
            if (ZalneVik.Models.CommonData.emSysColor == null)//一般应该用枚举表示，在此先用这种很土的方法
            {
                try
                {
                    ZalneVik.Models.CommonData.emSysColor = new ZalneVik.Models.SysColor();
                    // Three hidden-label rows double as a colour store. lblHideRight gives wdCount
                    // from its Left plus the right and wrong colours, lblHideSign gives the
                    // half-right and not-handed-in colours, and lblHideAlready gives the answered
                    // and unanswered colours. Each pair is taken from the fore and back colour of
                    // one row.
                    ZalneVik.Models.SysCtrlFace sysCtrlFace = ZalneVik.BLL.SysCtrlFaceManager.GetCtrlFaceByName("lblHideRight");
                    ZalneVik.Models.CommonData.emSysColor.wdCount = sysCtrlFace.cLeft;//答对题目数量
                    ZalneVik.Models.CommonData.emSysColor.rightColor = sysCtrlFace.cForeColor;//答对 前景颜色
                    ZalneVik.Models.CommonData.emSysColor.wrongColor = sysCtrlFace.cBackColor;//答错背景颜色

                    ZalneVik.Models.SysCtrlFace sysCtrlFace2 = ZalneVik.BLL.SysCtrlFaceManager.GetCtrlFaceByName("lblHideSign");//答对一半颜色
                    ZalneVik.Models.CommonData.emSysColor.rightHalfColor = sysCtrlFace2.cBackColor;
                    ZalneVik.Models.CommonData.emSysColor.noHandColor = sysCtrlFace2.cForeColor;

                    ZalneVik.Models.SysCtrlFace sysCtrlFace3 = ZalneVik.BLL.SysCtrlFaceManager.GetCtrlFaceByName("lblHideAlready");//已做颜色代码
                    ZalneVik.Models.CommonData.emSysColor.answeredColor = sysCtrlFace3.cForeColor;
                    ZalneVik.Models.CommonData.emSysColor.unAnswerColor = sysCtrlFace3.cBackColor;
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 考场显示题目用 按作答情况设置题目按钮的颜色、背景图片、下划线和边框
        /// </summary>
        /// <param name="btnQues">要设置的按钮</param>
        /// <param name="curId">按钮对应的题目序号</param>
        /// <returns>设置后的按钮</returns>
        public static Button SetButtonStyle(Button btnQues, int curId)
        {
            // Applies the same score-to-colour rule as initBtnSmallQues, but to an existing
            // button, so it can be called again whenever the answer state changes.
            if (ZalneVik.Models.CommonData.isJiaoJuan)
            {
                if (ZalneVik.Models.CommonData.curPaperList[curId].uScore == ZalneVik.Models.CommonData.curPaperList[curId].qScore)
                {
                    btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.rightColor;
                }
                else if (ZalneVik.Models.CommonData.curPaperList[curId].uScore == 0)
                {
                    btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.wrongColor;
                }
                else
                {
                    btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.rightHalfColor;
                }
            }
            else
            {
                btnQues.ForeColor = ZalneVik.Models.CommonData.emSysColor.noHandColor;
            }
            // Each state first tries an image whose path comes from getQNoBackImg, with 1 for
            // answered and 0 for unanswered. Backslashes are converted to the platform separator
            // before loading. The plain background colour is used only when that file does not
            // exist.
            if (ZalneVik.Models.CommonData.curPaperList[curId].uState > 0)
            {
                string answeredImg = new ZalneVik.BLL.TDAL.ConfigFile().getQNoBackImg(1);
                if (System.IO.File.Exists(answeredImg))
                {
                    btnQues.Image = new Bitmap(answeredImg.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
                else
                {
                    btnQues.BackColor = ZalneVik.Models.CommonData.emSysColor.answeredColor;
                }
            }
            else
            {
                string unAnswerImg = new ZalneVik.BLL.TDAL.ConfigFile().getQNoBackImg(0);
                if (System.IO.File.Exists(unAnswerImg))
                {
                    btnQues.Image = new Bitmap(unAnswerImg.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                }
                else
                {
                    btnQues.BackColor = ZalneVik.Models.CommonData.emSysColor.unAnswerColor;
                }
            }
            btnQues.Font = SetFontUnderLine(btnQues, ZalneVik.Models.CommonData.curPaperList[curId].uSign);
            // The question shown at the moment, curQuesId, gets a 2-pixel flat border and every
            // other button gets none, so restyling all the buttons moves the highlight.
            btnQues.FlatAppearance.BorderSize = ZalneVik.Models.CommonData.curQuesId == curId ? 2 : 0;
            return btnQues;
        }
        /// <summary>
        /// 在面板中输出题目内容，◎换行，¤€‰插入图片，〓插入文件链接
        /// </summary>
        /// <returns>输出后的下一行位置</returns>
        public static int PrintPan(string souStr, Panel fatherPan, int firstWord, int rowWidth, int curRow, int rowSpace, int wordSpace, int jiexi = 0)
        {
            // Lays the string out as child controls at fixed positions: labels for runs of text,
            // PictureBoxes for pictures and LinkLabels for file links. curLeft moves across a row
            // and curRow moves down by rowSpace. The value returned is the row below the last one
            // written, so callers can chain several calls down one panel. jiexi 1 recolours text
            // runs and jiexi 8 loads pictures from the kmdm class instead of the current
            // question's class.
            string quesClass = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].qClass;
            Color rightColor = ZalneVik.Models.CommonData.emSysColor.rightColor;
            Color wrongColor = ZalneVik.Models.CommonData.emSysColor.wrongColor;
            // With jiexi 1 the wrong colour is set to FromArgb(1,2,3). The text loop reads that
            // value as a switch that paints runs starting with neither √ nor × in the fixed blue.
            if (jiexi == 1)
            {
                rightColor = Color.FromArgb(0, 140, 210);
                wrongColor = Color.FromArgb(1, 2, 3);
            }
            else if (jiexi == 8)
            {
                quesClass = ZalneVik.Models.CommonData.kmdm;
            }
            // Five trailing spaces give the reads that look ahead past a marker room beyond the
            // end of the source. The loop stops two characters short of the padded end, so at most
            // the first three padding spaces are scanned.
            string text = souStr + "     ";
            int curLeft = firstWord;
            int lastPos = text.Length - 2;
            for (int pos = 0; pos < lastPos; pos++)
            {
                string curChar = text.Substring(pos, 1);
                // ◎ is a hard line break: it goes back to the first-word indent and down one row
                // without drawing anything.
                if (curChar == "◎")
                {//换行
                    curLeft = firstWord;
                    curRow += rowSpace;
                    continue;
                }
                if (curChar == "〓")
                {//文件链接
                    curLeft = firstWord;
                    curRow += rowSpace;
                    string linkText = Common.StringOper.GetMidStr(text.Substring(pos), "〓[", "]<");
                    string linkFile = Common.StringOper.GetMidStr(text.Substring(pos), "]<", ">■");
                    ZalneVik.Models.CurPaper curPaper = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId];
                    string filePath = Common.StringOper.DelRightChar(curPaper.oFilePath.Replace("\\\\", "\\"), '\\');
                    LinkLabel linkLabel = new LinkLabel();
                    linkLabel.Location = new Point(curLeft, curRow);
                    linkLabel.AutoSize = true;
                    linkLabel.BackColor = Color.Transparent;
                    linkLabel.Font = new Font(ZalneVik.Models.CommonData.sysFontName, (float)ZalneVik.Models.CommonData.sysFontSize, FontStyle.Regular);
                    linkLabel.Text = linkText;
                    linkLabel.Tag = filePath + "\\" + linkFile;
                    linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
                    fatherPan.Controls.Add(linkLabel);
                    // The row below the link is also left free. pos jumps by both lengths plus the
                    // five marker characters, which puts it on the ■, and the loop increment then
                    // moves past it. Example: 〓[a]<b.doc>■ at pos 0 gives 0+1+5+5 = 11, the ■.
                    curRow += rowSpace;
                    pos = pos + linkText.Length + linkFile.Length + 5;
                    continue;
                }
                // A picture marker is followed by one mode letter and a six-character code, eight
                // characters in all. ¤ shows the picture for that code. € and ‰ show a fixed
                // picture named in the code and keep the six-character code in the tag, so the
                // picture can be clicked to play a video.
                if (curChar == "¤" || curChar == "€" || curChar == "‰")
                {//图片
                    string picMode = text.Substring(pos + 1, 1);
                    string picCode = text.Substring(pos + 2, 6);
                    string picName = picCode;
                    if (curChar == "€") picName = "266003";
                    if (curChar == "‰") picName = "266004";
                    PictureBox picBox = new PictureBox();
                    picBox.SizeMode = PictureBoxSizeMode.AutoSize;
                    string picPath = ZalneVik.BLL.WebDown.initPathIfNoFromDataOrWeb(picName, quesClass, 0);
                    picBox.Image = (Image)ZalneVik.Models.CommonData.GetPic(picName, picPath, ".rar");
                    // Mode N places the picture inside the line. It wraps first if the picture
                    // would pass rowWidth, and it moves the row down only when the picture is
                    // taller than 1.8 row spaces. Example with rowSpace 20: a 50-pixel picture
                    // gives 50−20 = 30 > 16, so curRow grows by 30, while a 30-pixel picture gives
                    // 10 and the row stays.
                    if (picMode == "N")
                    {//嵌入行中
                        if (curLeft + picBox.Width > rowWidth)
                        {
                            curLeft = firstWord;
                            curRow += rowSpace;
                        }
                        picBox.Location = new Point(curLeft, curRow);
                        if (picBox.Height - rowSpace > 0.8 * rowSpace)
                        {
                            curRow = curRow + picBox.Height - rowSpace;
                        }
                        curLeft = picBox.Location.X + picBox.Width;
                        fatherPan.Controls.Add(picBox);
                    }
                    else
                    {//单独成行，M居中
                        // Any other mode gives the picture its own row, indented 20 pixels, or
                        // centred for M with a further 50-pixel shift to the left. A position that
                        // would overflow or go negative is reset to 0. Example: rowWidth 600 and a
                        // 200-pixel picture in mode M give (600−200)/2−50 = 150.
                        curLeft = firstWord;
                        curRow += rowSpace;
                        int picLeft = curLeft + 20;
                        if (picMode == "M")
                        {
                            picLeft = (rowWidth - picBox.Width) / 2 - 50;
                        }
                        if (picLeft + picBox.Width > rowWidth || picLeft < 0) picLeft = 0;
                        picBox.Location = new Point(picLeft, curRow);
                        // The three characters starting at the code's last character are checked
                        // for a ◎ after that first place. When one follows, the next row is pulled
                        // up by half a row space, since that line break will add its own row.
                        // Otherwise half a row space is added below the picture.
                        string nextChars = text.Substring(pos + 7, 3);
                        if (nextChars.IndexOf("◎") > 0)
                        {
                            curRow = curRow + picBox.Height - rowSpace / 2;
                        }
                        else
                        {
                            curRow = curRow + picBox.Height + rowSpace / 2;
                        }
                        fatherPan.Controls.Add(picBox);
                    }
                    picBox.Visible = true;
                    if (curChar == "€" || curChar == "‰")
                    {//点击播放视频
                        picBox.Cursor = Cursors.Hand;
                        ZalneVik.BLL.WebDown.initPathIfNoFromDataOrWeb(picCode, quesClass, 0);
                        picBox.Tag = picCode;
                        picBox.Click += new EventHandler(curPicBox_Click);
                    }
                    // pos moves to the code's last character and then over up to two following
                    // spaces, so the loop increment resumes at the next character that is not
                    // padding.
                    pos += 7;
                    if (text.Substring(pos + 1, 1) == " ") pos++;
                    if (text.Substring(pos + 1, 1) == " ") pos++;
                    continue;
                }
                //文字
                if (curLeft >= rowWidth)
                {
                    // Text wraps only between runs. A run that starts inside the row may end past
                    // it, and the next run then begins on a new row.
                    curLeft = firstWord;
                    curRow += rowSpace;
                }
                // Builds one label per run. The do loop grows the label one character at a time
                // and stops at the next marker, once the label's width takes it past rowWidth, or
                // at lastPos. The character that pushed past the width stays in the label.
                Label lblText = new Label();
                lblText.Location = new Point(curLeft, curRow);
                lblText.AutoSize = true;
                lblText.BackColor = Color.Transparent;
                fatherPan.Controls.Add(lblText);
                int startPos = pos;
                Color textColor = Color.Black;
                do
                {
                    pos++;
                    curChar = text.Substring(pos, 1);
                    lblText.Text = text.Substring(startPos, pos - startPos);
                    // The font is chosen from curChar, the character just past the label's current
                    // text. If that character is listed in sysSubscripts, the whole label switches
                    // to Constantia at the system size.
                    if (ZalneVik.Models.CommonData.sysSubscripts.IndexOf(curChar) >= 0)
                    {
                        lblText.Font = new Font("Constantia", (float)ZalneVik.Models.CommonData.sysFontSize, FontStyle.Regular);
                    }
                    else
                    {
                        lblText.Font = new Font(ZalneVik.Models.CommonData.sysFontName, (float)ZalneVik.Models.CommonData.sysFontSize, FontStyle.Regular);
                    }
                    // The colour depends on the run's first character: √ takes the right colour
                    // and × the wrong colour. Any other run stays black unless the wrong colour is
                    // the FromArgb(1,2,3) value, as it is with jiexi 1.
                    if (lblText.Text.Substring(0, 1) == "√")
                    {
                        textColor = rightColor;
                    }
                    else if (lblText.Text.Substring(0, 1) == "×")
                    {
                        textColor = wrongColor;
                    }
                    else if (wrongColor == Color.FromArgb(1, 2, 3))
                    {
                        textColor = rightColor;
                    }
                    lblText.ForeColor = textColor;
                } while ("◎¤€‰〓".IndexOf(curChar) < 0 && curLeft + lblText.Size.Width <= rowWidth && pos < lastPos);
                // pos steps back so the loop increment lands on the first character not in this
                // label, and curLeft moves on by the label's measured width.
                pos--;
                lblText.Visible = true;
                curLeft += lblText.Size.Width;
            }
            // The extra rowSpace puts the caller on the next free row below the last line.
            return curRow + rowSpace;
        }
        //点击文件链接，图片直接显示，其它文件用关联程序打开
        private static void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The tag holds the full path built by PrintPan. Only the last three characters,
            // lowercased, decide what happens: jpg, png and gif open in the modal FrmShowPic, and
            // every other file, including one ending in jpeg, goes to Process.Start to open with
            // its associated program.
            string linkFile = ((LinkLabel)sender).Tag.ToString();
            string extName = Common.StringOper.GetRightStr(linkFile, 3).ToLower();
            if (extName == "jpg" || extName == "png" || extName == "gif")
            {
                FrmShowPic frmShowPic = new FrmShowPic(linkFile);
                frmShowPic.ShowDialog();
            }
            else
            {
                System.Diagnostics.Process.Start(linkFile);
            }
        }
        //记录开始考试情况
        public void setKaoshiScore(string memoId)
        {
            // Only app classes 1 and 3 keep local exam records. The new record becomes
            // curJiaoKaoshi and is saved at once with the state 开始考试 and a score of 0. Commas are
            // removed from the user and computer names, and memoId goes into memo. SubmitScore
            // later updates this same object.
            if (ZalneVik.Models.CommonData.appComClass == 1 || ZalneVik.Models.CommonData.appComClass == 3)
            {
                ZalneVik.Models.CommonData.curJiaoKaoshi = new ZalneVik.Models.Kaoshi()
                {
                    userNo = ZalneVik.Models.CommonData.curUser.userNo,
                    userName = ZalneVik.Models.CommonData.curUser.userName.Replace(",", ""),
                    userClass = ZalneVik.Models.CommonData.curUser.userClass,
                    userMemo = "0",
                    pcName = ZalneVik.Models.CommonData.curPC.pcName.Replace(",", ""),
                    pcIP = ZalneVik.Models.CommonData.curPC.pcIP,
                    starttime = new Common.StringOper().Time2Str(),
                    overtime = "",
                    state = "开始考试",
                    ques = ZalneVik.Models.CommonData.curExamination.eName,
                    score = "0",
                    memo = memoId,
                    scorelist = ""
                };
                ZalneVik.BLL.KaoshiManager.SaveKaoshi(ZalneVik.Models.CommonData.curJiaoKaoshi);
            }
        }
        public void SubmitScore()
        {
            //保存交卷情况
            if (ZalneVik.Models.CommonData.appComClass == 1 || ZalneVik.Models.CommonData.appComClass == 3)
            {
                // Updates the record from setKaoshiScore for the same app classes. For moni and
                // unit exams the score is the latest eLastScore. For other exam types the score
                // and score list are replaced by the first-attempt values firstScore and
                // firstScList. userMemo always gets eLastScore. GetScoreList runs before the
                // replacement, so firstScList is filled on a first submission.
                ZalneVik.Models.CommonData.curJiaoKaoshi.overtime = new Common.StringOper().Time2Str();
                ZalneVik.Models.CommonData.curJiaoKaoshi.state = "已交卷";
                ZalneVik.Models.CommonData.curJiaoKaoshi.scorelist = GetScoreList();
                if (ZalneVik.Models.CommonData.examType == Models.examType.moni || ZalneVik.Models.CommonData.examType == Models.examType.unit)
                {
                    ZalneVik.Models.CommonData.curJiaoKaoshi.score = ZalneVik.Models.CommonData.curExamination.eLastScore.ToString("0.##");
                }
                else
                {
                    ZalneVik.Models.CommonData.curJiaoKaoshi.scorelist = ZalneVik.Models.CommonData.firstScList;
                    ZalneVik.Models.CommonData.curJiaoKaoshi.score = ZalneVik.Models.CommonData.firstScore.ToString("0.##");
                }
                ZalneVik.Models.CommonData.curJiaoKaoshi.userMemo = ZalneVik.Models.CommonData.curExamination.eLastScore.ToString("0.##");
                ZalneVik.BLL.KaoshiManager.SaveKaoshi(ZalneVik.Models.CommonData.curJiaoKaoshi);
            }
            //联网服务器保存考试记录
            if ((ZalneVik.Models.CommonData.appComClass == 0 || ZalneVik.Models.CommonData.appComClass == 3) && ZalneVik.Models.CommonData.curPC.pcIsReg >= 1 && ZalneVik.Models.CommonData.subScore == 0)
            {
                // The online upload runs for app classes 0 and 3 on a registered computer, and
                // only while subScore is 0. subScore is set to 1 afterwards, so later calls skip
                // the upload. The submit settings file must also contain "auto".
                string path = new ZalneVik.BLL.StartData().getSubmitFile();
                string lines = Common.FileSystemOperation.ReadSingleFile(path, "GB2312");
                if (lines.IndexOf("auto") >= 0)
                {
                    // The exam id in the URL depends on the exam type. Unit exams use the first
                    // character of the first question's class and the exam number plus one, modulo
                    // 1000: class B12 with curExamNo 4 gives "UnitB-5", and curExamNo 999 gives
                    // "UnitB-0". Moni and real exams add one to curExamNo, self is a fixed id, and
                    // every other type uses the Else prefix.
                    string examNo = "Exam";
                    if (ZalneVik.Models.CommonData.examType == Models.examType.unit)
                        examNo = "Unit" + Common.StringOper.GetLeftStr(ZalneVik.Models.CommonData.curPaperList[0].qClass, 1) + "-" + (ZalneVik.Models.CommonData.curExamNo+1)%1000;
                    else if (ZalneVik.Models.CommonData.examType == Models.examType.moni)
                        examNo = "Moni" + (ZalneVik.Models.CommonData.curExamNo + 1);
                    else if (ZalneVik.Models.CommonData.examType == Models.examType.real)
                        examNo = "Exam" + (ZalneVik.Models.CommonData.curExamNo + 1);
                    else if (ZalneVik.Models.CommonData.examType == Models.examType.self)
                        examNo = "ExamSelf";
                    else examNo = "Else" + (ZalneVik.Models.CommonData.curExamNo + 1);
                    string zcm2 = ZalneVik.Models.CommonData.curPC.pcNumZcm;
                    // When the code looked up for this registration code starts with freeKhhPre,
                    // the order number is appended to the registration code that is sent;
                    // otherwise the plain registration code is used.
                    string khh = new ZalneVik.BLL.SysRegInfo().GetKhhByZcm(ZalneVik.Models.CommonData.curPC.pcNumZcm);//如果从考核号查到有考核号才分配订单号
                    if (khh.IndexOf(ZalneVik.Models.CommonData.freeKhhPre) == 0)
                    {
                        zcm2 = ZalneVik.Models.CommonData.curPC.pcNumZcm + new ZalneVik.BLL.SysRegInfo().ReadOrderNo();
                    }
                    // The score is sent as an integer in hundredths: firstScore normally, and
                    // eLastScore for moni and unit exams. Example: 87.5 becomes 8750.
                    // Convert.ToInt32 rounds any remaining fraction to the nearest integer, with
                    // halves going to the even one.
                    double scoreNum = Common.StringOper.ObjectToNum(ZalneVik.Models.CommonData.firstScore);
                    if (ZalneVik.Models.CommonData.examType == Models.examType.moni || ZalneVik.Models.CommonData.examType == Models.examType.unit)
                    {
                        scoreNum = Common.StringOper.ObjectToNum(ZalneVik.Models.CommonData.curExamination.eLastScore);
                    }
                    string score = Convert.ToInt32(scoreNum * 100).ToString();
                    string url = ZalneVik.Models.CommonData.userScoreUrl + "User/submitscore/" + zcm2 + "_" + examNo + "_" + score;
                    //加载网页，提交记录
                    FrmPubWebBrowse webBrowse = new FrmPubWebBrowse(url);
                    // The URL path carries the registration code, the exam id and the score joined
                    // by underscores. It is handed to a browser form that is shown and hidden
                    // straight away, so no window stays on screen.
                    webBrowse.Show();
                    webBrowse.Hide();
                    ZalneVik.Models.CommonData.subScore = 1;
                }
               
            }
            
        }
        //按题型汇总得分，后面附各题得分
        private string GetScoreList()
        {
            // Sums uScore over each run of consecutive questions that share a class, then lists
            // every question's score after "||". Classes are grouped only when they are next to
            // each other, so a class that comes back later gets a second entry. Example: classes
            // A, A, B with scores 2, 3, 5 give "A 5,B 5||2,3,5,". The first result is also kept in
            // firstScList.
            StringBuilder classScores = new StringBuilder();
            StringBuilder quesScores = new StringBuilder();
            double classSum = 0;
            string curClass = ZalneVik.Models.CommonData.curPaperList[0].qClass;
            for (int i = 0; i < ZalneVik.Models.CommonData.curPaperList.Count; i++)
            {
                if (ZalneVik.Models.CommonData.curPaperList[i].qClass == curClass)
                {
                    classSum += ZalneVik.Models.CommonData.curPaperList[i].uScore;
                }
                else
                {
                    classScores.Append(curClass);
                    classScores.Append(" ");
                    classScores.Append(classSum.ToString("0.##"));
                    classScores.Append(",");
                    classSum = ZalneVik.Models.CommonData.curPaperList[i].uScore;
                    curClass = ZalneVik.Models.CommonData.curPaperList[i].qClass;
                }
                quesScores.Append(ZalneVik.Models.CommonData.curPaperList[i].uScore.ToString("0.##"));
                quesScores.Append(",");
            }
            classScores.Append(curClass);
            classScores.Append(" ");
            classScores.Append(classSum.ToString("0.##"));
            classScores.Append("||");
            classScores.Append(quesScores.ToString());
            if (ZalneVik.Models.CommonData.firstScList == "") ZalneVik.Models.CommonData.firstScList = classScores.ToString();
            return classScores.ToString();
        }
        //记录第一次考试分数
        public void SaveScore()
        {
            // firstScore is overwritten while it is still below −0.05, and always for real and
            // moni exams; for every other type the first recorded score is kept.
            if (ZalneVik.Models.CommonData.firstScore < -0.05 || ZalneVik.Models.CommonData.examType == Models.examType.real || ZalneVik.Models.CommonData.examType == Models.examType.moni)
                ZalneVik.Models.CommonData.firstScore = ZalneVik.Models.CommonData.curExamination.eLastScore;
            int eNo =ZalneVik.Models.CommonData.curExamination.eNo;
            // Updates the stored record for this examination with the last time and score. The
            // best score is raised only when the new score is higher, and the attempt count goes
            // up by one. The saved object also becomes curUserScore.
            ZalneVik.Models.UserScore us = ZalneVik.BLL.UserScoreManager.GetUserScoreByeNo(eNo);
            us.eLastTime = new Common.StringOper().Time2Str();
            us.eLastScore = ZalneVik.Models.CommonData.curExamination.eLastScore;
            if (us.eLastScore > us.eGoodScore) us.eGoodScore = us.eLastScore;
            us.eDoTimes += 1;
            new ZalneVik.BLL.UserScoreManager().SaveUserScore(us);
            ZalneVik.Models.CommonData.curUserScore = us;
        }
        //关闭窗口时，如果未交卷，则提问
        public void AskClosing(IFrmOperaExam frmExam, System.Windows.Forms.Form objFrmCover, System.Windows.Forms.Timer timer1, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The timer is stopped before the dialog so it cannot fire while the dialog is open.
            // Yes calls JiaoJuan and cancels this close. Cancel restarts the timer and cancels. No
            // marks the paper as handed in, so the next closing event skips the question, then
            // calls delUserPath and shows the cover form while the close goes ahead. A paper
            // already handed in goes straight to that cleanup.
            timer1.Enabled = false;
            if (!ZalneVik.Models.CommonData.isJiaoJuan)
            {
                DialogResult dr = MessageBox.Show("您还没有交卷评分，要交卷吗？\r\n\r\n是-交卷评分\r\n否-直接关闭本考试\r\n取消-先不关闭，再看看", "关闭当前考试", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    frmExam.JiaoJuan();
                    e.Cancel = true;
                }
                else if (dr == DialogResult.Cancel)
                { //取消则继续
                    timer1.Enabled = true;
                    e.Cancel = true;
                }
                else
                {  //否，则退出不交卷。
                    ZalneVik.Models.CommonData.isJiaoJuan = true;//设置为已交卷好使得关闭不再提示
                    new ZalneVik.BLL.InitializationManager().delUserPath();
                    objFrmCover.Show();
                }
            }
            else
            {
                new ZalneVik.BLL.InitializationManager().delUserPath();
                objFrmCover.Show();
            }
        }

        public Form getFrmFromExeByName(string frmName)
        {
            // Searches the open forms by Name and returns the first match or null. The placeholder
            // form only serves to detect that nothing matched: if its Name differs from frmName,
            // null is returned.
            Form tempFrm = new Form();
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == frmName)
                {
                    tempFrm = f;
                    break;
                }
            }
            if (tempFrm.Name != frmName) return null;
            else return tempFrm;
        }

        public void CloseFormByName(string frmName)
        {
            // Closes the first open form with that name. A missing form is skipped, and any
            // exception from Close is swallowed.
            try
            {
                Form frm =  getFrmFromExeByName(frmName);
                if (frm != null)
                {
                    frm.Close();
                }
            }
            catch
            {


            }
            
        }

        #region "视频播放相关"
        //按照视频代码和qClass播放视频  先下载文件再播放
        public static void showVideoByCodeDownFirst(string videCode, string qClass)
        {
            // Puts the file in place first and then plays it; the result code from ShowVideoByFile
            // is thrown away.
            ZalneVik.BLL.TDAL.DataFileService.initFileFromDataOrWeb(videCode, qClass,0);
            ShowVideoByFile(videCode, qClass);
        }
        //根据文件视频文件播放，先复制再播放
        public static int ShowVideoByFile(string videCode, string qClass = "")
        {
            // Returns 1 when playback started or there is nothing to play, 0 when the local file
            // is missing and a download was started, and −1 after a failure that was logged.
            // vidfile.txt in the working folder is overwritten at several steps with trace text
            // showing how far playback got.
            string  sFilePath = "vidfile.txt";
            try
            {
                string playerSetFile = new ZalneVik.BLL.StartData().getPlayerFile();
                string player = Common.FileSystemOperation.ReadSingleFile(playerSetFile, "GB2312");
                // The player settings file holds either a keyword or the path to a player. net
                // opens the web URL with the default handler and ewm opens it in FrmMOVideo, but
                // only when qClass has at least three characters. An empty class, as sent by the
                // picture click handler, always takes the local route.
                if ((player == "net" || player == "ewm") && qClass.Length >= 3)//从网上直接可以播放的类型
                {
                    #region "从网上播放"
                    string url = ZalneVik.Models.CommonData.obretoUrl + "webExam/Video/" + qClass + "/" + videCode ;
                    if (player == "net")
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                    else
                    {
                        FrmMOVideo frmVideo = new FrmMOVideo(url);
                        frmVideo.Show();
                    }
                    return 1;
                    #endregion
                }
                else//下载到用户目录下文件来操作
                {
                    #region "下载到用户目录下文件来操作"
                    // An empty class falls back to the current question's class, and the video
                    // file's path is then resolved from the code and that class.
                    string tqClass = qClass;
                    Common.FileSystemOperation.WriteFile(sFilePath, ZalneVik.Models.CommonData.curQuesId.ToString(), "GB2312");
                    if (tqClass == "") tqClass =  ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].qClass;
                    string vPath = ZalneVik.BLL.TDAL.ConfigFile.getFullFilePathByClassCode(videCode, tqClass);
                    Common.FileSystemOperation.WriteFile(sFilePath, ZalneVik.Models.CommonData.curQuesId.ToString() + vPath + tqClass, "GB2312");
                    if (System.IO.File.Exists(vPath))
                    {
                        // The branch taken depends on the file's leading bytes, read as a hex
                        // string, not on its extension. Each branch copies the file into the
                        // videos folder under the code with a matching extension and then starts
                        // the matching viewer. The copy is skipped only when the target exists and
                        // IsFileInUse reports it in use, so a copy that is playing is not
                        // overwritten.
                        string bh = Common.FileSystemOperation.GetFileHexCode(vPath);
                        //flash animation videos.exe
                        string tmpEXE = System.Windows.Forms.Application.StartupPath + "\\videos\\" + videCode + ".exe";
                        string flash789 = System.Windows.Forms.Application.StartupPath + "\\videos\\" + videCode + ".lxe";
                        string tmpMedia = System.Windows.Forms.Application.StartupPath + "\\videos\\" + videCode + ".mp4";
                        //Adobe Flash Video
                        string tmpFLV = System.Windows.Forms.Application.StartupPath + "\\videos\\" + videCode + ".swf";

                        string ESP = System.Windows.Forms.Application.StartupPath + "\\SAFlashPlayer.exe";
                        string flashPlay = System.Windows.Forms.Application.StartupPath + "\\Play.exe";
                        // The first group of prefixes is copied as .mp4, and one of those prefixes
                        // switches the name to .mp3. If the player path from the settings file
                        // exists, that player is started with the quoted media path; otherwise the
                        // media file is opened through its file association.
                        if (bh.IndexOf("00000018667479706D70") == 0 || bh.IndexOf("0000002066747970") == 0 || bh.IndexOf("4944330400000000")==0)
                        {

                            if (bh.IndexOf("4944330400000000") == 0)
                            {
                                tmpMedia = System.Windows.Forms.Application.StartupPath + "\\videos\\" + videCode + ".mp3";
                            }
                            if (!System.IO.File.Exists(tmpMedia) || !Common.FileSystemOperation.IsFileInUse(tmpMedia))
                            {
                                Common.FileSystemOperation.FileCopy(vPath, tmpMedia, true);
                            }
                            try
                            {
                                if (System.IO.File.Exists(player))
                                {//使用设置的播放器播放
                                    System.Diagnostics.Process.Start("\"" + player + "\"", "\"" + tmpMedia + "\"");
                                    Common.FileSystemOperation.WriteFile(sFilePath, "\"" + player + "\"" + tmpMedia, "GB2312");
                                    return 1;
                                }
                                System.Diagnostics.Process.Start(tmpMedia);
                                Common.FileSystemOperation.WriteFile(sFilePath, tmpMedia, "GB2312");
                                return 1;
                            }
                            catch (System.Exception e)
                            {
                                // A failed launch is taken to mean no player is installed. A
                                // message is shown, a download page opens, a sample mp4 is copied
                                // to the desktop, and the error is logged to errvideo.txt.
                                MessageBox.Show("您的电脑可能没有安装视频播放器，进入网站下载安装！\r\n如果有播放软件，请在桌面上右击 “mp4视频测试文件”，选打开方式");
                                string sUrlSoft = ZalneVik.Models.CommonData.obretoUrl + "Obreto/DownSoft/PLAY";
                                System.Diagnostics.Process.Start(sUrlSoft);
                                string tmpDoMedia = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                                string tmpMediaFile = System.Windows.Forms.Application.StartupPath + "\\videos\\mp4视频测试文件.mp4";
                                Common.FileSystemOperation.CopyFile(tmpMediaFile, tmpDoMedia, "");
                                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\errvideo.txt", "ShowVideo", "mp4"+e.Message, "", "");
                                return -1;
                               
                            }
                        }
                        else if (bh.IndexOf("46575306") == 0 && System.IO.File.Exists(ESP))//swf
                        {
                            // The .swf branch is taken only when SAFlashPlayer.exe exists beside
                            // the application; otherwise such a file falls through to the final
                            // else and only shows a message.
                            if (!System.IO.File.Exists(tmpFLV) || !Common.FileSystemOperation.IsFileInUse(tmpFLV))
                            {
                                Common.FileSystemOperation.FileCopy(vPath, tmpFLV, true);
                            }
                            try
                            {
                                System.Diagnostics.Process.Start(ESP, tmpFLV);
                                return 1;
                            }
                            catch (System.Exception e)
                            {
                                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\errvideo.txt", "ShowVideo", "swf" + e.Message, "", "");
                                return -1;
                            }
                        }
                        else if (bh.IndexOf("4D5A50") == 0)//exe
                        {
                            // The .exe branch copies the file and runs it directly, with no catch
                            // of its own; a failure there is caught and logged by the outer
                            // handler.
                            if (!System.IO.File.Exists(tmpEXE) || !Common.FileSystemOperation.IsFileInUse(tmpEXE))
                            {
                                Common.FileSystemOperation.FileCopy(vPath, tmpEXE, true);
                            }
                            System.Diagnostics.Process.Start(tmpEXE);
                            return 1;
                        }
                        else if (bh.IndexOf("789CECBD0F7C") == 0)//lxe
                        {
                            // The .lxe branch opens the copy with Play.exe from the application
                            // folder.
                            if (!System.IO.File.Exists(flash789) || !Common.FileSystemOperation.IsFileInUse(flash789))
                            {
                                Common.FileSystemOperation.FileCopy(vPath, flash789, true);
                            }
                            try
                            {
                                System.Diagnostics.Process.Start(flashPlay, flash789);
                                return 1;
                            }
                            catch (System.Exception e)
                            {
                                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\errvideo.txt", "ShowVideo", "lxe" + e.Message, "", "");
                                return -1;
                            }
                        }
                        else
                        {
                            // A file that matches no prefix is not played. The user gets a
                            // message, and the method still returns 1.
                            System.Windows.Forms.MessageBox.Show("操作较易，无演示！");
                            return 1;
                        }
                    }
                    else//没有文件，去下载
                    {
                        // A missing file starts a download using the original qClass, not the
                        // fallback class, and returns 0 without playing; playing the file takes a
                        // later call.
                        ZalneVik.BLL.WebDown.initPathIfNoFromDataOrWeb(videCode, qClass,0);
                        return 0;
                    }
                    #endregion

                }
            }
            catch (System.Exception e)
            {
                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\errvideo.txt", "ShowVideo", e.Message, "", "");
                return -1;
            }
        }


        //阅读文档用
        public void OpenThisQuestion()
        {
            // Opens the current question's working files in the external program for its class and
            // writes trace records to openfile.txt at each step. The class prefix, the exam type
            // and the subject's openStyle decide whether the program opens, the question folder
            // opens in Explorer, or both.
            string oFilePath = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].oFilePath;//这两个多了一个\
            string classCode = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].qClass;
            string realExeName = "";
            try
            {
                // G2 classes always have their folder opened first, with a one-second pause before
                // going on. They are left out of the W branch and the last fallback, so the folder
                // is not opened twice there.
                if (classCode.Substring(0, 2) == "G2")
                {
                    System.Diagnostics.Process.Start("explorer.exe", oFilePath);
                    System.Threading.Thread.Sleep(1000);
                }
                realExeName = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].oExeFile.Trim();
                string mainFileName = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].oMainFileName;
                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open0", realExeName + "_" + mainFileName, "", "");
                // In real and jiao exams, classes not starting with N or M are limited to opening
                // the folder when the subject's openStyle begins with 0. The marker W is too short
                // for the program branch, so it goes to the branch at the end.
                if ((ZalneVik.Models.CommonData.examType == ZalneVik.Models.examType.real || ZalneVik.Models.CommonData.examType == ZalneVik.Models.examType.jiao) 
                   && (classCode.Substring(0, 1) != "N" && classCode.Substring(0, 1) != "M") && ZalneVik.Models.CommonData.curSubject.openStyle.IndexOf("0") == 0)
                {
                    realExeName = "W";
                }
                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open=2 ", realExeName + "_" + mainFileName, "", "");
                // A program path must be longer than three characters. When it is not an existing
                // file, N, M, O and V classes first copy their special files, and the path is then
                // read from a <class>exepath.txt file in the application folder.
                if (realExeName.Length > 3)
                {
                    if (!System.IO.File.Exists(realExeName))
                    {
                        if (classCode.Substring(0, 1)=="N" || classCode.Substring(0, 1) == "M" || classCode.Substring(0, 1)=="O" || classCode.Substring(0, 1) == "V")
                        {
                            ZalneVik.Models.CommonData.preSpecialTimes = 1;
                            new ZalneVik.BLL.InitializationManager().copySpecialFileList(); //其它类型的题库在考场开始时都已经复制了
                        }
                        string fpath = Application.StartupPath + "\\" + ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].qClass + "exepath.txt";
                        realExeName = Common.FileSystemOperation.ReadSingleFile(fpath, "GB2312");
                    }
                    // A main file name with a dot after its first character is passed as an
                    // argument to the program, both quoted, when both files exist; otherwise the
                    // question folder is opened instead.
                    if (mainFileName.IndexOf(".") > 0)
                    {
                        string mainFullFileName = ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].oFilePath + mainFileName;
                        if (System.IO.File.Exists(mainFullFileName) && System.IO.File.Exists(realExeName))
                        {//先查看有没有，没有则单独打开
                            System.Diagnostics.Process.Start("\"" + realExeName + "\"" , "\"" + mainFullFileName + "\"");
                        }
                        else
                        {
                            System.Diagnostics.Process.Start("explorer.exe", oFilePath);
                            Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "openG2", realExeName + "_" + mainFileName, "", "");
                        }

                    }
                    else
                    {
                        // With no main file the program is started on its own. If its full path is
                        // missing, the same file name is tried in the application folder before
                        // the code falls back to opening the folder.
                        if (System.IO.File.Exists(realExeName)) //先按完整文件名打开，如果没有，则再试一次
                        {

                            System.Diagnostics.Process.Start(realExeName);
                            Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open<30", realExeName + "_" + mainFileName, "", "");
                        }
                        else
                        {
                            string subFileNameText = System.IO.Path.GetFileName(ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].oExeFile.Trim());
                            realExeName = System.Windows.Forms.Application.StartupPath + "\\" + subFileNameText;
                            Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open<42", realExeName + "_" + mainFileName, "", "");
                            if (System.IO.File.Exists(realExeName))
                            {
                                System.Diagnostics.Process.Start(realExeName);
                                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open<33", realExeName + "_" + mainFileName, "", "");
                            }
                            else
                            {
                                System.Diagnostics.Process.Start("explorer.exe", oFilePath);
                                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open<31", realExeName + "_" + mainFileName, "", "");
                            }

                        }
                    }

                }
                else if (realExeName == "W" && classCode.Substring(0, 2) != "G2")
                {
                    // Reached for the W marker on classes other than G2; a short name other than W
                    // opens nothing.
                    System.Diagnostics.Process.Start("explorer.exe", oFilePath);
                    Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open<32", realExeName + "_" + mainFileName, "", "");
                }

            }
            catch (Exception e)
            {
                // Any exception falls back to the class's program name from QuesClassManager,
                // replaced by a non-empty name from GetExeNameByQuesClassReg. After a successful
                // start, that path is saved with SetAppPathFromXml.
                Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open1", e.Message, "", "");
                ZalneVik.Models.QuesClass quesClass = ZalneVik.BLL.QuesClassManager.GetQuesClassInfoByClass(ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].qClass);
                string exeName = quesClass.qExeName;
                string exeName2 = new ZalneVik.BLL.QuesClassManager().GetExeNameByQuesClassReg(ZalneVik.Models.CommonData.curPaperList[ZalneVik.Models.CommonData.curQuesId].qClass);
                if (exeName2 != "") exeName = exeName2;

                try
                {
                    realExeName = exeName.Trim();
                    System.Diagnostics.Process.Start(realExeName);
                    int i = new ZalneVik.BLL.QuesClassManager().SetAppPathFromXml(quesClass.qClass, realExeName);
                }
                catch (Exception e0)
                {
                    Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open2", e0.Message, "", "");
                    // If that start fails as well and 263000.exe is present in the application
                    // folder, a message naming the class's software is shown and that file is
                    // launched. Otherwise classes other than G2 get their folder opened, and the
                    // program name and error are written to npath.txt.
                    string yyFile = System.Windows.Forms.Application.StartupPath + "\\263000.exe";
                    if (System.IO.File.Exists(yyFile))
                    {
                        string mm = "好像打不开，可能是没有安装" + quesClass.qSoftName + "!\r\n请仔细观看下载安装" + quesClass.qSoftName + "的视频！";
                        MessageBox.Show(mm);
                        System.Diagnostics.Process.Start(yyFile);
                    }
                    else if (classCode.Substring(0, 2) != "G2")
                    {
                        try { System.Diagnostics.Process.Start("explorer.exe", oFilePath); } catch (Exception e1) { Common.FileSystemOperation.WriteLog(System.Windows.Forms.Application.StartupPath + "\\openfile.txt", "open3", e1.Message, "", ""); }
                        Common.FileSystemOperation.WriteFile("npath.txt", realExeName + ":" + e0.Message, "GB2312");
                    }

                }
            }
        }
        #endregion

        #region "计算已答题目"
        /// <summary>
        /// ZalneVik.Models.CommonData.curPaperList[j].uState
        /// </summary>
        /// <returns>一共已回答的题目数量</returns>
        public static int GetAlreadyCount()
        {
            // Counts questions whose uState is above zero, the same test the buttons use for the
            // answered colour.
            int i = 0;
            foreach (ZalneVik.Models.CurPaper cp in ZalneVik.Models.CommonData.curPaperList)
            {
                if (cp.uState > 0) i++;
            }
            return i;
        }
        #endregion

        #region "全局事件" 

        private static void curPicBox_Click(object sender, System.EventArgs e)
        {
            // The tag holds the six-character code that PrintPan set for € and ‰ pictures. Passing
            // an empty class makes ShowVideoByFile use the current question's class and skip the
            // web route.
            System.Windows.Forms.PictureBox pb = (System.Windows.Forms.PictureBox)sender;
            string code = pb.Tag.ToString();
            ExamPub.ShowVideoByFile(code, "");
        }
        #endregion
    }

}
