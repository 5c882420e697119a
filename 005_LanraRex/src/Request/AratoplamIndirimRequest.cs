/*
 * Carries only a BelgeIndirimArtIslem list and does not derive from RequestBase.
 */
using LanraRex.Model;
using System.Collections.Generic;

namespace LanraRex.Request
{
    public class AratoplamIndirimRequest
    {
        public List<BelgeIndirimArtIslem> IndirimListesi { get; set; }
    }
}
