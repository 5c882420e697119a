/*
 * Response carrying a list of LogFile entries, null until assigned.
 */
using LanraRex.Model;
using System.Collections.Generic;

namespace LanraRex.Response
{
    public class TextLogResponse : ResponseBase
    {
        public List<LogFile> LogFiles { get; set; }
    }
}
