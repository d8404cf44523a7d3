/*
 * Progress callback of FileDownMul: one line of progress text.
 */
namespace DelegateCom
{
    public delegate void DownPercentReport(string msg);
}
