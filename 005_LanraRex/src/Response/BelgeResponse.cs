/*
 * ExtendedResponse subtype with AcilisTarih and BelgeId, the same members as BelgeBaslatResponse.
 */
using LanraRex.Extension;
using LanraRex.Model;
using System;

namespace LanraRex.Response
{
    public class BelgeResponse : ExtendedResponse
    {
        public DateTime AcilisTarih { get; set; }
        public string BelgeId { get; set; }
    }
}
