/*
 * Holds four area counters and two hardware strings, initialized to zero and empty so a fresh
 * instance has no null fields.
 */
using System;

namespace RalteBex
{
    public class ST_MODULE_USAGE_INFO
    {
        public UInt32 MapFreeArea = 0;
        public UInt32 MapUsedArea = 0;

        public UInt32 DataFreeArea = 0;
        public UInt32 DataUsedArea = 0;

        public string szHardwareReference = "";
        public string szHardwareSerial = "";

        public ST_MODULE_USAGE_INFO()
        {
        }
    }
}
