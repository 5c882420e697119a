/*
 * ExtendedResponse subtype adding AcilisTarih and BelgeId, the same members as
 * BelgeBaslatResponse.
 */
using System;

namespace LanraRex.Response
{
    public class BelgeAktarResponse : ExtendedResponse
    {
        public DateTime AcilisTarih { get; set; }
        public string BelgeId { get; set; }
    }
}
