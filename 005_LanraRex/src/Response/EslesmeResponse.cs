/*
 * Response with four strings and a ToString that prints them on success, or on failure prints the
 * error code and, when present, the message.
 */
using LanraRex.Extension;

namespace LanraRex.Response
{
    public class EslesmeResponse : ResponseBase
    {
        public string Marka { get; set; }

        public string Model { get; set; }

        public string SeriNo { get; set; }

        public string Versiyon { get; set; }


        public EslesmeResponse()
        {
            // Starting every field at string.Empty keeps the fields of a fresh instance non-null
            // for ToString.
            Marka = string.Empty;
            Model = string.Empty;
            SeriNo = string.Empty;
            Versiyon = string.Empty;

        }

        public override string ToString()
        {
            // Basarili means Hata_Kodu == 0. With Hata_Kodu 3 and a Hata_Mesaji for which
            // IsNullOrEmpty() is true, the text ends at the code.
            if (Basarili)
                return "Eşleşme Bilgileri ==> Marka: " + Marka.ToNnString() + ", Model: " + Model.ToNnString() +
                       ", SeriNo: " + SeriNo.ToNnString() + ", Versiyon: " + Versiyon.ToNnString();
            else
                return !Hata_Mesaji.IsNullOrEmpty() ? "Eşleşme İşlemi Hata Kodu : " + Hata_Kodu + " Detay : " + Hata_Mesaji
                                    : "Eşleşme İşlemi Hata Kodu : " + Hata_Kodu;
        }

    }
}
