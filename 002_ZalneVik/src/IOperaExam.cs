/*
 * Declares four exam-screen operations for an outer frame; three take a question index curId.
 */
using System.Windows.Forms;

namespace ZalneVik
{
    /// <summary>
    /// 实现此接口后，可提供外部框架的方法调用该程序的界面元素
    /// </summary>
    public interface IOperaExam
    {
        void showCurQues(int curId);
        void SetSignQues(int curId);
        void SetAlreadyQues(int curId);
        void JiaoJuan();
    }
}
