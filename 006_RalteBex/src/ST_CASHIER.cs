/*
 * Holds one cashier record; name starts empty rather than null.
 */
using System;

namespace RalteBex
{
    public class ST_CASHIER
    {
        public ushort index;
        public UInt32 flags;
        public string name;

        public ST_CASHIER()
        {
            name = "";
        }
    }
}
