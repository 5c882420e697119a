/*
 * Holds a message with a flag and a len field that is set separately from message; message starts
 * empty.
 */
using System;

namespace RalteBex
{
    public class ST_USER_MESSAGE
    {
        public UInt32 flag;
        public UInt16 len;
        public string message;

        public ST_USER_MESSAGE()
        {
            this.message = "";
        }
    }
}
