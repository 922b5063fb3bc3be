using System.Collections.Generic;

namespace ZalneVik.Models
{
    /// <summary>
    /// One question category with its scoring and launch settings.
    /// </summary>
    public class QuesClass
    {

        public List<int> qNoDataList { get; set; }

        public List<int> qNoTeacherList { get; set; }

        public int qId { get; set; } = 0;

        public string qClass { get; set; } = "";

        public string qCName{ get; set; } =""; 

        public string qAnsExe { get; set; } = "";

        public string qExeName { get; set; } = "";

        public string qExeShortName { get; set; } = "";

        public string qRegKeyPath { get; set; } = "";

        public string qExtension { get; set; } = "";

        public string qPingMethod{ get; set; } ="";

        public float qScore { get; set; } = 0;

        public int qNumber { get; set; } = 0;

        /// <summary>
        /// Default time allowed for the category is 300.
        /// </summary>
        public int qTime { get; set; } = 300;

        public string qSubPath { get; set; } = "";

        public string qPrefix { get; set; } = "";

        public string qPostfix{ get; set; } ="";

        public string qNumCode { get; set; } = "";

        public string qDemo { get; set; } = "";

        public string qSoftName{ get; set; } ="";


     

    }


}
