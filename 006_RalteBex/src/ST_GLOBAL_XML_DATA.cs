/*
 * Declares two plain data holders: promotion, whose ticketMsg starts empty, and
 * ST_GLOBAL_XML_DATA, whose numeric settings start at zero and whose LogPath starts null.
 */
using System;

namespace RalteBex
{
    public class promotion
    {
        public byte type;
        public int amount;
        public string ticketMsg;

        public promotion()
        {
            ticketMsg = "";
        }
    }

    public class ST_GLOBAL_XML_DATA
    {
        public byte IsCheckStructVersion;

        public Int32 LogFileSize;
        public string LogPath;

        public ST_GLOBAL_XML_DATA()
        {
        }
    }
}
