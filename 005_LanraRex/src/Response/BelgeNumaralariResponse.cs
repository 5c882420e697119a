/*
 * Response carrying seven UInt16 numbers, ZNo, FisNo, FaturaNo, IrsaliyeNo, GiderPusulasiNo,
 * TahsilatMakbuzuNo and TediyeMakbuzuNo, each ranging from 0 to 65535.
 */
using System;

namespace LanraRex.Response
{
    public class BelgeNumaralariResponse : ResponseBase
    {
        public UInt16 ZNo { get; set; }
        public UInt16 FisNo { get; set; }
        public UInt16 FaturaNo { get; set; }
        public UInt16 IrsaliyeNo { get; set; }
        public UInt16 GiderPusulasiNo { get; set; }
        public UInt16 TahsilatMakbuzuNo { get; set; }
        public UInt16 TediyeMakbuzuNo { get; set; }
    }
}
