using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System;
using System.Windows.Forms;
using ZalneVik.DAL;
using ZalneVik.Models;
using Common;

namespace ZalneVik.BLL
{
    /// <summary>
    /// 自动组织试题讲解：答案（分析）、解析（知识点）
    /// </summary>
    public class Display
    {
        /// <summary>
        /// 转换处理 成员列表 显示的 记分报告结果串（报告结果转RTF）
        /// </summary>
        /// <param name="strTxt">待处理字符串</param>
        /// <returns>处理后字符串</returns>
        public static string Report2Rtf(string strTxt)
        {
            if (strTxt == null) return "";
            if (strTxt == null || strTxt == "") return "";
            string crlf = "\\par ";
            StringBuilder sbr = new StringBuilder();
            sbr.Append(Display.HeadRTF("22"));
            // The report is split on '◎' into lines, and each line's colour comes from its first
            // non-blank character: √ switches to colour 2 (green), × to colour 1 (red), and
            // anything else to the default colour 0.
            List<string> lstrTxt = StringOper.StrToList(strTxt, 0, '◎');
            foreach (string s in lstrTxt)
            {
                // The appended space keeps Substring(0, 1) valid for an empty or all-blank
                // segment, which then gets colour 0.
                string q = (s.Trim() + " ").Substring(0, 1);
                if (q == "√")
                {
                    sbr.Append("\\cf2 ");
                }
                else if (q == "×")
                {
                    sbr.Append("\\cf1 ");
                }
                else
                {
                    sbr.Append("\\cf0 ");
                }
                sbr.Append(s + crlf);
            }
            string result = sbr.ToString();
            if (result.Contains("¤"))
            {
                result = PICToRTF(result);
            }
            if (result.Contains("〓["))
            {
                result = LinkToRTF(result);
            }
            // The closing "\par}" balances the opening brace written by HeadRTF.
            return UniRtf(result + "\\cf0" + "\\par}");
        }
        /// <summary>
        /// 组织输出 成员考试卷 的 试题讲解 样式
        /// </summary>
        /// <param name="iQuestion">当前卷试题条目</param>
        /// <param name="isPing">判断是否从成员考试列表中已列出成绩查看某一试题讲解</param>
        /// <param name="isDisplayAns">是否显示答案</param>
        /// <returns></returns>
        public static string InitRTFTitle(CurPaper iQuestion, bool isPing, bool isDisplayAns)
        {
            string crlf = "\\par ";
            StringBuilder sbr = new StringBuilder();
            sbr.Append(Display.HeadRTF("22"));
            // Runs twice, so four stored backslashes become two and then one.
            string txtTitle = iQuestion.qTitle.Replace("\\\\", "\\");
            txtTitle = txtTitle.Replace("\\\\", "\\");
            if (txtTitle != "NOTITLE")
            {
                // cNo is zero-based, so cNo 4 is shown as "5."; unit exams and negative cNo get no
                // number.
                if (CommonData.examType == examType.unit || iQuestion.cNo < 0)
                {
                    sbr.Append(txtToRtf(txtTitle) + crlf);
                }
                else
                {
                    sbr.Append((iQuestion.cNo + 1) + "." + txtToRtf(txtTitle) + crlf);
                }
                // qClass must be non-empty here, because Substring(0, 1) throws on an empty
                // string. A or B types list four choices, and C types list the fixed true/false
                // options.
                if (iQuestion.qClass.Substring(0, 1) == "A" || iQuestion.qClass.Substring(0, 1) == "B")
                {
                    sbr.Append("[A].");
                    sbr.Append(txtToRtf(iQuestion.choiceA) + crlf);
                    sbr.Append("[B].");
                    sbr.Append(txtToRtf(iQuestion.choiceB) + crlf);
                    sbr.Append("[C].");
                    sbr.Append(txtToRtf(iQuestion.choiceC) + crlf);
                    sbr.Append("[D].");
                    sbr.Append(txtToRtf(iQuestion.choiceD) + crlf);
                }
                if (iQuestion.qClass.Substring(0, 1) == "C")
                {
                    sbr.Append("[A].正确" + crlf);
                    sbr.Append("[B].错误" + crlf);
                }
                if (isPing)
                {
                    // txtToRtf has already turned ◎ into "\par "; doubling the backslashes makes
                    // that "\\par ", which txtToRtfNoGang collapses back into a paragraph break.
                    // The × and √ marks are replaced by red and green colour switches rather than
                    // shown.
                    string s = iQuestion.uScore.ToString();
                    String s1 = txtToRtf(iQuestion.uErrInfo);
                    s1 = s1.Replace("\\", "\\\\");
                    s1 = s1.Replace("×", "\\cf1 ");
                    s1 = s1.Replace("√", "\\cf2 ");
                    s1 = txtToRtfNoGang(s1);
                    sbr.Append("\\cf3 " + crlf);
                    sbr.Append("【评分详情】" + crlf);
                    sbr.Append("第" + (iQuestion.cNo + 1) + "题得分：" + s + crlf + s1 + crlf);
                }
                if (isDisplayAns)
                {
                    sbr.Append("\\cf2 " + crlf + "[试题解析]" + "\\cf4 " + crlf);
                    sbr.Append(txtToRtf(iQuestion.qAnalysis));
                }
            }
            else
            {
                // A "NOTITLE" item shows only its analysis in colour 4, with no number, choices or
                // score.
                sbr.Append("\\cf4 ");
                sbr.Append(txtToRtf(iQuestion.qAnalysis));
            }
            string result = sbr.ToString();
            if (result.Contains("¤"))
            {
                // The question's own qClass is passed on, so PicInitRTF does not fall back to the
                // current question's type.
                result = PICToRTF(result, iQuestion.qClass);
            }
            if (result.Contains("〓["))
            {
                result = LinkToRTF(result);
            }
            return UniRtf(result + "\\cf0" + "\\par}");
        }
        /// <summary>
        /// 带格式的纯文本转换成RTF控件的内容
        /// </summary>
        /// <param name="txtIni">原始文本</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="rowDis">字体高度,RTF行距*20</param>
        /// <returns>转成的RTF文本</returns>
        public string txtIniToRtf(string txtIni, string fontSize = "18", string rowDis = "288")
        {
            // An instance method, unlike the other converters. Tags [red], [green], [dred], [blue]
            // and [gray] map to colour-table indices 1 to 5 from HeadRTF, and every closing tag
            // returns to colour 0.
            if (txtIni == null) return "";
            StringBuilder sbr = new StringBuilder();
            sbr.Append(HeadRTF(fontSize, rowDis));
            string s = txtToRtf(txtIni);
            s = s.Replace(@"[red]", @"\cf1 ");
            s = s.Replace(@"[green]", @"\cf2 ");
            s = s.Replace(@"[dred]", @"\cf3 ");
            s = s.Replace(@"[blue]", @"\cf4 ");
            s = s.Replace(@"[gray]", @"\cf5 ");
            s = s.Replace(@"[/red]", @"\cf0 ");
            s = s.Replace(@"[/green]", @"\cf0 ");
            s = s.Replace(@"[/dred]", @"\cf0 ");
            s = s.Replace(@"[/blue]", @"\cf0 ");
            s = s.Replace(@"[/gray]", @"\cf0 ");
            // The second txtToRtf doubles the backslash of each inserted \cfN, and the next line
            // restores "\\cf" to "\cf".
            s = txtToRtf(s);
            s = s.Replace(@"\\cf", @"\cf");
            sbr.Append(s);
            sbr.Append(@"\cf0" + @"\par}");
            return UniRtf(sbr.ToString());
        }
        /// <summary>
        /// 自定义行距的Label显示文字
        /// </summary>
        /// <param name="label">要显示的标签</param>
        /// <param name="e">Paint事件参数</param>
        /// <param name="LineDistance">行距，默认为6</param>
        public void labelRowSpace_Paint(Control label, PaintEventArgs e, int LineDistance = 6)
        {
            Graphics g = e.Graphics;
            g.Clear(label.BackColor);
            string mLabelText = label.Text;
            Font mFont = label.Font;
            SolidBrush mForeSolidBrush = new SolidBrush(label.ForeColor);
            SizeF mSizeF = g.MeasureString(label.Text, label.Font);
            // This is a rough height estimate: a text width of 450 in a label 200 wide gives 2.25,
            // which rounds to 2, plus 2 makes 4 lines, so the height becomes (text height +
            // LineDistance) × 4.
            int mLineCount = Convert.ToInt16(mSizeF.Width / label.Width) + 2;
            label.Height = (int)Convert.ToInt16((mSizeF.Height + LineDistance) * mLineCount);
            label.AutoSize = false;
            float mX = 0;
            float mY = 0;
            StringFormat mStringFormat = new StringFormat();
            int mIndex = 1;
            // mLineCount is reused as the outer bound, set to the character count, which is the
            // most lines the loop can draw.
            mLineCount = mLabelText.Length;
            for (int i = 0; i < mLineCount; i++)
            {
                int j = 0;
                // Finds the longest prefix of the remaining text that fits the label width while
                // one more character would not; mIndex becomes its length.
                for (; j < mLabelText.Length; j++)
                {
                    string s1 = mLabelText.Substring(0, j);
                    string s2 = mLabelText.Substring(0, j + 1);

                    if (g.MeasureString(s1, label.Font).Width <= label.Width && g.MeasureString(s2, label.Font).Width > label.Width)
                    {
                        mIndex = j;
                        break;
                    }
                }
                // If no break point was found, the rest of the text fits on one line, so it is
                // drawn and painting ends.
                if (j == mLabelText.Length)
                {
                    //这是最后一行
                    string s = mLabelText;
                    mY = Convert.ToInt16(mSizeF.Height * i) + i * LineDistance;

                    e.Graphics.DrawString(s, mFont, mForeSolidBrush, mX, mY, mStringFormat);
                    return;
                }
                else
                {
                    string s = mLabelText.Substring(0, mIndex);
                    mLabelText = mLabelText.Substring(mIndex);
                    mY = Convert.ToInt16(mSizeF.Height * i) + i * LineDistance;
                    e.Graphics.DrawString(s, mFont, mForeSolidBrush, mX, mY, mStringFormat);
                }
            }
        }
        /// <summary>
        /// 对图片文件处理:文库先转入剪贴板，再用RichTextBox转为RTF格式
        /// </summary>
        /// <param name="picFile">图片文件名,不带路径，8字符</param>
        /// <param name="qClass">题型</param>
        /// <returns>处理完成的RTF格式字符串</returns>
        private static string PicInitRTF(string picFile, string qClass = "")
        {
            if (picFile == null) return "";
            try
            {
                // Clipboard errors are ignored both here and when the bitmap is set.
                Clipboard.Clear();
            }
            catch
            {
            }
            string fClass = qClass;
            // An empty qClass falls back to the type of the question at CommonData.curQuesId in
            // curPaperList.
            if (fClass == "") fClass =CommonData.curPaperList[CommonData.curQuesId].qClass;
            string filePath= WebDown.initPathIfNoFromDataOrWeb(picFile, fClass, 0); 
            Bitmap p = CommonData.GetPic(picFile, filePath, ".rar");
            try
            {
                // The bitmap is put on the clipboard so that a fresh RichTextBox can paste it and
                // produce the picture's RTF.
                Clipboard.SetDataObject(p, false);
            }
            catch
            {
 
            }
            RichTextBox richTextBox1 = new RichTextBox();
            richTextBox1.Paste();
            // Returns only the part between "{\pict\" and "\par}" after control characters are
            // removed. The caller writes the "{\pict\" prefix itself.
            string s = StringOper.GetMidStr(StringOper.DelCtrlChar(richTextBox1.Rtf), @"{\pict\", @"\par}");
            return s;
        }
        //以下为功能专用函数
        /// <summary>
        /// 将带有图片数据的字符串转换成RTF格式处理
        /// </summary>
        /// <param name="picTxt">原带图片数据的字符串</param>
        /// <param name="qClass">题型</param>
        /// <returns>处理完成的RTF格式字符串</returns>
        private static string PICToRTF(string picTxt, string qClass = "")
        {
            if (picTxt == null) return "";
            StringBuilder iSbr = new StringBuilder(); int i;string s,s1,s2;
            string sTemp = picTxt;
            // A marker is "¤", a type letter and a six-character name. For "ab¤N123456cd", "ab" is
            // copied, the type is N, the name is "123456", and scanning resumes at "cd".
            while ((i = havePicSign(sTemp)) >= 0)
            {
                s = sTemp.Substring(0, i);
                iSbr.Append(s);
                s = sTemp.Substring(i + 1);
                s1 = s.Substring(1, 6); s2 = s.Substring(0, 1);
                // N pictures are inline, while L and M pictures are wrapped in paragraph breaks
                // before and after.
                if (s2 == "N")
                {
                    iSbr.Append("{\\pict\\");
                    iSbr.Append(PicInitRTF(s1, qClass));
                }
                else
                {
                    iSbr.Append("\\par {\\pict\\");
                    iSbr.Append(PicInitRTF(s1, qClass));
                    iSbr.Append("\\par");
                }
                sTemp = s.Substring(7);
                i = havePicSign(sTemp);
            }
            iSbr.Append(sTemp);
            // Resets paragraph formatting and the language after the inserted pictures.
            iSbr.Append("\\pard\\lang2052");
            return iSbr.ToString();
        }
        /// <summary>
        /// 将带有LINK数据的字符串转换成RTF格式处理:〓[链接标题]<链接内容>■
        /// </summary>
        /// <param name="picTxt">原带图片数据的字符串</param>
        /// <returns>处理完成的RTF格式字符串</returns>
        private static string LinkToRTF(string picTxt)
        {
            if (picTxt == null) return "";
            StringBuilder iSbr = new StringBuilder();
            string s,s1,s2;
            // Handles one link in a single pass: the text left of "〓[", the title between "〓[" and
            // "]<", and the text right of ">■". The content inside <…> is not output, and the
            // title is shown underlined in colour 4.
            s = StringOper.GetLeftStr(picTxt, "〓[");
            s1 = StringOper.GetMidStr(picTxt, "〓[", "]<");
            s2 = StringOper.GetRightStr(picTxt, ">■");
            iSbr.Append(s);
            iSbr.Append("\\cf4\\ul ");
            iSbr.Append(s1);
            iSbr.Append("\\cf0\\ulnone ");
            iSbr.Append(s2);
            iSbr.Append("\\pard\\lang2052");
            return iSbr.ToString();
        }
        /// <summary>
        /// 图片数据标识
        /// </summary>
        private static int havePicSign(string picStr)
        {
            // Returns the smallest index among "¤L", "¤N" and "¤M", or -1 if none is found; for
            // "x¤M…¤L" it returns 1.
            if (picStr == null) return -1;
            int s1 = picStr.IndexOf("¤L");
            int s2 = picStr.IndexOf("¤N");
            int s3 = picStr.IndexOf("¤M");
            int s = -1;
            if (s1 >= 0) s = s1;
            if (s2 >= 0)
            {
                if (s2 < s || s == -1) s = s2;
            }
            if (s3 >= 0)
            {
                if (s3 < s || s == -1) s = s3;
            }
            return s;
            //返回-1则无图片数据,否则返回数据所在的索引编号
        }
        /// <summary>
        /// 非ASCII字符写成 \uN? ，Windows与Mono的RichTextBox都能显示中文
        /// </summary>
        private static string UniRtf(string rtf)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in rtf) sb.Append(c > 127 ? "\\u" + (short)c + "?" : c.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// 处理一些RTF不支持的转义字符
        /// </summary>
        /// <param name="txt">原始文本</param>
        /// <returns>替换后文本</returns>
        private static string txtToRtf(string txt){
            if (txt == null) return "";
            // Backslashes are escaped before braces so that the backslashes added to braces are
            // not doubled again.
            string s = txt.Replace(@"\", @"\\");
            s=txtToRtfNoGang(s);
            return s;
        }
        private static string txtToRtfNoGang(string txt)
        {
            if (txt == null) return "";
            string s = txt.Replace(@"{", @"\{"); s = s.Replace(@"}", @"\}");
            s = s.Replace(@"◎", @"\par ");
            // Turns an escaped "\\par " back into a real break, whether it came from text written
            // as "\par " or from doubling after ◎ was converted.
            s = s.Replace(@"\\par ", @"\par ");
            return s;
        }
        /// <summary>
        /// 该控件RTF内容的头部
        /// </summary>
        /// <param name="fontSize">字体大小</param>
        /// <param name="rowDis">字体高度,RTF行距*20</param>
        /// <returns>返回头部样式</returns>
        private static string HeadRTF(string fontSize = "22", string rowDis = "288")
        {
            // "22" acts as the default: it is replaced by 2 × sysFontSize + 2, and \fs counts
            // half-points, so sysFontSize 10 gives fs22, which is 11 points.
            if(fontSize=="22") {
                fontSize = (2 * ZalneVik.Models.CommonData.sysFontSize + 2).ToString();
            }
            StringBuilder sbrResult = new StringBuilder();
            // The font uses charset 134 (GB2312).
            sbrResult.Append(@"{\rtf1\ansi\deff0" + @"{\fonttbl{\f0\fnil\fprq2\fcharset134 \'cb\'ce\'cc\'e5;}}");
            // Colour indices are 0 auto, 1 red, 2 green, 3 dark red, 4 blue and 5 near-black; the
            // \cfN values used throughout the class depend on this order.
            sbrResult.Append(@"{\colortbl ;\red255\green0\blue0;\red0\green128\blue0;\red196\green41\blue57;\red0\green140\blue210;\red20\green20\blue20;}");
            // With \slmult1, the default \sl288 is 288/240, so line spacing is 1.2 lines.
            sbrResult.Append(@"\viewkind4\uc1\pard" + @"\sl" + rowDis + @"\slmult1\lang2052\f0\fs" + fontSize + " ");
            return sbrResult.ToString();
        }
    }
}
