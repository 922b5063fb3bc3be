using System.Drawing;

namespace ZalneVik.Models
{
    /// <summary>
    /// 答题卡配色
    /// </summary>
    public class SysColor
    {
        public Color rightColor { get; set; } = Color.Green;
        public Color wrongColor { get; set; } = Color.Red;
        public Color rightHalfColor { get; set; } = Color.Orange;
        public Color noHandColor { get; set; } = Color.Black;
        public Color answeredColor { get; set; } = Color.LightBlue;
        public Color unAnswerColor { get; set; } = Color.White;
        public int wdCount { get; set; } = 0;
    }
}
