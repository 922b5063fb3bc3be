/*
 * Builds the description of the current machine and decides its registration level. GetPCInfo
 * either refreshes the shared CommonData.curPC or assembles a new SysPC from IP, host name, MAC, a
 * machine code and saved registration codes. Both paths derive the machine code through GetLineJqm
 * and the level through GetIsReg. The machine code is a 25-letter string computed from a disk id
 * and version numbers, then regrouped with dashes. The database region forwards PC record queries
 * and deletions to SysCurPCService.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;
using ZalneVik.Models;
using ZalneVik.BLL;
using Common;
using ZalneVik.BLL.TDAL;

namespace ZalneVik.BLL
{
    public class SysCurPCManager
    {
        /// <summary>
        /// When curPC already has non-empty numeric and machine codes, pc refers to that same
        /// shared object, so recomputing pcJqm and pcIsReg updates CommonData.curPC itself.
        /// </summary>
        public SysPC GetPCInfo()
        {
            SysPC pc = new SysPC();
            if (CommonData.curPC != null && CommonData.curPC.pcNumZcm != "" && CommonData.curPC.pcJqm != "")
            {
                pc = CommonData.curPC;
                pc.pcJqm = GetLineJqm();
                pc.pcIsReg = GetIsReg(pc.pcJqm, pc.pcNumZcm);
                // A failed isNoModiTime check forces the level to 0 on either path, whatever
                // GetIsReg returned.
                if (!(new SysRegInfo().isNoModiTime())) pc.pcIsReg = 0;
            }
            else
            {
                // The record gets the id "temp"; pcName starts as the IP and stays so if
                // Dns.GetHostName throws.
                pc.pcId = "temp";
                pc.pcIP = StringOper.GetAtMostLenString(new PCInfo().GetPcIP(), 50);
                pc.pcName = pc.pcIP;
                try
                {
                    pc.pcName = StringOper.GetAtMostLenString(System.Net.Dns.GetHostName(), 50);
                }
                catch
                { }

                pc.pcMac = StringOper.GetSimpleString(StringOper.GetAtMostLenString(new PCInfo().GetMacString(), 50)).ToUpper();
                pc.pcJqm = GetLineJqm();
                // The memo is the MAC text cut to at most 10 characters.
                pc.pcMemo = StringOper.GetAtMostLenString(pc.pcMac, 10);
                pc.pcNo = getPcNo(pc.pcIP, pc.pcJqm);

                pc.pcCode = "";
                pc.pcState = 0;
                pc.pcLogTime = new StringOper().Time2Str();
                pc.pcLast = pc.pcLogTime;
                pc.pcTest = StringOper.GetRightStr(StringOper.GetSimpleNum(CommonData.frmProductExeCode), 4);
                pc.pcStrZcm = new SysRegInfo().ReadStrZcm1();
                pc.pcNumZcm = new SysRegInfo().ReadNumZcm();
                pc.pcIsReg = GetIsReg(pc.pcJqm, pc.pcNumZcm);
                if (!(new SysRegInfo().isNoModiTime())) pc.pcIsReg = 0;
            }
            return pc;
        }

        /// <summary>
        /// Reuses a 50-character number cached in CommonData.tmpPcString between [PCNO] and
        /// [ENDPCNO]. Otherwise it reads clipc.ini and keeps that value when getFileModiSpanTime
        /// gives under 12000, the text is 50 characters long and it contains the simplified IP plus
        /// machine code. Failing that, it builds minutes:seconds + that text + 32 random digits,
        /// simplifies it, keeps 50 characters and saves it to clipc.ini.
        /// </summary>
        private string getPcNo(string pcIP, string pcJqm)
        {
            string pcno = StringOper.GetMidStr(CommonData.tmpPcString, "[PCNO]", "[ENDPCNO]");
            if(pcno.Length==50)return pcno;
            string clientFile = Application.StartupPath + @"\clipc.ini";
            pcno = FileSystemOperation.ReadSingleFile(clientFile, "GB2312");
            string tpcno = StringOper.GetSimpleString(pcIP + pcJqm);
            if (new FileSystemOperation().getFileModiSpanTime(clientFile, 0) < 12000 && pcno.Length==50 && pcno.IndexOf(tpcno)>=0)
            {
                tpcno = pcno;
            }
            else
            {
                tpcno = DateTime.Now.ToString("mm:ss") + tpcno + StringOper.InitRandNum(32);
                tpcno = StringOper.GetSimpleString(tpcno).Substring(0,50);
                FileSystemOperation.WriteFile(clientFile, tpcno, "GB2312");
            }
            CommonData.tmpPcString.Replace("[PCNO]", "");
            // Appending the markers lets the next call in this process return at the first check
            // without touching the file.
            CommonData.tmpPcString = CommonData.tmpPcString + "[PCNO]" + tpcno + "[ENDPCNO]";
            return tpcno;
        }

        /// <summary>
        /// Regroups the 25-letter code as characters 0–4, 5–9, 20–21 with 10–12, 13 with 22 with
        /// 14–16, and 23 with 17–19 with 24. This gives five groups of five joined by dashes, 29
        /// characters in total.
        /// </summary>
        private string GetLineJqm()
        {
            string diskNo = getRegDiskNo();
            int minVer = StringOper.ObjectToInt(CommonData.curSubject.jbdn);
            string frmVer = StringOper.GetRightStr(CommonData.frmProductVersion, ".");
            frmVer = StringOper.GetLeftStr(frmVer, ".");
            int jbDn = StringOper.ObjectToInt(frmVer);
            string abc = GetJqmNoLine(diskNo, minVer, jbDn);
            System.Text.StringBuilder retStr = new System.Text.StringBuilder();
            retStr.Append(abc.Substring(0, 5));
            retStr.Append("-");
            retStr.Append(abc.Substring(5, 5));
            retStr.Append("-");
            retStr.Append(abc.Substring(20, 2));
            retStr.Append(abc.Substring(10, 3));
            retStr.Append("-");
            retStr.Append(abc.Substring(13, 1));
            retStr.Append(abc.Substring(22, 1));
            retStr.Append(abc.Substring(14, 3));
            retStr.Append("-");
            retStr.Append(abc.Substring(23, 1));
            retStr.Append(abc.Substring(17, 3));
            retStr.Append(abc.Substring(24, 1));
            return retStr.ToString();
        }

        /// <summary>
        /// A stored disk id is preferred when longer than two characters; otherwise the live
        /// hardware id is read and trimmed.
        /// </summary>
        private string getRegDiskNo()
        {
            string regFile = new SysRegInfo().GetRegDiskID();
            if (regFile.Length > 2)
            {
                return regFile;
            }
            PCInfo pc = new PCInfo();
            string diskNo = pc.GetHardDiskIDALL();
            diskNo = diskNo.Trim();
            return diskNo;
        }

        /// <summary>
        /// Each of the first 20 characters becomes ((code + 4*(i+1)) % 26) + 65, always an
        /// uppercase letter. Example: 'A' (65) at i=0 gives (65+4)%26 = 17, so 'R'. The sum of
        /// those letters feeds three further letters mixed with jbDn, minVer adds one, and a final
        /// letter is a checksum of the first 24.
        /// </summary>
        private string GetJqmNoLine(string diskNo, int jbDn, int minVer) //20+3+1+1=25
        {
            System.Text.StringBuilder jqm = new System.Text.StringBuilder();
            string strPk = StringOper.GetSimpleString(diskNo);
            // The fixed padding guarantees at least 20 characters for Substring, even when the
            // disk id simplifies to nothing.
            strPk = strPk + "ZXRDHTS5X1F4WG9SABHUYOASKUDOI";
            strPk = strPk.Substring(0, 20);
            int jqmAdd = 0;
            short ascLetter;
            int jm;
            for (int i = 0; i < 20; i++)
            {
                ascLetter = (short)strPk[i];
                jm = ((ascLetter) + 4 * (i + 1)) % 26 + 65;
                jqmAdd += jm;
                jqm.Append((char)jm);
            }
            jm = ((jqmAdd) + jbDn) % 26 + 65;
            jqm.Append((char)jm);
            jm = (2 * jqmAdd + 3 * jbDn) % 26 + 65;
            jqm.Append((char)jm);
            jm = (3 * jqmAdd + jbDn) % 26 + 65;
            jqm.Append((char)jm);
            jm = minVer % 26 + 65; //最低版本号取模就可以，最高版本号不用处理
            jqm.Append((char)jm);
            jqmAdd = 0;
            string str1=jqm.ToString();
            // The checksum covers all 24 letters built so far, so changing any input letter
            // normally changes the last one.
            for (int i = 0; i < 24; i++)
            {
                ascLetter = (short)str1[i];
                jqmAdd += ascLetter;
            }
            jm = jqmAdd % 26 + 65;
            jqm.Append((char)jm);
            return jqm.ToString();
        }


        /// <summary>
        /// 返回0表示没有注册，IsReg1 国家免费，
        /// 准考证不返回0
        /// </summary>
        public int GetIsReg(string jqm, string numZcm)
        {
            // Returns 0 when the numeric code fails validation. A client number starting with
            // CommonData.freeKhhPre returns 1 without checking the machine code, and a setup
            // marker file holding exactly the marker text returns 0. Otherwise the first and then
            // the second letter code are matched against jqm, and either match hands off to
            // IsCheckingTimeReg.
            if (!ValidateNumZcm(numZcm)) return 0;
            //注册码校验合法性
            string khh = new SysRegInfo().GetKhhByZcm(numZcm);
            if (khh.IndexOf(CommonData.freeKhhPre) == 0)
            {
                return 1;
            }
            string symsetup = FileSystemOperation.ReadSingleFile(new ConfigFile().getSetupFirstFile(), "GB2312");
            if (symsetup == "zxrdsoftsetup")
                return 0;

            string sRegFile = new SysRegInfo().ReadStrZcm1();
            bool bReg = ValidateStrZcm(sRegFile, jqm);
            if (bReg) return IsCheckingTimeReg();

            sRegFile = new SysRegInfo().ReadStrZcm2();
            bReg = ValidateStrZcm(sRegFile, jqm);
            if (bReg) return IsCheckingTimeReg();
            return 0;
        }

        /// <summary>
        /// The reg2 value "647954" yields 2 at once. Otherwise the level starts at 1 and an end day
        /// without "BBBB" is parsed: a past date gives 0. More than 30 days left with appComClass 2
        /// gives 2 when a random number mod (days/5) exceeds 2; for 40 days the divisor is 8, so
        /// remainders 3–7 give 2, about five draws in eight. Days above 30 keep that divisor at
        /// least 6.
        /// </summary>
        private int  IsCheckingTimeReg()
        {
            if (CommonData.curSubject.reg2 == "647954") return 2;
            int ret = 1;
            string day = new SysRegInfo().ReadEndDay();
            if (day.IndexOf("BBBB") < 0)
            {
                try
                {
                    DateTime endDay = StringOper.ObjectToDateTime(day);
                    DateTime today = DateTime.Today;
                    int cc = endDay.Subtract(today).Days;
                    if (cc > 30 && CommonData.appComClass == 2)
                    {
                        Random rd = new Random();
                        int num1 = rd.Next(10000, 100000000);
                        if (num1 % (cc / 5) > 2)
                        {
                            ret = 2;
                        }
                    }
                    if (cc < 0)
                    {
                        ret = 0;
                    }
                }
                catch (Exception e2)
                {
                    FileSystemOperation.WriteLog(ConfigFile.getErrLogFile(), "IsCheckingTime", e2.Message,
                        CommonData.curPC.pcNumZcm, CommonData.kmdm);
                }
            }
            // The stored check string is verified only while the level is still 1, and a positive
            // reCheckout result raises it to 2.
            if (ret == 1)
            {
                string dbinfo = new SysRegInfo().ReadCheckStr();
               int k= new Reg.RegFromCom().reCheckout(dbinfo, "");
                if (k > 0) ret = 2;
            }
            return ret;
        }

        /// <summary>
        /// Checks the numeric code against the current subject's reg1, reg6 and reg13 sets, which
        /// SysSubjectManager fills with "0123456789" when empty.
        /// </summary>
        public bool ValidateNumZcm(string numZcm)
        {
            string reg1 = CommonData.curSubject.reg1;
            string reg6 = CommonData.curSubject.reg6;
            string reg13= CommonData.curSubject.reg13;
            return new SysRegInfo().isRightNumberZcm(numZcm,  reg1, reg6, reg13);
        }

        /// <summary>
        /// Both the letter-code format check and its match against the machine code must pass.
        /// </summary>
        private bool ValidateStrZcm(string letterZcm, string jqm)
        {
            if (!new SysRegInfo().isRightLetter(letterZcm)) return false;
            if (!new SysRegInfo().isRightYN(jqm, letterZcm)) return false;
            return true;
        }


        #region //数据库操作方法

        /// <summary>
        /// 通过编号查找PC
        /// </summary>
        public static SysPC GetSysPcByNo(string pcNo)
        {
            return SysCurPCService.GetSysPcByNo(pcNo);
        }

        /// <summary>
        /// 获得PC的列表
        /// </summary>
        public static List<SysPC> GetSysPCList()
        {
            return SysCurPCService.GetSysPCList();
        }

        /// <summary>
        /// 保存当前PC
        /// </summary>
        public static void SaveSysPC(SysPC objSysPC)
        {
            // A null record is ignored instead of being passed to the service.
            if (objSysPC == null) return;
            SysCurPCService.SaveSysPC(objSysPC);
        }
     
        public static List<SysPC> GetTop5SysPC()
        {
            return SysCurPCService.GetTop5SysPC();
        }

        public int DelPCALL()
        {
            return new SysCurPCService().DelPCALL();
        }
        public int DelPCByNoList(string noJson)
        {
            return new SysCurPCService().DelPCByNoList(noJson);
        }
        public int InitConntimes(string timesTxt, int maxn)
        {
            return new SysCurPCService().InitConntimes(timesTxt, maxn);
        }
        public static string getPcCountAndDelOldIP()
        {
            return SysCurPCService.getPcCountAndDelOldIP();
        }
        #endregion

    }}
