/*
 * Assembles the SysSubject for the current product from system parameters read one at a time
 * through SysParaManager.GetSysValue. It then fills defaults for empty values. It also sets shared
 * state in CommonData: kmdm from the subject code, and face through getFengMian. Callers receive a
 * fresh object each time, but the CommonData values are overwritten on every call.
 */
using System;
using Common;
using ZalneVik.Models;
using ZalneVik.BLL;
using ZalneVik.BLL.TDAL;

namespace ZalneVik.BLL
{
    public class SysSubjectManager
    {
        /// <summary>
        /// 从系统参数中获取科目的相关信息
        /// </summary>
        public SysSubject GetSysSubjectInfo()
        {
            SysSubject subject = new SysSubject()
            {
                grade = SysParaManager.GetSysValue("grade"),
                area = SysParaManager.GetSysValue("area").Replace("area", ""),
                km = SysParaManager.GetSysValue("km").Trim(),
                product = SysParaManager.GetSysValue("product"),
                subject = SysParaManager.GetSysValue("subject"),
                verQues = SysParaManager.GetSysValue("verQues"),
                jbdn = SysParaManager.GetSysValue("jbdn").Trim(),  //要求最低数字
                reg1 = SysParaManager.GetSysValue("reg1").Trim(),
                reg13 = SysParaManager.GetSysValue("reg13").Trim(),
                reg6 = SysParaManager.GetSysValue("reg6").Trim(),
                reg2 = SysParaManager.GetSysValue("reg2").Trim(),
                verOff = SysParaManager.GetSysValue("verOff").Trim(),
                specialPar = SysParaManager.GetSysValue("specialPar"), //特殊处理参数
                openStyle = SysParaManager.GetSysValue("openstyle"), //考试页面开始渲染的方式
                mainhome = SysParaManager.GetSysValue("mainhome"),
                sQQQun = SysParaManager.GetSysValue("sQQQun"),
                sJQQQun = SysParaManager.GetSysValue("sJQQQun"),
                sQQQunValue= SysParaManager.GetSysValue("sQQQunValue"),
                sWeiXin1 = SysParaManager.GetSysValue("sWeiXin1"),
                sWeiXin1Qdr = SysParaManager.GetSysValue("sWeiXin1Qdr"),
                wxpay = SysParaManager.GetSysValue("wxpay"),
                tbpay = SysParaManager.GetSysValue("tbpay"),
                notice = SysParaManager.GetSysValue("notice"),
                yuanping = SysParaManager.GetSysValue("yuanping"),
                mainQQ = SysParaManager.GetSysValue("mainQQ"),
            };
            // An empty question version falls back to the version ConfigFile reads under "ver".
            if (subject.verQues == "")
            {
                subject.verQues = new ConfigFile().getFileVer("ver");
            }
            string regtemp = SysParaManager.GetSysValue("visual126");
            // The visual126 parameter can only set reg2 to this one value, overriding what was
            // read from the reg2 parameter.
            if (regtemp == "863666")
                subject.reg2 = "863666";
            regtemp = PCInfo.GetHardDiskType();
            // An open style of zero or one character becomes "10".
            if (subject.openStyle.Length <= 1) subject.openStyle = "10";
            if (subject.reg1 == "") subject.reg1 = "0123456789";
            // On the Jiao application path reg1 is forced to "7", even when a value was stored.
            if (new ConfigFile().isJiaoAppPath()) subject.reg1 = "7";
            if (subject.reg13 == "") subject.reg13 = "0123456789";
            if (subject.reg6 == "") subject.reg6 = "0123456789";
            // kmdm changes only for subject codes of at least four characters; shorter codes leave
            // the previous value in place.
            if (subject.km.Length >= 4)
            {
                CommonData.kmdm = StringOper.GetRightStr(subject.km, 4).ToLower();
            }
            // The second group number falls back to the first when null, empty or containing
            // "NULL" in any letter case.
            if (subject.sJQQQun == null || subject.sJQQQun == "" || subject.sJQQQun.ToUpper().IndexOf("NULL") >= 0)
            {
                subject.sJQQQun = subject.sQQQun;
            }
            getFengMian();
            return subject;
        }

        /// <summary>
        /// An empty cover setting defaults to "zx", and the value is stored lower-cased.
        /// </summary>
        public void getFengMian()
        {
            string face = SysParaManager.GetSysValue("zfengMian");
            if (face == "") face = "zx";
            CommonData.face = face.ToLower();
        }
    }
}
