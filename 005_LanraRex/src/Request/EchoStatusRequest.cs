/*
 * Request with one int TimeOutSecond, which stays 0 unless the caller sets it.
 */
namespace LanraRex.Request
{
    public class EchoStatusRequest : RequestBase
    {
        public int TimeOutSecond { get; set; }
    }
}
