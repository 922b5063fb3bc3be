/*
 * Checks a six-character registration code against one built from the current machine number and
 * today's day of month. reCheckout takes five characters of CommonData.curPC.pcNo, turns digits
 * into letters through NtoC, and appends NtoC of the day. It then compares the result with the
 * trimmed, upper-cased input. On a match it sets pcIsReg, records resAreaTime through SysRegInfo
 * and checks its time window.
 */
using System;
using System.Text;
using ZalneVik.Models;
using System.Windows.Forms;

namespace ZalneVik.BLL.Reg
{
    public class RegFromCom
    {

        /// <summary>
        /// 将数字转换为对应字母
        /// </summary>
        /// <returns></returns>
        private string NtoC(int n)
        {
            var len = n;
            // Any value outside 0–25 falls back to index 1, so days 26 to 31 give the same letter
            // as day 1.
            if (len > 25 || len < 0) { len = 1; }
            string[] cStr = { "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P", "A", "S", "D", "F", "G", "H", "J", "K", "L", "M", "N", "B", "V", "C", "X", "Z" };
            return cStr[len];
        }
        /// <summary>
        /// 检测用户输入的注册码是否有效
        /// </summary>
        /// <param name="backstr">用户输入的注册码</param>
        /// <returns>1 有效，0 无效</returns>
        public int reCheckout(string backstr, string resAreaTime = "")
        {
            // The Substring calls below read offsets up to 8, so a machine number shorter than
            // nine characters fails at once instead of throwing.
            if (CommonData.curPC.pcNo.Length < 9) return 0;
            string checkreg = backstr.Trim().ToUpper();

            if (checkreg.Length != 6)
            {
                return 0;
            }
            else
            {
                SysRegInfo srei = new SysRegInfo();
                StringBuilder stb = new StringBuilder();
                string ss;
                // Reads offsets 0, 2, 4, 6 and 8. For example, pcNo "1XAY2Z3W4" yields NtoC(1),
                // "A", NtoC(2), NtoC(3), NtoC(4).
                for (int i = 0; i < 9; i += 2)
                {
                    ss = CommonData.curPC.pcNo.Substring(i, 1);
                    if ("0123456789".IndexOf(ss) >= 0)
                    {
                        stb.Append(NtoC(Convert.ToInt32(ss)));
                    }
                    else
                    {
                        stb.Append(ss);
                    }
                }

                int nDay = DateTime.Now.Day;
                // The sixth character follows the day of the month, so the expected code changes
                // from day to day.
                stb.Append(NtoC(nDay));
                if (stb.ToString() == checkreg)
                {
                    CommonData.curPC.pcIsReg = 5;
                    srei.WriteRegElseInfo(resAreaTime);

                    if (!srei.isRightTime(resAreaTime)) return 0;
                    else
                    {
                        if (resAreaTime != "")
                        {
                            string newt = Common.StringOper.GetMidStr(resAreaTime.ToUpper(), "[TIME]", "[ENDTIME]");
                            // Only [TIME]…[ENDTIME] text longer than 10 characters is parsed as an
                            // expiry date.
                            if (newt.Length > 10)
                            {
                                DateTime dtm2 = Common.StringOper.ObjectToDateTime(newt);
                                TimeSpan ts21 = dtm2.Subtract(DateTime.Now);
                                // Thirty or fewer whole days left brings up a renewal warning.
                                if (ts21.Days <= 30) MessageBox.Show("本注册码还有" + ts21.Days + "天到期，请尽快续费！");
                            }
                        }
                        return 1;
                    }
                }

                else
                {
                    CommonData.curPC.pcIsReg = 0;
                    return 0;
                }
            }
        }
    }
}
