/*
 * Response adding an int HataliDenemeSayisi to the ResponseBase fields.
 */
namespace LanraRex.Response
{
    public class YoneticiOturumResponse : ResponseBase
    {
        public int HataliDenemeSayisi { get; set; }

    }
}
