/*
 * ResponseBase plus ZNo, BelgeNo, SicilNo, EKUNo, TarihSaat and a StringBuilder Text; the empty
 * constructor leaves Text null until it is assigned.
 */
using System;
using System.Text;

namespace LanraRex.Response
{
    public class ExtendedResponse : ResponseBase
    {
        public ExtendedResponse()
        {
 
        }

        public UInt16 ZNo { get; set; }

        public UInt16 BelgeNo { get; set; }

        public string SicilNo { get; set; }

        public UInt16 EKUNo { get; set; }

        public StringBuilder Text { get; set; }

        public DateTime TarihSaat { get; set; }

    }
}
