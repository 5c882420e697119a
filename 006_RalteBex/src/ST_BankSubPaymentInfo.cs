/*
 * Holds one sub-payment entry; name starts empty rather than null.
 */
using System;

namespace RalteBex
{
    public class ST_BankSubPaymentInfo
    {
        public ushort type;
        public UInt32 amount;
        public string name;

        public ST_BankSubPaymentInfo()
        {
            this.name = "";
        }
    }
}
