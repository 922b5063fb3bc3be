/*
 * Declares IFrmOperaExam, a contract with one parameterless method, JiaoJuan.
 */
namespace ZalneVik
{
    public interface IFrmOperaExam
    {
        void JiaoJuan();
    }
}
