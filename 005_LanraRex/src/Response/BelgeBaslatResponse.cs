/*
 * ExtendedResponse subtype adding AcilisTarih and BelgeId, as BelgeAktarResponse and BelgeResponse
 * also do.
 */
using System;

namespace LanraRex.Response
{
    public class BelgeBaslatResponse : ExtendedResponse
    {
        public DateTime AcilisTarih { get; set; }
        public string BelgeId { get; set; }
    }
}
