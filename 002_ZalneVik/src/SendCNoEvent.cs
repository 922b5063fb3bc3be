/*
 * Declares SendCNo, a delegate for methods taking one int, returning nothing.
 */
namespace ZalneVik
{
    public delegate void SendCNo(int cNo);
}
