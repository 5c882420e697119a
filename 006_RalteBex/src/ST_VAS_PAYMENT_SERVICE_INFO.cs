/*
 * Holds a fixed set of payment service entries. The constructor fills all MAX_VAS_PAYMENT_COUNT
 * (4) slots of List with fresh Payment objects, so indexes 0 to 3 are non-null after construction.
 * Each PaymentName still starts null and each PaymentType starts at zero.
 */
using System;
using System.Collections.Generic;

namespace RalteBex
{
    class ST_VAS_PAYMENT_SERVICE_INFO
    {
        public const int MAX_VAS_PAYMENT_NAME = 16;
        public const int MAX_VAS_PAYMENT_COUNT = 4;

        private byte nbPaymentCount;
        public Payment[] List;


        public ST_VAS_PAYMENT_SERVICE_INFO()
        {
            List = new Payment[MAX_VAS_PAYMENT_COUNT];
            for (int i = 0; i < MAX_VAS_PAYMENT_COUNT; i++)
            {
                List[i] = new Payment();
            }
        }


        public class Payment
        {
            public string PaymentName;
            public UInt64 PaymentType;
        }

    }


}
