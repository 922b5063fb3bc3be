/*
 * Decides whether a user's answer matches a reference answer under a rule picked by a
 * two-character code. ComPare first normalizes both strings: it removes special characters and
 * line breaks, trims, and lower-cases. It also reads numbers and any '::' range or '##' tolerance
 * from the answer. It then dispatches on the code to text, numeric, list-count, section and colour
 * comparisons. Several codes call ComPare again with a derived code. The colour codes use
 * ColorIsRight, which checks hex RGB channels against a tolerance. DelSheetName strips a bracketed
 * workbook part, and MyDesin gates a string on a file's contents.
 */
using System;
using Common;
using ZalneVik.Models;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalneVik.BLL
{
    public class PingRule
    {
        /// <summary>
        /// 类型1
        /// </summary>
        /// <param name="uDataOriginal">用户答案</param>
        /// <param name="aDataOriginal">参考答案</param>
        /// <returns></returns>
        public static bool ComPare(string compType, string uDataOriginal, string aDataOriginal)
        {
            bool result = false;

            // Stripping special characters first means every later step, including the "==" and
            // default comparisons on the originals, sees the cleaned text.
            uDataOriginal = StringOper.DelSpecialChar(uDataOriginal);
            aDataOriginal = StringOper.DelSpecialChar(aDataOriginal);

            string userData;
            // An empty user answer is replaced by a placeholder because IndexOf("") returns 0.
            // Without it, an empty answer would pass "<-", "<L" and similar tests against any
            // reference.
            if (string.IsNullOrEmpty(uDataOriginal))
                userData = "☆☆☆☆";
            else
                userData = StringOper.DelEnterLine(uDataOriginal).Trim();

            // Any user answer starting with this marker fails under every code, before any
            // parsing.
            if (userData.IndexOf("Gallaro_Nofile_") == 0) return result;
            // Checked again because removing line breaks and trimming can empty an answer that
            // held only whitespace.
            if (userData == "") {
                userData = "☆☆☆☆";
            }

            string answerData = StringOper.DelEnterLine(aDataOriginal).Trim();

            // Lower-casing makes the text codes case-insensitive. The number test runs on this
            // lower-cased user text.
            userData = userData.ToLower();

            bool isnum = DataValidate.IsNumber(userData);

            answerData = answerData.ToLower();

            // Keeps the user's original case but removes spaces. The F, G, IG and IF comparisons
            // use it, and only some of them lower-case it.
            string tdDataStr = StringOper.DelSpace(uDataOriginal);

            int n;

            // aDataLargeN starts equal to aDataN, so a plain numeric answer gives "<>" an
            // empty-width range, which amounts to equality.
            double userDataN = StringOper.ObjectToNum(userData);
            double aDataN = StringOper.ObjectToNum(answerData);
            double aDataLargeN = aDataN;

            string answerDataLhs = answerData;
            string answerDataRhs = answerData;

            // IndexOf > 0 needs at least one character before the separator, so an answer that
            // starts with "::" is not a range. For example, "10::20" gives aDataN 10 and
            // aDataLargeN 20, and "=2" and the J codes use the two sides.
            if (answerData.IndexOf("::") > 0)       //使用“::”表示区间
            {
                answerDataLhs = StringOper.GetLeftStr(answerData, "::");
                answerDataRhs = StringOper.GetRightStr(answerData, "::");

                aDataN = StringOper.ObjectToNum(answerDataLhs);
                aDataLargeN = StringOper.ObjectToNum(answerDataRhs);
            }
            else if (answerData.IndexOf("##") > 0)       //使用“##”表示n+-m
            {
                answerDataLhs = StringOper.GetLeftStr(answerData, "##");
                answerDataRhs = StringOper.GetRightStr(answerData, "##");

                aDataN = StringOper.ObjectToNum(answerDataLhs) - StringOper.ObjectToNum(answerDataRhs);
                aDataLargeN = StringOper.ObjectToNum(answerDataLhs) + StringOper.ObjectToNum(answerDataRhs);
            }

            switch (compType)
            {
                //包含
                case "->":
                    // The reference must occur anywhere in the user text. An empty reference
                    // always matches, since IndexOf("") is 0.
                    if (userData.IndexOf(answerData) >= 0)
                        result = true;
                    break;
                //不包含
                case "!>":
                    if (userData.IndexOf(answerData) < 0)
                        result = true;
                    break;
                //左包含
                case "L>":
                    if (userData.IndexOf(answerData) == 0)
                        result = true;
                    break;
                //右包含
                case "R>":
                    // Ends-with test: the last match has to start exactly n characters in. For
                    // example, "xyzab" ending in "ab" gives n = 3 and LastIndexOf 3.
                    n = userData.Length - answerData.Length;
                    if (n >= 0)
                    {
                        if (userData.LastIndexOf(answerData) - n == 0)
                            result = true;
                    }
                    break;
                //被包含
                case "<-":
                    // Here the roles swap: the user text must occur inside the reference.
                    if (answerData.IndexOf(userData) >= 0)
                        result = true;
                    break;
                //不被包含
                case "<!":
                    if (answerData.IndexOf(userData) < 0)
                        result = true;
                    break;
                //左被包含
                case "<L":
                    if (answerData.IndexOf(userData) == 0)
                        result = true;
                    break;
                //右被包含
                case "<R":
                    // Mirror of "R>": the user text must be a suffix of the reference. For
                    // example, reference "abcde" and user "de" give n = 3 and LastIndexOf 3, so it
                    // passes.
                    n = answerData.Length - userData.Length;
                    if (n >= 0)
                    {
                        if (answerData.LastIndexOf(userData) - n == 0)
                            result = true;
                    }
                    break;
                //不等于
                case "!=":
                    if (userData != answerData)
                        result = true;
                    break;
                //等于
                case "==":
                    // Unlike "!=", this compares the originals, so case and internal line breaks
                    // count.
                    if (uDataOriginal.Trim() == aDataOriginal.Trim()) result = true;
                    break;
                //相等
                case "#=":
                    // Both yen-sign forms map to the full-width one so either spelling matches.
                    // The comparison ignores case, then is retried with all spaces removed.
                    userData = userData.Replace("¥", "￥");
                    answerData = answerData.Replace("¥", "￥");

                    if (string.Compare(userData, answerData, true) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        if (string.Compare(StringOper.DelSpace(userData), StringOper.DelSpace(answerData), true) == 0)
                            result = true;
                    }
                    break;
                //两个值相等
                case "=2":
                    // Accepts a match with either side of a "::" or "##" answer. Without a
                    // separator both sides hold the whole answer, so this reduces to equality that
                    // ignores case and spaces.
                    if (string.Compare(userData, answerDataLhs, true) == 0)
                    {
                        result = true;
                    }
                    if (string.Compare(userData, answerDataRhs, true) == 0)
                    {
                        result = true;
                    }

                    if (string.Compare(StringOper.DelSpace(userData), StringOper.DelSpace(answerDataLhs), true) == 0)
                        result = true;
                    if (string.Compare(StringOper.DelSpace(userData), StringOper.DelSpace(answerDataRhs), true) == 0)
                        result = true;
                    break;
                case "N=":
                case "D=":
                case "M=":
                    // Equal values pass at once. Otherwise the difference must be under 10 and
                    // under 1% of |answer|. When the answer is 0, 100 is used as the base, so the
                    // limit becomes 1. Example: answer 200, user 201.5 gives a difference of 1.5
                    // and a ratio of 0.0075, so it passes. "M=" also accepts any difference under
                    // 5% of |answer|, with no absolute cap.
                    if (!isnum)
                        return false;

                    if (userDataN == aDataN)
                        return true;

                    double largeData = Math.Abs(aDataN);
                    if (largeData == 0)
                        largeData = 100;
                    double compR = Math.Abs(userDataN - aDataN);
                    if (compR < 10 && (compR * 1.0 / largeData) < 0.01)
                        return true;

                    if (compType == "M=")
                    {
                        if (compR * 1.0 / largeData < 0.05) result = true;
                    }
                    break;
                case "N1":
                case "D1":
                case "M1":
                    // The original answer is split on '~', and each alternative is tried with the
                    // same letter plus "=", through recursion. The first match returns true. For
                    // example, "M1" with "3.1~3.14" tries "M=" against each value.
                    List<string> aList = StringOper.StrToList(aDataOriginal, 0, '~');
                    string compT = compType.Substring(0, 1) + "=";
                    foreach (string aStr in aList)
                    {
                        result = ComPare(compT, uDataOriginal, aStr);
                        if (result == true) return true;
                    }

                    break;
                //日期时间类型
                case "T=":
                    break;
                case "<>":
                    // The range is inclusive at both ends. A user answer that is not numeric fails
                    // every numeric code before any comparison.
                    if (!isnum) return false;
                    if (userDataN >= aDataN && userDataN <= aDataLargeN) result = true;
                    break;
                //数值大于等于
                case ">=":
                    if (!isnum) return false;
                    if (userDataN >= aDataN) result = true;
                    break;
                //数值大于
                case ">>":
                    if (!isnum) return false;
                    if (userDataN > aDataN) result = true;
                    break;
                //数值小于等于
                case "<=":
                    if (!isnum) return false;
                    if (userDataN <= aDataN) result = true;
                    break;
                //数值小于
                case "<<":
                    if (!isnum) return false;
                    if (userDataN < aDataN) result = true;
                    break;
                case "FE":
                    // Both sides lose their bracketed workbook part and '$' signs, then must be
                    // equal.
                    if (DelSheetName(userData) == DelSheetName(answerData)) result = true;
                    break;
                case "IN":
                case "IE":
                case "IF":
                case "IG":
                case "IH":

                    //通过这里处理Excel中多个值的情况。
                    List<string> arr = StringOper.StrToList(aDataOriginal, 0, '~');
                    foreach (string astr in arr)
                    {
                        if (uDataOriginal == astr) return true;
                        if (compType == "IH" && StringOper.GetSimpleString(userData) == StringOper.GetSimpleString(astr).ToLower()) return true;
                        if (userData == astr.ToLower())
                        {
                            if (compType == "IE" || compType == "IF") return true;
                        }

                        if (tdDataStr == StringOper.DelSpace(astr))
                        {
                            if (compType == "IG" || compType == "IF") return true;
                        }
                        if (tdDataStr.ToLower() == StringOper.DelSpace(astr).ToLower())
                        {
                            if (compType == "IF") return true;
                        }
                    }
                    break;
                case "E1":
                case "E2":
                case "E3":
                case "E4":
                case "E5":
                case "E6":
                case "E7":
                case "E8":
                case "E9":
                case "F1":
                case "F2":
                case "F3":
                case "F4":
                case "F5":
                case "F6":
                case "F7":
                case "F8":
                case "F9":
                case "G1":
                case "G2":
                case "G3":
                case "G4":
                case "G5":
                case "G6":
                case "G7":
                case "G8":
                case "G9":
                case "H1":
                case "H2":
                case "H3":
                case "H4":
                case "H5":
                case "H6":
                case "H7":
                case "H8":
                case "H9":
                    
                    // The digit is the minimum number of '~' alternatives that must be found in
                    // the user text. The letter picks the test: E is lower-case containment, F
                    // ignores spaces and case, H compares after GetSimpleString, and G ignores
                    // spaces but keeps case. For example, "E2" with "cat~dog~fox" and the answer
                    // "the dog and the cat" counts 2 and passes. A repeated alternative counts
                    // twice.
                    int iC = Convert.ToInt16(compType.Substring(1, 1));
                    string lastC=compType.Substring(0,1);

                    int ilen = 0;
                    List<string> ss = StringOper.StrToList(aDataOriginal, 0, '~');

                    foreach (string a in ss)
                    {
                        if (lastC == "E")
                        {
                            if (userData.IndexOf(a.ToLower()) >= 0) ilen++;
                        }
                        else if (lastC == "F")
                        {
                            if (tdDataStr.ToLower().IndexOf(StringOper.DelSpace(a.ToLower())) >= 0) ilen++;
                        }
                        else if (lastC == "H")
                        {
                            if (StringOper.GetSimpleString(tdDataStr.ToLower()).IndexOf(StringOper.GetSimpleString(a.ToLower())) >= 0) ilen++;
                        }
                        else
                        {
                            if (tdDataStr.IndexOf(StringOper.DelSpace(a)) >= 0) ilen++;
                        }
                    }

                    if (ilen >= iC) result = true;
                    break;
                //区段内包含
                case "J1":
                case "J2":
                case "J3":
                case "J4":
                case "J5":
                case "J6":
                case "J7":
                case "J8":
                case "J9":
                case "JU":
                    // The answer's left part holds "[start-end]" followed by '~' keywords. Only
                    // the user text that GetMidStr finds between start and end is searched, and
                    // the digit is the required count. "JU" needs one keyword, then fails if any
                    // '~' word from the answer's right part appears in that section.
                    int iJ;
                    if (compType == "JU")
                        iJ = 1;
                    else
                        iJ = Convert.ToInt16(compType.Substring(1, 1));

                    int jLen = 0;
                    string startMark = StringOper.GetMidStr(answerDataLhs, "[", "-");
                    string endMark = StringOper.GetMidStr(answerDataLhs, "-", "]");
                    string partData = StringOper.GetMidStr(userData, startMark, endMark);
                    List<string> jList = StringOper.StrToList(StringOper.GetRightStr(answerDataLhs, "]"), 0, '~');

                    foreach (string a in jList)
                    {
                        if (partData.IndexOf(a.ToLower()) >= 0) jLen++;
                    }

                    if (jLen >= iJ) result = true;

                    if (compType == "JU")
                    {
                        jList = StringOper.StrToList(answerDataRhs, 0, '~');
                        foreach (string a in jList)
                        {
                            if (partData.IndexOf(a.ToLower()) >= 0) result = false;
                        }
                    }
                    // Every J evaluation writes the required and found counts to a file, so this
                    // check has a file-system side effect.
                    FileSystemOperation.WriteFile("1217.txt", "A" + iJ + "U" + jLen, "GB2312");
                    break;
                //不相等
                case "U>":
                    int iU = 0;

                    // Passes only when none of the '~' items occurs in the normalized user text.
                    List<string> sU = StringOper.StrToList(answerData, 0, '~');
                    foreach (string a in sU)
                    {
                        if (userData.IndexOf(a)>=0) iU++;
                    }
                    if (iU == 0) result = true;
                    break;
                //E U,F U
                case "EU":
                case "FU":
                    // The part before "##" lists required words and the part after lists forbidden
                    // ones. EU needs one required word (code "E1"). FU needs all of them, since
                    // the code is "E" plus the item count. Then "U>" must find no forbidden word.
                    // Example: FU with "a~b##c" runs "E2", then requires "c" to be absent.
                    string aU = StringOper.GetLeftStr(aDataOriginal, "##");
                    int n1 = 1;
                    if (compType == "FU")
                    {
                        n1 = StringOper.StrToList(aU, 0, '~').Count;
                    }

                    result = ComPare("E" + n1.ToString().Trim(), uDataOriginal, aU);

                    if (result)
                    {
                        string aU1 = StringOper.GetRightStr(aDataOriginal, "##");
                        result = ComPare("U>", uDataOriginal, aU1);
                    }
                    break;
                case "A1":
                case "A2":
                case "A3":
                case "A4":
                case "A5":
                case "A6":
                case "A7":
                case "A8":
                case "A9":
                case "B1":
                case "B2":
                case "B3":
                case "B4":
                case "B5":
                case "B6":
                case "B7":
                case "B8":
                case "B9":
                case "C1":
                case "C2":
                case "C3":
                case "C4":
                case "C5":
                case "C6":
                case "C7":
                case "C8":
                case "C9":
                    // AppearTimes counts how often the whole answer occurs in the user text. A
                    // passes on exactly the digit, B on at least it, and C on at most it. For
                    // example, "B2" passes when the answer appears two or more times. The counts
                    // are logged to a file.
                    int i = Convert.ToInt16(compType.Substring(1, 1));
                    n = StringOper.AppearTimes(userData, answerData);
                    string lastType = compType.Substring(0, 1);
                    if (lastType == "A" && i == n)
                        result = true;
                    if (lastType == "B" && i <= n)
                        result = true;
                    if (lastType == "C" && i >= n)
                        result = true;
                    FileSystemOperation.WriteFile("1216.txt", "A" + i + "U" + n, "GB2312");
                    break;
                case "CC"://点体格
                    // The text is read as 9-character blocks such as "0#RRGGBB_", with the colour
                    // at offset 2 + 9j. The padding keeps Substring in range for j = 0..4 even
                    // when the input is short. For example, block 1's colour is characters 11 to
                    // 16. CC allows 16 per channel and needs 4 of the 5 blocks.
                    userData = userData + "0#GGGGGG_1#GGGGGG_2#GGGGGG_3#GGGGGG_4#GGGGGG";
                    answerData = answerData + "0#GGGGGG_1#GGGGGG_2#GGGGGG_3#GGGGGG_4#GGGGGG";

                    n = 0;
                    
                    for (int j = 0; j < 5; j++)
                    {
                        if (ColorIsRight(userData.Substring(2 + 9 * j, 6), answerData.Substring(2 + 9 * j, 6), 16))
                        {
                            n++;
                        }
                    }
                    if (n >= 4) result = true;
                    break;
                case "CD"://点背景色
                    // Same block layout as "CC", but the tolerance is 3 per channel and all 5
                    // blocks must match.
                    userData = userData + "0#GGGGGG_1#GGGGGG_2#GGGGGG_3#GGGGGG_4#GGGGGG";
                    answerData = answerData + "0#GGGGGG_1#GGGGGG_2#GGGGGG_3#GGGGGG_4#GGGGGG";

                    n = 0;
                    for (int j = 0; j < 5; j++)
                    {
                        if (ColorIsRight(userData.Substring(2 + 9 * j, 6), answerData.Substring(2 + 9 * j, 6), 3))
                        {
                            n++;
                        }
                    }
                    if (n >= 5) result = true;
                    break;

                case "CE"://点体格
                case "CF"://点背景色
                    // The user text is split on '=' into candidates, and each is checked with CC
                    // or CD against the whole answer. Any match returns true, and every attempt is
                    // logged.
                    List<string> uu = StringOper.StrToList(userData, 0, '=');

                    string L = "CC";
                    if (compType == "CF") L = "CD";

                    foreach (string u in uu)
                    {
                        if (ComPare(L, u, aDataOriginal))
                        {
                            FileSystemOperation.WriteLog("ccl.txt", "true:", u, "", "");
                            return true;
                        }

                        FileSystemOperation.WriteLog("ccl.txt", "false:", u, "", "");
                    }
                    break;

                case "CG"://点体格
                case "CH"://点背景色
                    // The answer is split on '=', and every piece must be matched by some user
                    // candidate through CE or CF. One failing piece returns false, and result
                    // becomes true only if at least one piece exists.
                    List<string> ss1 = StringOper.StrToList(answerData, 0, '=');

                    string newT = "CE";
                    if (compType == "CH") newT = "CF";

                    foreach (string S in ss1)
                    {
                        if (!ComPare(newT, userData, S)) return false;
                    }
                    if (ss1.Count >= 1) result = true;
                    break;
                case "CR"://整格比较:全查比较，双方必须全部填到
                    // Compares the first six hex characters of each side as one colour. CR uses
                    // tolerance 16 and CS uses 3.
                    result = ColorIsRight(userData, answerData, 16);
                    break;
                case "CS"://整格比较:全查比较，双方必须全部填到
                    result = ColorIsRight(userData, answerData, 3);
                    break;
                //若用户颜色在这个列表里，则正确

                case "CM":
                    // The user colour passes if it lies within 2 per channel of any '~' listed
                    // colour.
                    List<string> uUU = StringOper.StrToList(answerData, 0, '~');
                    foreach (string u in uUU)
                    {
                        if (ColorIsRight(userData, u, 2)) return true;
                    }
                    break;
                default:
                    // Any unknown code, including an empty one, needs the trimmed originals to be
                    // equal.
                    if (uDataOriginal.Trim() == aDataOriginal.Trim()) result = true;
                    break;
            }
            return result;

        }

        /// <summary>
        /// 颜色比较函数
        /// </summary>
        /// <param name="userData">用户答案</param>
        /// <param name="answerData">方案颜色</param>
        /// <param name="accuracy">精确度</param>
        /// <returns></returns>
        private static bool ColorIsRight(string userData, string answerData, int accuracy)
        {
            bool result = false;

            // Padding keeps the six-character Substring reads in range, and characters past the
            // sixth are ignored. Two empty inputs give "aa" against "bb" in each channel, a
            // difference of 17, which is above every tolerance used here (2, 3 and 16).
            string userColor = userData + "aaaaaa";
            string answerColor = answerData + "bbbbbb";
            
            int userR = BinConversion.Hex2Dec(userColor.Substring(0, 2));
            int userG = BinConversion.Hex2Dec(userColor.Substring(2, 2));
            int userB = BinConversion.Hex2Dec(userColor.Substring(4, 2));

            int answerR = BinConversion.Hex2Dec(answerColor.Substring(0, 2));
            int answerG = BinConversion.Hex2Dec(answerColor.Substring(2, 2));
            int answerB = BinConversion.Hex2Dec(answerColor.Substring(4, 2));

            // Each channel must be within accuracy on its own. Example: "ff0000" against "f00a00"
            // with 16 gives differences 15, 10 and 0, so it passes.
            if (Math.Abs(userR - answerR) <= accuracy && Math.Abs(userG - answerG) <= accuracy && Math.Abs(userB - answerB) <= accuracy)
            {
                result = true;
            }
            // Every colour comparison is appended to a log file, whatever its result.
            FileSystemOperation.WriteLog("ccl.txt",result.ToString()+":"+userData, answerData, "", "");
            return result;
        }

        /// <summary>
        /// 去掉工作簿名
        /// </summary>
        /// <param name="sheetStr"></param>
        /// <returns></returns>
        private static string DelSheetName(string sheetStr)
        {
            // The text GetMidStr finds between '[' and ']' is removed wherever it occurs in the
            // string, then any leftover "[]" and every '$' are removed. When GetMidStr returns the
            // whole input, that first removal is skipped.
            string sheetName = StringOper.GetMidStr(sheetStr, "[", "]");

            string result;
            if (sheetName != sheetStr)
            {
                result = sheetStr.Replace(sheetName, "");
            }
            else
            {
                result = sheetStr;
            }
            result = result.Replace("[]", "");
            result = result.Replace("$", "");

            return result;
        }

        //我的特殊指令
        public static string MyDesin(string oStr)
        {
            // Returns the input unchanged only when this file under the app data path reads
            // exactly as the fixed value below. In every other case it returns an empty string.
            string file = CommonData.ksAppDataPath + "288886.rar";
            string rFile = FileSystemOperation.ReadSingleFile(file, "GB2312");

            if (rFile == "wangwulin") return oStr;

            return "";
        }

    }
}
