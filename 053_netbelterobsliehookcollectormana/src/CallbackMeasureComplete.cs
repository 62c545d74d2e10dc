/*
 * Delegate type for a callback that receives a process id and a site code.
 */
namespace net.beltero.bsl.iehookcollector.manager
{
    public delegate void CallbackMeasureComplete(int procID, string siteCode);
}
