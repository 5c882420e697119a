// Stand-in for the Hugin device SDK (not the maker's code): reads the answers of the stand-in CompactPrinter, written
// from DalmeZo's call sites. An answer is the error code, the status code and the parameters, separated by tabs.
using System;
using System.Collections.Generic;

namespace Hugin.POS.CompactPrinter.FP300
{
    public enum FiscalCmd
    {
        LAST_RECEIPT_INFO,
        DRAWER_INFO
    }

    /// <summary>Payment type codes in the device's sales information.</summary>
    public enum InfoReceiptPaymentType
    {
        PAYMENT_CASH = 1,
        PAYMENT_CREDIT = 2,
        PAYMENT_BANK_CARD = 3
    }

    public class CPResponse
    {
        internal const char Separator = '\t';

        /// <summary>The form the answers report back to; set once the device is paired.</summary>
        public static object Bridge { get; set; }

        public int ErrorCode { get; private set; }
        public int StatusCode { get; private set; }
        public List<string> ParamList { get; private set; }
        public int CurrentParamIndex { get; private set; }

        public CPResponse(string AResponse)
        {
            if (AResponse == null)
                throw new TimeoutException("Cihazdan yanıt alınamadı.");
            string[] fields = AResponse.Split(Separator);
            ErrorCode = int.Parse(fields[0]);
            StatusCode = int.Parse(fields[1]);
            if (fields.Length > 2)
            {
                ParamList = new List<string>();
                for (int i = 2; i < fields.Length; i++)
                    ParamList.Add(fields[i]);
            }
        }

        /// <summary>The next parameter of the answer, or null when none is left.</summary>
        public string GetNextParam()
        {
            if (ParamList == null || CurrentParamIndex >= ParamList.Count)
                return null;
            return ParamList[CurrentParamIndex++];
        }
    }
}
