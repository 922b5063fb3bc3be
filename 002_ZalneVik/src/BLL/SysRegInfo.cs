/*
 * Validates and stores the licence data of the current subject. It handles 23-digit numeric
 * serials, 29-letter codes with embedded check letters, and codes tied to a machine code, using a
 * 26-letter table that CToN and NtoC map to and from 0–25. Values live under two-digit codes:
 * WriteInfo writes one string to system parameters, the registry and a per-user file, and ReadInfo
 * reads them back through a fallback chain. ReadInfo pads gaps with 'B', so callers treat "BBBB"
 * as absent. Time checks compare stored server and save times with the local clock and overwrite
 * the temporary codes when the clock appears set back. CommonData.curSubject and curPC must be
 * loaded before an instance is created or a method is called.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ValriNo.DAL;
using ValriNo.BLL;
using ValriNo.Models;
using Common;

using ZalneVik.BLL.TDAL;
using System.Net.NetworkInformation;

namespace ZalneVik.BLL
{
    /// <summary>
    /// 管理注册码，授权码 
    /// </summary>
    public class SysRegInfo
    {
        /// <summary>
        /// 获取一个序列号的种类。1-机读码 其它为授权码 2-永久授权码 0-无效
        /// </summary>
        /// <param name="zcm"></param>
        /// <returns></returns>
        public int GetZCMType(string zcm)
        {
            // Digits-only input goes to the numeric check with the current subject's allowed digit
            // sets; anything else is tried as a letter code. The result is 1 for a valid numeric
            // serial, 2 for a valid letter code and 0 otherwise.
            if (DataValidate.IsInteger(zcm))
            {
                string n1 = Models.CommonData.curSubject.reg1;
                string n6 = Models.CommonData.curSubject.reg6;
                string n13 = Models.CommonData.curSubject.reg13;
                if (isRightNumberZcm(zcm, n1, n6, n13))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (isRightLetter(zcm))
                {
                    return 2;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 判断序列号是否正确，
        /// </summary>
        /// <param name="zcmNumber">序列号码</param>
        /// <param name="n1">序列的首个数字，与科目注册起始数据保持一致，也可不传入，直接取固定值</param>
        /// <param name="n6">序列的第6个数字</param>
        /// <param name="n13">序列的第13个数字</param>
        /// <returns></returns>
        public bool isRightNumberZcm(string zcmNumber, string n1 ="0123456789" , string n6 = "0123456789", string n13 = "0123456789")
        {
            string kszh = zcmNumber.Trim();
            // Length is tested before and after stripping non-digits, so a value passes only when
            // all 23 trimmed characters are digits; a dashed form fails here.
            if (kszh.Length != 23) return false;
            kszh = GetPureNumber(kszh); //去掉非数字之外的字符
            if (kszh.Length != 23) return false;

            // The first digit and the thirteenth digit must each appear in their allowed set.
            if ( n1.IndexOf( kszh[0] ) < 0) return false;
            if (n13.IndexOf(kszh[12]) < 0) return false;

            int[] sNum = new int[23];
            int sSum = 0;
            for (int ihy = 0; ihy < 23; ihy++)
            {
                // Subtracting 48 turns the char code of '0'..'9' into its digit value.
                sNum[ihy] = Convert.ToInt16(kszh[ihy]) - 48;
                sSum = sSum + sNum[ihy];
            }
            // Total minus twice the last digit equals the first 22 digits' sum minus the last
            // digit, so the last digit must equal that sum mod 10. For example, a first-22 sum of
            // 87 needs a last digit of 7: 87 + 7 - 14 = 80.
            if ((sSum - (2 * sNum[22])) % 10 != 0) return false;

            // Four relations read digit pairs as one-decimal numbers (digits 3 and 5 give 3.5),
            // and each must hold within 1. The first two use digits 3–10 and the last two use the
            // matching set 11–18.
            double eDouble = 9 * (sNum[7] + sNum[8] * 0.1) + (sNum[3] - sNum[5]) * (sNum[9] + sNum[10] * 0.1) - 9 * sNum[3];
            if (Math.Abs(eDouble) > 1) return false;
            eDouble = 9 * (sNum[9] + sNum[10] * 0.1) + (sNum[4] - sNum[6]) * (sNum[7] + sNum[8] * 0.1) - 9 * sNum[4];
            if (Math.Abs(eDouble) > 1) return false;
            eDouble = 9 * (sNum[15] + sNum[16] * 0.1) + (sNum[11] - sNum[13]) * (sNum[17] + sNum[18] * 0.1) - 9 * sNum[11];
            if (Math.Abs(eDouble) > 1) return false;
            eDouble = 9 * (sNum[17] + sNum[18] * 0.1) + (sNum[12] - sNum[14]) * (sNum[15] + sNum[16] * 0.1) - 9 * sNum[12];
            if (Math.Abs(eDouble) > 1) return false;

            return true;
        }

        /// <summary>
        /// 判断字符序列号是否合法
        /// </summary>
        /// <param name="letterZcm">序列号码</param>
        /// <returns></returns>
        public bool isRightLetter(string letterZcm)
        {
            //检查是否为字母考试证书序列号
            string xlh = letterZcm.Trim().ToUpper();
            // The length is checked again after GetSimpleString, so anything that helper removes
            // makes the code fail rather than be shortened.
            if (xlh.Length != 29) return false; //这里是29
            xlh = StringOper.GetSimpleString(xlh);
            if (xlh.Length != 29) return false; //这里是29

            int[] sNum = new int[29];
            // ihy / 5 skips one position per group, so the 25 payload letters come from positions
            // 0–4, 6–10, 12–16, 18–22 and 24–28. That leaves positions 5, 11, 17 and 23 as check
            // letters.
            for (int ihy = 0; ihy < 25; ihy++)
            {
                int id1 = ihy / 5;
                sNum[ihy] = CToN(xlh[ihy + id1]);
            }

            // Each check letter is a weighted sum of payload letters taken mod 26 and compared
            // with the CToN value at its position. GetFullStrZcmBySource computes the same sums,
            // so its output passes here.
            sNum[25] = sNum[0] + sNum[5] + sNum[10] + sNum[15] + sNum[20];
            if (sNum[25] % 26 != CToN(xlh[5])) return false;
            sNum[26] = sNum[1] * 3 + sNum[6] * 4 + sNum[11] * 5 + sNum[16] * 6 + sNum[21] * 7;
            if (sNum[26] % 26 != CToN(xlh[11])) return false;
            sNum[27] = sNum[2] * 3 + sNum[7] * 4 + sNum[12] + sNum[17] + sNum[22] + sNum[3] * 5 + sNum[8] * 6 + sNum[18] * 7;
            if (sNum[27] % 26 != CToN(xlh[17])) return false;
            sNum[28] = sNum[4] * 2 + sNum[9] * 3 + sNum[14] * 4 + sNum[19] * 5 + sNum[24] * 6;
            if (sNum[28] % 26 != CToN(xlh[23])) return false;
            return true;
        }

        /// <summary>
        /// 判断是否是有效的注册码
        /// </summary>
        /// <param name="jqmConLine">机器码</param>
        /// <param name="zcm29"></param>
        /// <returns></returns>
        public bool isRightYN(string jqmConLine, string zcm29)
        {

            string xlh = zcm29.Trim().ToUpper();
            // The code must first pass the letter check. The machine code is then padded with 'A'
            // and cut to 29 characters so it can be read with the same skipping index.
            if (!isRightLetter(xlh)) return false;
            //以下是注册码验证
            string jqmLine = StringOper.GetLeftStr(jqmConLine.Trim().ToUpper() + "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAA", 29);

            int[] aNum = new int[25];
            int[] bNum = new int[25];
            // aNum holds the code's payload letters and bNum the machine code's, both as values
            // 0–25.
            for (int ihy = 0; ihy < 25; ihy++)
            {
                int id1 = ihy / 5;
                aNum[ihy] = CToN(xlh[ihy + id1]);
                bNum[ihy] = CToN(jqmLine[ihy + id1]);
            }
            int x, y, iz, n2, n3, n4, n5, n8;
            double za, zb, zc, zd;
            // x ranges over 1..24. The band checks below require expressions such as 25*za + (x -
            // iz)*zb - 25*x to stay within 0.65, which ties three code letters to letters of the
            // machine code.
            x = bNum[2] % 24 + 1;
            y = bNum[3];
            iz = bNum[5];
            n2 = bNum[1];
            n3 = bNum[6];
            n4 = bNum[8];
            n5 = bNum[9];
            n8 = bNum[21];
            za = aNum[0] * 1 + aNum[1] * 0.1 + aNum[8] * 0.01;
            zb = aNum[3] * 1 + aNum[5] * 0.1 + aNum[7] * 0.01;
            zc = 25 * za + (x - iz) * zb - 25 * x;
            if (Math.Abs(zc) > 0.65) return false;
            zd = 25 * zb + (y - n4) * za - 25 * y;
            if (Math.Abs(zd) > 0.65) return false;

            int sNum;
            // Each of these rules needs a linear mix of machine-code and code letters to be a
            // multiple of 26. C# % keeps the sign, so a negative mix passes only when it is an
            // exact multiple.
            sNum = (bNum[0] * n2 + 3 - aNum[2]) % 26;
            if (sNum != 0) return false;
            sNum = (2 * bNum[4] + 3 * n3 - aNum[4]) % 26;
            if (sNum != 0) return false;
            sNum = (bNum[7] + 5 * n5 + 4 - aNum[6]) % 26;
            if (sNum != 0) return false;
            sNum = (aNum[7] + 4 * aNum[8] - aNum[9]) % 26;
            if (sNum != 0) return false;

            // The same pattern repeats for the second half, using machine-code letters 10–19 and
            // code letters 10–19.
            x = bNum[15] % 24 + 1;
            y = bNum[13];
            iz = bNum[11];
            n2 = bNum[18];
            n3 = bNum[12];
            n4 = bNum[18];
            n5 = bNum[17];
            n8 = bNum[19];
            za = aNum[10] * 1 + aNum[11] * 0.1 + aNum[18] * 0.01;
            zb = aNum[13] * 1 + aNum[15] * 0.1 + aNum[17] * 0.01;
            zc = 25 * za + (x - iz) * zb - 25 * x;
            if (Math.Abs(zc) > 0.65) return false;
            zd = 25 * zb + (y - n4) * za - 25 * y;
            if (Math.Abs(zd) > 0.65) return false;

            sNum = (bNum[10] * n3 + 3 - aNum[12]) % 26;
            if (sNum != 0) return false;
            sNum = (3 * bNum[14] + 2 * bNum[16] - aNum[14]) % 26;
            if (sNum != 0) return false;
            sNum = (bNum[17] + 4 * bNum[19] + 4 - aNum[16]) % 26;
            if (sNum != 0) return false;
            sNum = (2 * aNum[17] + 3 * aNum[18] - aNum[19]) % 26;
            if (sNum != 0) return false;


            // The final rules tie code letters 20–24 to machine-code letters 0–24 and to earlier
            // code letters, each mod 26.
            sNum = (bNum[20] + bNum[21] + bNum[22] * 3 + bNum[23] + bNum[24] * 2 - aNum[20]) % 26;
            if (sNum != 0) return false;
            sNum = (bNum[20] * bNum[21] + bNum[22] * 4 + bNum[23] * 3 + bNum[24] * 2 - aNum[21]) % 26;
            if (sNum != 0) return false;

            sNum = (aNum[22] + (4 * aNum[17] - 2 * aNum[18]) % 26) % 26;
            if (sNum != 0) return false;
            sNum = (aNum[23] + (3 * aNum[7] - aNum[8]) % 26) % 26;
            if (sNum != 0) return false;
            sNum = (aNum[24] + (bNum[0] + 4 * bNum[5] - 3 * bNum[10] - bNum[15] + 2 * bNum[20]) % 26) % 26;
            if (sNum != 0) return false;
            return true;
        }

        /// <summary>
        /// 根据机器码获取机器等级
        /// </summary>
        /// <param name="XsJqm0">机器完整码（29位）</param>
        /// <returns></returns>
        public static string GetJbDnByJQM(string XsJqm0)
        {
            StringBuilder strjq = new StringBuilder();
            int cc = -100;
            // Padding with a default 29-character pattern and taking 29 characters keeps every
            // Substring below in range for short input.
            string XsJqm = (XsJqm0.Trim() + "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE").Substring(0, 29);

            // The gathered string has 25 characters. Its first 20 feed the sum, and positions
            // 20–22 hold input characters 12, 13 and 19, the three-letter tag to match.
            strjq.Append(XsJqm.Substring(0, 5) + XsJqm.Substring(6, 5) + XsJqm.Substring(14, 3));
            strjq.Append(XsJqm.Substring(18, 1) + XsJqm.Substring(20, 3));
            strjq.Append(XsJqm.Substring(25, 3) + XsJqm.Substring(12, 2));
            strjq.Append(XsJqm.Substring(19, 1) + XsJqm.Substring(24, 1) + XsJqm.Substring(28, 1));
            string myjqm = strjq.ToString();
            int sum = 0;
            for (int i = 0; i < 20; i++)
            {
                // The tag candidates are driven by the sum of the 20 characters' codes.
                sum += (Int16)myjqm[i];
            }
            string jb_xs = myjqm.Substring(20, 3);
            // Each level i from 0 to 25 yields a tag of three capitals. With sum 1000 and i = 0,
            // the offsets from 'A' are 12, 24 and 10, giving "MYK". Setting i to 30 stops at the
            // first match; with no match the result stays "-100".
            for (int i = 0; i <= 25; i++)
            {
                string py = "";
                int k = (sum + i) % 26 + 65;
                py += ((char)k).ToString();
                k = (2 * sum + 3 * i) % 26 + 65;
                py += ((char)k).ToString();
                k = (3 * sum + i) % 26 + 65;
                py += ((char)k).ToString();
                if (jb_xs == py)
                {
                    cc = i;
                    i = 30;
                }
            }

            return cc.ToString();
        }
        public static int CheckKmid()
        {
            // Returns 2 when the PC is already marked registered, 1 when the machine code's level
            // equals the subject's jbdn, and 0 otherwise.
            string regfile2 = "reglog.txt";
            if (Models.CommonData.curPC.pcIsReg > 0)
            {
                return 2;
            }

            // A short or placeholder subject code is reloaded from the subject file: the text
            // between brackets, last four characters, lower-cased.
            if (Models.CommonData.kmdm.Length < 4 || Models.CommonData.kmdm == "zzzz")
            {
                string kmfile = (new ConfigFile().getKmFile());
                string ss11 = FileSystemOperation.ReadSingleFile(kmfile, "GB2312"); //科目代码
                Models.CommonData.kmdm = StringOper.GetRightStr(StringOper.GetMidStr(ss11, "[", "]"), 4).ToLower();
            }

            string strKmId = GetJbDnByJQM(Models.CommonData.curPC.pcJqm);
            FileSystemOperation.WriteLog(regfile2, "kmid", strKmId, "", "");

            // On a mismatch the subject and PC info are reloaded once and compared again, so stale
            // cached data does not alone produce 0.
            if ((Models.CommonData.curSubject.jbdn == "")
                || (Models.CommonData.curSubject.jbdn == "0")
                || (Models.CommonData.curSubject.jbdn != strKmId))
            {
                FileSystemOperation.WriteLog(regfile2, "Subject", Models.CommonData.curSubject.jbdn, "", "");
                Models.CommonData.curSubject = new SysSubjectManager().GetSysSubjectInfo();
                Models.CommonData.curPC = new SysCurPCManager().GetPCInfo();
                FileSystemOperation.WriteLog(regfile2, "Subject2", Models.CommonData.curSubject.jbdn, "", "");
            }
            if ((Models.CommonData.curSubject.jbdn == "")
                || (Models.CommonData.curSubject.jbdn == "0")
                || (Models.CommonData.curSubject.jbdn != strKmId))
            {
                return 0;
            }
            else
            {
                return 1;
            }

        }
        /// <summary>
        /// 获取校验数
        /// </summary>
        /// <param name="zcm"></param>
        /// <returns></returns>
        public string GetKhhByZcm(string zcm)
        {
            string strj = GetPureNumber(zcm);
            // Padding with 24 fixed digits keeps the substrings in range for short or empty input.
            // The result is eight digits taken from positions 0–2, 5, 12 and 19–21.
            strj += "123456789012345678901234";
            StringBuilder sbld = new StringBuilder();
            sbld.Append(strj.Substring(0, 3));
            sbld.Append(strj.Substring(5, 1));
            sbld.Append(strj.Substring(12, 1));
            sbld.Append(strj.Substring(19, 3));
            return sbld.ToString();
        }
        
        /// <summary>
        /// 将一个序列号截取成前6位数字，用于产生机读码
        /// </summary>
        /// <param name="sqm">考试证书编号</param>
        /// <returns></returns>
        public string GetKidBySqm(string sqm) //将一个序列号截取成前6位数字，用于产生机读码
        {
            string sqmd = "000000";
            string sqm2 = StringOper.GetSimpleString(sqm);
            // Anything other than exactly 15 digits yields "000000". For example,
            // "123456789012345" gives "123" + "890".
            if (sqm2.Length != 15) return sqmd;
            if (!DataValidate.IsInteger(sqm2)) return sqmd;
            sqmd = sqm2.Substring(0, 3) + sqm2.Substring(7, 3);
            return sqmd;
        }
        /// <summary>
        /// 用密码证书号生成对应的序列证书号
        /// </summary>
        /// <param name="sourceCcm"></param>
        /// <returns></returns>
        public string GetFullStrZcmBySource(string sourceCcm)
        {
            string sqm = StringOper.GetSimpleString(sourceCcm);
            // The input is padded with the letter table and cut to 25 payload letters. sNum is
            // filled from index 1, so sNum[1..25] line up with the payload.
            sqm = (sqm + "QWERTYUIOPASDFGHJKLMNBVCXZ").Substring(0, 25);
            int[] sNum = new int[30];

            int i = 1;
            foreach (char c1 in sqm)
            {
                sNum[i++] = CToN(c1);
            }

            // These four sums use the same weights as isRightLetter, shifted by one index.
            sNum[26] = sNum[1] + sNum[6] + sNum[11] + sNum[16] + sNum[21];
            sNum[26] = sNum[26] % 26;
            sNum[27] = sNum[2] * 3 + sNum[7] * 4 + sNum[12] * 5 + sNum[17] * 6 + sNum[22] * 7;
            sNum[27] = sNum[27] % 26;
            sNum[28] = sNum[3] * 3 + sNum[8] * 4 + sNum[13] + sNum[18] + sNum[23] + sNum[4] * 5 + sNum[9] * 6 + sNum[19] * 7;
            sNum[28] = sNum[28] % 26;
            sNum[29] = sNum[5] * 2 + sNum[10] * 3 + sNum[15] * 4 + sNum[20] * 5 + sNum[25] * 6;
            sNum[29] = sNum[29] % 26;

            string t26 = NtoC(sNum[26]);
            string t27 = NtoC(sNum[27]);
            string t28 = NtoC(sNum[28]);
            string t29 = NtoC(sNum[29]);

            StringBuilder sbld = new StringBuilder();
            // A check letter goes after each of the first four five-letter groups, giving the
            // 29-character layout that isRightLetter reads.
            sbld.Append(sqm.Substring(0, 5));
            sbld.Append(t26);
            sbld.Append(sqm.Substring(5, 5));
            sbld.Append(t27);
            sbld.Append(sqm.Substring(10, 5));
            sbld.Append(t28);
            sbld.Append(sqm.Substring(15, 5));
            sbld.Append(t29);
            sbld.Append(sqm.Substring(20, 5));
            return sbld.ToString();
        }

        /// <summary>
        /// 加密写数据函数，供本类内部使用
        /// </summary>
        public void WriteOrderNo()
        {
            string zc1 = ReadOrderNo();
            // An order number already stored under code 95 without the padding marker is kept;
            // only a missing one is generated.
            if (zc1.IndexOf("BBBB") < 0 && zc1.Length >= 46)
            {
                return;
            }
            string sNo = StringOper.InitRandNum(32);
            try
            {
                // The random value is replaced by a millisecond timestamp unless formatting
                // throws.
                sNo = System.DateTime.Now.ToString("yyMMddHHmmssfff");
            }
            catch
            {
            }
            // Joins the timestamp, the machine code and 32 random characters, prefixes the last
            // four km characters, simplifies the result and cuts it to 46 characters.
            zc1 = sNo + Models.CommonData.curPC.pcJqm + StringOper.InitRandNum(32);
            zc1 = StringOper.GetSimpleString(StringOper.GetRightStr(Models.CommonData.curSubject.km, 4) + zc1);
            zc1 = StringOper.GetLeftStr(zc1, 46);
            WriteInfo("95", zc1);
        }
        /// <summary>
        /// 加密写数据，供本类内部使用
        /// </summary>
        /// <param name="zcm1"></param>
        /// <param name="zcm2"></param>
        public void WriteRegCC(string zcm1,string zcm2="BBBBBBBBBBBBBBBBBBBBBBBBBBBBB")
        {
            string zc1 = ReadStrZcm1();
            string zc2 = ReadStrZcm2();
            string sc12 = zc1+ zc2;
            // Codes 96 and 97 hold the two values. When both are already in the stored pair
            // nothing is rewritten; when one matches a slot only the other slot is written;
            // otherwise zcm1 goes to 96 and zcm2 to 97.
            if (sc12.IndexOf(zcm1) >= 0 && sc12.IndexOf(zcm2) >= 0)
            {
            }
            else if (zcm1 == zc1)
            {
                WriteInfo("97", zcm2);
            }
            else if (zcm1 == zc2)
            {
                WriteInfo("96", zcm2);
            }
            else if (zcm2 == zc2)
            {
                WriteInfo("96", zcm1);
            }
            else if (zcm2 == zc1)
            {
                WriteInfo("97", zcm1);
            }
            else
            {
                WriteInfo("96", zcm1);
                WriteInfo("97", zcm2);
            }
            // After the slot handling, a fixed marker text is written to the setup-first file on
            // every call.
            string firstFilePath = new ConfigFile().getSetupFirstFile();
            FileSystemOperation.WriteFile(firstFilePath, "zxrdsoftSecond", "GB2312");
        }
        /// <summary>
        /// 加密写数据，供本类内部使用
        /// </summary>
        /// <param name="zcmNum"></param>
        public void WriteRegNN(string zcmNum)
        {
            // Besides storing code 98, a readable note containing the key is written to the root
            // of drives D and C.
            WriteInfo("98", zcmNum);
            StringBuilder sbld = new StringBuilder();
            sbld.Append(Models.CommonData.curSubject.product);
            sbld.Append("\r\n授权码：");
            sbld.Append(zcmNum);
            sbld.Append("\r\n" + Models.CommonData.comBrand + "软件下载地址：www.download.example");
            sbld.Append("\r\n最近保存时间：");
            sbld.Append(System.DateTime.Now);
            string f1 = "D:\\" + Models.CommonData.comBrand + Models.CommonData.curSubject.km + "授权码.txt";
            FileSystemOperation.WriteFile(f1, sbld.ToString(), "GB2312");
            f1 = "C:\\" + Models.CommonData.comBrand + Models.CommonData.curSubject.km + "授权码.txt";
            FileSystemOperation.WriteFile(f1, sbld.ToString(), "GB2312");
        }
        /// <summary>
        /// 加密写数据，供本类内部使用
        /// </summary>
        /// <param name="strYan6"></param>
        public void WriteCheckStr(string strYan6)
        {
            WriteInfo("82", strYan6);
        }
        /// <summary>
        /// 加密写数据，供本类内部使用
        /// </summary>
        /// <param name="result"></param>
        public void WriteRegElseInfo(string result)
        {
            // Tags are searched in the lower-cased response, so the extracted values are lower
            // case; bk is upper-cased again before saving.
            string strA1 = StringOper.GetMidStr(result.ToLower(), "[time]", "[endtime]");
            // A value of at least 10 characters sets the end day (90) and a time value (91)
            // derived from the same date.
            if (strA1.Length >= 10)
            {
                //最后保存或读取时间
                System.DateTime basetime = StringOper.ObjectToDateTime(strA1);
                strA1 = (new StringOper().Day2Str(basetime));
                this.WriteInfo("90", strA1);
                this.WriteInfo("91", (new StringOper().GetTimeRnd(basetime)));
            }
            strA1 = StringOper.GetMidStr(result.ToLower(), "[area]", "[endarea]");
            // The area value must start with "area"; that prefix is stripped before saving.
            if (strA1.IndexOf("area") == 0 && strA1.Length > 4)
            {
                new SysParaManager().SetSysValue("area", strA1.Substring(4));
            }

            strA1 = StringOper.GetMidStr(result.ToLower(), "[bk]", "[endbk]");
            if (strA1.Length > 4)
            {
                new SysParaManager().SetSysValue("bk", strA1.ToUpper());
            }

            strA1 = StringOper.GetMidStr(result.ToLower(), "[bk]", "[endbk]");
            // getMaxCount encodes only values starting with '*'. Otherwise it returns the
            // placeholder, and code 94 is left unchanged.
            strA1 = getMaxCount(strA1);
            if (strA1.IndexOf("BBBB") < 0)
            {
                this.WriteInfo("94", strA1.ToUpper());
            }
        }
        /// <summary>
        /// 判断第一次服务器时间
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool isRightTime(string result)
        {
            // Stored times that lie ahead of the local clock already fail the check, so the
            // response is not examined.
            if ( ! this.isNoModiTime() ) return false;
            bool bb1 = true;
            string strA1 = StringOper.GetMidStr(result.ToLower(), "[tr]", "[endtr]");
            // A 10-digit [tr] value is stored as code 81 and decoded to a timestamp. Its date is
            // written to the server-time file.
            if (strA1.Length == 10 && DataValidate.IsNumber(strA1))
            {
                this.WriteInfo("81", strA1);

                string str1 = new StringOper().GetShowTimeStByRnd(strA1);
                long lt1 = StringOper.ObjectToLong(str1);
                string serTimeFile = new StartData().getSerNowTimeFile();
                FileSystemOperation.WriteFile(serTimeFile,new StringOper().TimestampToDataTime(lt1).ToString("yyyy-MM-dd"),"GB2312");

                //直接写入注册表之前进行验证
                long tm1 = new StringOper().GetTimeStampN();
                long ltt2 = lt1 - tm1;
                // The decoded time must lie within one day (86400 s) of the local clock. If so,
                // the save time (80) is refreshed; otherwise registration is cleared and both
                // temporary codes are overwritten with a fixed marker.
                if (ltt2 >= -24 * 3600 && ltt2 <= 24 * 3600)
                {
                    bb1 = true;
                    this.WriteInfo("80", new StringOper().GetTimeRnd()); //最后保存时间(服务器时间)
                    return true;
                }
                else
                {
                    bb1 = false;
                    if (Models.CommonData.curPC != null) Models.CommonData.curPC.pcIsReg = 0;
                    string szcm = "TIMEH-ASBEE-NMORE-THANA-YEARA";
                    this.WriteRegCC(szcm, szcm);
                }
            }
            // Without a valid 10-digit [tr] value the result stays true.
            return bb1;
        }

        /// <summary>
        /// 检查系统时间
        /// </summary>
        /// <returns></returns>
        public bool isNoModiTime()
        {
            // && short-circuits, so code 81 is not checked once code 80 fails.
            bool bb1 = true
                &&this.isModiBySaveOrSer("80")
                &&this.isModiBySaveOrSer("81");

            return bb1;
        }

        /// <summary>
        /// 检查系统时间
        /// </summary>
        /// <returns></returns>
        public bool isModiBySaveOrSer(string code)
        {
            bool bb1 = true;

            string str1 = ReadInfo(code, 10);
            // Only a stored value (no "BBBB" marker) is checked; an absent one passes.
            if (str1.IndexOf("BBBB") < 0)
            {
                str1 = new StringOper().GetShowTimeStByRnd(str1);
                long lt1 = StringOper.ObjectToLong(str1);
                long lt2 = new StringOper().GetTimeStampN();
                // A stored time more than one day after the local clock clears registration and
                // overwrites both temporary codes with a fixed marker.
                if ((lt2 + 24 * 3600) < lt1)
                {
                    bb1 = false;
                    if (Models.CommonData.curPC != null) Models.CommonData.curPC.pcIsReg = 0;
                    string szcm = "TIMEH-ASBEE-NMORE-THANA-YEARA";
                    this.WriteRegCC(szcm, szcm);
                }
                else
                {
                    // For the save time only, a later local clock moves the stored mark forward,
                    // so it follows the latest time seen.
                    if (code == "80" && lt2 > lt1)
                    {
                        this.WriteInfo("80", new StringOper().GetTimeRnd()); //最后保存时间(服务器时间)
                    }
                }
            }
            return bb1;
        }
        /// <summary>
        /// 加密读数据，供本类内部使用
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string ReadInfo(string code,int len)
        {
            // Reads are padded with 65 'B's, so a result containing "BBBB" means the value was
            // missing or shorter than len.
            string zc1 = "BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBB";
            string zz1 = zc1;
            try
            {
                // Lookup order is the registry, then the per-user file, then the "user" + code
                // system parameter. Each step pads and cuts its result to len.
                string keyName = keyNamePreFix + code;
                zz1 = new OpertionRegedit().GetRegistry(mainKey, subKey, keyName);

                zz1 = (zz1 + zc1).Substring(0, len);
                if (zz1.IndexOf("BBBB") >= 0)
                {
                    string userfile = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\zxrdsoft\user" + StringOper.GetRightFixLength(Models.CommonData.curSubject.jbdn, 2) + code + ".txt"; //注册输入文件
                    zz1 = FileSystemOperation.ReadSingleFile(userfile, "GB2312");
                    zz1 = (zz1 + zc1).Substring(0, len);
                }
                if (zz1.IndexOf("BBBB") >= 0)
                {
                    zz1 = SysParaManager.GetSysValue("user" + code);
                }
                // Exceptions are swallowed, returning whatever zz1 held at that point.
                zz1 = (zz1 + zc1).Substring(0, len);
            }
            catch
            {
            }
            return zz1;
        }

        /// <summary>
        /// 加密写数据，供本类内部使用
        /// </summary>
        /// <param name="code"></param>
        /// <param name="pvalue"></param>
        private void WriteInfo(string code, string pvalue)
        {
            try
            {
                // Writes the value to each store that ReadInfo searches. One try block covers all
                // three, so a failure silently skips the stores after it.
                new SysParaManager().SetSysValue("user" + code, pvalue);

                //以下注册表的方式
                string keyName = keyNamePreFix + code;
                new OpertionRegedit().SetRegistry(mainKey, subKey, keyName, pvalue);//写注册表
                //以下注册表仿制为文件的方式
                string userfile = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\zxrdsoft\user" + StringOper.GetRightFixLength(Models.CommonData.curSubject.jbdn, 2) + code + ".txt"; //注册输入文件
                FileSystemOperation.WriteFile(userfile, pvalue, "GB2312");
                //以上注册表仿制为文件的方式

            }
            catch
            {
            }
        }

        /// <summary>
        /// 读取序列号
        /// </summary>
        /// <returns></returns>
        public string ReadNumZcm()
        {
            string zv1 = this.ReadInfo("98", 23);
            // If the stored key fails the numeric check, the key between "success![" and "]" in
            // the local file that getFreezcmFromWeb fills is used instead.
            if (!new SysRegInfo().isRightNumberZcm(zv1)) //如果现有注册码无效
            {
                string mainFile = Application.StartupPath + @"\289080.rar";
                string fileStr = FileSystemOperation.ReadSingleFile(mainFile, "GB2312");
                if (fileStr.IndexOf("success![") >= 0)
                {
                    zv1 = StringOper.GetMidStr(fileStr, "success![", "]");
                }
            }
            return zv1;
        }

        /// <summary>
        /// 读取检校数
        /// </summary>
        /// <returns></returns>
        public string ReadCheckStr()
        {
            string c = "82";
            string zv1 = this.ReadInfo(c, 6);
            return zv1;
        }

        /// <summary>
        /// 读取本地 289080.rar 的值，判断是否有有效数，否则从服务器获取
        /// </summary>
        public void getFreezcmFromWeb()
        {
            if (FileSystemOperation.isRemote == 0) return;
            string netFile = Application.StartupPath + @"\289080.rar";
            string fileStr = FileSystemOperation.ReadSingleFile(netFile, "GB2312");

            if (fileStr == "success![00000000000000000000]") return;

            if (fileStr.IndexOf("success![") >= 0)
            {
                string cckgzcm = StringOper.GetMidStr(fileStr, "success![", "]");
                // A valid numeric key already in the local file stops the request.
                if (isRightNumberZcm(cckgzcm)) return;
            }

            /////////////////////////以下是从服务器获取免费注册码
            string postUrl = "http://reg-a.example/";

            int midNum = new StartData().getUserTimesNum();

            // An odd usage count picks the second server.
            if (midNum % 2 == 1) postUrl = "http://reg-b.example/";
            var kmfile = new ConfigFile().getKmFile();
            string ss11 = FileSystemOperation.ReadSingleFile(kmfile, "GB2312"); //科目代码
            // The subject code is the text between braces in the subject file, or CommonData.kmdm
            // when that is blank. A free prefix starting with '7' selects the other endpoint.
            string kmdm = StringOper.GetMidStr(ss11, "{", "}");
            if (kmdm.Trim() == "") kmdm = Models.CommonData.kmdm;

            string postUrl2 = postUrl + "reg/GetFreeZcm/" + kmdm;
            if ((Models.CommonData.freeKhhPre + "333").Substring(0, 1) == "7")
            {
                postUrl2 = postUrl + "reg/GetJFreeZcm/" + kmdm;
            }

            string fileStr2 = FileSystemOperation.GetTxtFromUri(postUrl2, "GB2312");

            // The response is written over the local file unchanged, for ReadNumZcm to parse
            // later.
            FileSystemOperation.WriteFile(netFile, fileStr2, "GB2312");

            /////////////////////////以上是从服务器获取免费注册码


        }
        /// <summary>
        /// 读取临时密码1
        /// </summary>
        /// <returns></returns>
        public string ReadStrZcm1()
        {
            // Codes 96 and 97 are the two 29-character slots filled by WriteRegCC.
            return this.ReadInfo("96", 29);
        }
        /// <summary>
        /// 读取临时密码2
        /// </summary>
        /// <returns></returns>
        public string ReadStrZcm2()
        {
            return this.ReadInfo("97", 29);
        }

        /// <summary>
        /// 读取结束日期
        /// </summary>
        /// <returns></returns>
        public string ReadEndDay()
        {
            return this.ReadInfo("90", 10);
        }
        /// <summary>
        /// 获取时间的字符描述
        /// </summary>
        /// <param name="khh"></param>
        /// <returns></returns>
        public string GetEndDayString(string khh)
        {
            string sDay1 = "";
            string edDay = this.ReadEndDay();
            // An absent end day gives an empty string. A khh that starts with the free prefix
            // shows the status without the date.
            if (edDay.IndexOf("BBBB") < 0)
            {
                sDay1 = @"已注册，授权您使用至 " + edDay;
                if (khh.IndexOf(Models.CommonData.freeKhhPre) == 0)
                {
                    sDay1 = @"已注册";
                }
            }
            return sDay1;
        }
        /// <summary>
        /// 读取考生数
        /// </summary>
        /// <returns></returns>
        public string ReadMaxPC()
        {
            string c = "94";
            // Code 94 holds the eight-letter value produced by getMaxCount in WriteRegElseInfo.
            string mxPC1 = this.ReadInfo(c, 8);
            return mxPC1;
        }

        public string ReadOrderNo() //通过此编号区别老机器
        {
            string c = "95";
            // Code 95 holds the 46-character number built by WriteOrderNo.
            string mxPC1 = this.ReadInfo(c, 46);
            return mxPC1;
        }

        /// <summary>
        /// 获取串中的最大考生数
        /// </summary>
        /// <param name="bk">串字符</param>
        /// <returns>最大考生数</returns>
        private string getMaxCount(string bk)
        {
            // For "*120", k1 = 120 gives digits 1, 2, 0. With random n0 = 4567 the digits are
            // 7,6,1,2,0,5,1,9 and the result is "IUWEQYWP". Adding 100 keeps each check digit
            // non-negative before % 10.
            string zc1 = "BBBBBBBB";
            if (bk.IndexOf("*") == 0 && bk.Length > 1)
            {
                int k1 = StringOper.ObjectToInt(bk.Substring(1));

                int[] n1 = new int[8];
                System.Random rnd = new Random();
                int n0 = rnd.Next(100, 10000);
                n1[0] = n0 % 10;
                n1[1] = (n0 / 10) % 10;
                n1[2] = k1 / 100;
                n1[3] = (k1 / 10) % 10;
                n1[4] = k1 % 10;
                n1[5] = (100 + n1[0] + n1[1] + n1[3]) % 10;
                n1[6] = (100 + n1[0] - n1[1] + n1[4]) % 10;
                n1[7] = (100 + n1[2] - n1[3] + n1[4]) % 10;
                zc1 = "";
                for (int i = 0; i < 8; i++)
                {
                    zc1 += this.NtoC(n1[i]);
                }
            }
            return zc1;
        }
        /// <summary>
        /// 获取机械码
        /// </summary>
        /// <returns></returns>
        public string GetRegDiskID()
        {
            // Reads the time under code 91 and the end day. When the end day is later than that
            // time and the time exceeds a fixed threshold, the end day is rewritten to the code-91
            // date.
            string cft1 = ReadInfo("91", 10);
            long cd1 = StringOper.ObjectToLong(new StringOper().GetShowTimeStByRnd(cft1));
            
            string eDay = ReadEndDay();
            System.DateTime dateEnd = StringOper.ObjectToDateTime(eDay);
            long le1 = new StringOper().GetTimeStampN(dateEnd);
            
            if (le1 > cd1 && cd1 > 1630470180)
            {
                System.DateTime dateNow = (new StringOper()).TimestampToDataTime(cd1);
                string newDateStr = new StringOper().Day2Str(dateNow);
                this.WriteInfo("90", newDateStr); //由于用户修改了系统时间，初始化设置注册码中的时间
                return "";
            }
            else
            {
                if (le1 > 1630470180)
                {
                    if ((System.DateTime.Now.Subtract(dateEnd).Days > 365))
                    {
                        return "";
                    }
                }
                return "";
            }
        }
        /// <summary>
        /// 将一个字符转换成为一个数字，类似于序列号的算法
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public int CToN(char c)
        {
            // Lower-case letters are shifted to upper case, and any non-letter counts as 'A'. The
            // result is the index in the table: 'q' gives 0, 'W' gives 1, and '5' gives 10.
            int i = (short)c;
            if (i >= 97 && i <= 122) i -= 32;
            char c1;
            if (i >= 65 && i <= 90)
                c1 = (char)i;
            else
                c1 = 'A';
            string s1 = "QWERTYUIOPASDFGHJKLMNBVCXZ";
            int n = s1.IndexOf(c1);
            return n;
        }
        /// <summary>
        /// 将一个字符转换成数字,约定多字符时，只取第一个字符
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public int CToN(string c)
        {
            // Null and empty strings map the same way as 'A'.
            if (c == null) return CToN('A');

            char cc='A';
            if (c.Length >= 1) cc=c[0];
            int n=CToN(cc);
            return n;
        }
        /// <summary>
        /// 将一个证书序列号数字转换求，把数字转换成抽象的英文字符数字串
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public string NtoC(int n)
        {
            int nn = n;
            // Out-of-range values are replaced by 1, so NtoC(26) returns "W".
            if (nn > 25 || nn < 0) nn = 1;
            string s1 = "QWERTYUIOPASDFGHJKLMNBVCXZ";
            return s1.Substring(nn, 1);
        }
        /// <summary>
        /// 只保留数字
        /// </summary>
        /// <param name="ss1"></param>
        /// <returns></returns>
        private string GetPureNumber(string ss1)
        {
            if (ss1 == null) return "";
            StringBuilder strjq = new StringBuilder();
            for (int k = 0; k < ss1.Length; k++)
            {
                if (ss1[k] >= '0' && ss1[k] <= '9')
                {
                    strjq.Append(ss1[k]);
                }
            }
            return strjq.ToString(); //去掉非数字之外的字符
        }


        /// <summary>
        /// 判断对应的网址或是IP是否通
        /// </summary>
        /// <param name="strIpOrDName0"></param>
        /// <returns></returns>
        public bool PingIpOrDomainName(string strIpOrDName0)
        {

            // The StringOper helpers trim the value around '/' so that a URL can be passed as well
            // as a bare host.
            string strIpOrDName = strIpOrDName0.Replace(@"//", @"/");
            strIpOrDName = StringOper.GetRightStr(strIpOrDName, @"/");
            strIpOrDName = StringOper.GetLeftStr(strIpOrDName, @"/");
            try
            {
                Ping objPingSender = new System.Net.NetworkInformation.Ping();
                PingOptions objPinOptions = new PingOptions();
                objPinOptions.DontFragment = true;
                string data = "";
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(data);
                int intTimeout = 120;
                // Uses a 120 ms timeout, an empty payload and no fragmentation. Any status other
                // than Success, or any exception, gives false.
                PingReply objPinReply = objPingSender.Send(strIpOrDName, intTimeout, buffer, objPinOptions);
                string strInfo = objPinReply.Status.ToString();
                if (strInfo == "Success")
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        private string mainKey = "HKEY_CURRENT_USER";
        private string subKey = "Software\\Microsoft";
        /// <summary>
        /// Set when the instance is created, from curSubject.jbdn, so curSubject must be loaded
        /// first. Registry value names are this prefix plus the two-digit code.
        /// </summary>
        private string keyNamePreFix = "ProId" + StringOper.GetRightFixLength(Models.CommonData.curSubject.jbdn, 2);

    }
}
