/*
 * Response carrying a list of YmkFirma entries in Firmalistesi.
 */
using LanraRex.Model;
using System.Collections.Generic;

namespace LanraRex.Response
{
    public class YmkFirmaSorguResponse : ResponseBase
    {
        public List<YmkFirma> Firmalistesi { get; set; }

    }
}
