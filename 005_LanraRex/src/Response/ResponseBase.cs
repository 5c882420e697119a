/*
 * Basarili is derived and is true exactly when Hata_Kodu is 0, so an untouched instance reads as
 * successful.
 */
using LanraRex.Extension;
using System;

namespace LanraRex.Response
{
    public class ResponseBase
    {
        public Boolean Basarili
        {
            get
            {
                // Any nonzero code, such as 5 or -1, makes this false.
                return Hata_Kodu == 0;
            }
        }

        public int Hata_Kodu { get; set; }

        public string Hata_Mesaji { get; set; }
    }

    
}
