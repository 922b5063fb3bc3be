/*
 * Declares IFrmSelect, whose three methods each receive a question id, curId.
 */
namespace ZalneVik
{
    public interface IFrmSelect
    {
        void SetCurQues(int curId);
        void SetSignQues(int curId);
        void SetAlreadyQues(int curId);
    }
}
