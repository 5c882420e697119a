/*
 * Request with no members of its own; its constructor only calls base.
 */
namespace LanraRex.Request
{
    public class DeviceStatusRequest : RequestBase
    {
        public DeviceStatusRequest()
      : base()
        {

        }
    }
}
