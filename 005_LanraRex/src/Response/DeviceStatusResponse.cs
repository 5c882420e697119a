/*
 * Response exposing four public fields rather than properties: Anakart, EKU, MaliBellek and Flag.
 */
using LanraRex.Extension;
using LanraRex.Model;

namespace LanraRex.Response
{
    public class DeviceStatusResponse : ResponseBase
    {
        public MainBoardInfo Anakart;
        public EkuInfo EKU;
        public MaliBellekInfo MaliBellek;
        public BelgeStatusInfo Flag;


    }
}
