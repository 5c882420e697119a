/*
 * Response holding six lists, a FirmaBilgileriItem and a decimal FisLimiti, with a ToString that
 * builds a multi-line text dump of them in one StringBuilder. Each block is written only when its
 * member is non-null, but FisLimiti is always printed. Items appear in list order, each led by its
 * No or SatirNo in square brackets.
 */
using LanraRex.Extension;
using LanraRex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LanraRex.Response
{
    public class ProgramOkuResponse : ResponseBase
    {
        public List<KdvKisimItem> Kisimlar { get; set; }
        public List<KdvDepartmanItem> Departmanlar { get; set; }
        public List<KrediItem> Krediler { get; set; }
        public List<DovizItem> Dovizler { get; set; }
        public List<DipnotSatirItem> DipnotSatirlar { get; set; }
        public FirmaBilgileriItem FirmaBilgileri { get; set; }
        public List<FisBaslikItem> FisBaslikSatirlari { get; set; }
        /// <summary>
        /// A decimal, so it always has a value to print, which is 0 if never set.
        /// </summary>
        public decimal FisLimiti { get; set; }


        /// <summary>
        /// Output opens with two blank lines and a title, and each later list section starts with a
        /// blank line and a starred heading.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("************ PROGRAM BİLGİLERİ *************");
            sb.AppendLine();

            // The four firm lines appear only when FirmaBilgileri is set, and each value passes
            // through ToNnString.
            if (FirmaBilgileri != null)
            {
                sb.Append("VNo=" + FirmaBilgileri.VergiNo.ToNnString() + Environment.NewLine);
                sb.Append("Vergi Dairesi=" + FirmaBilgileri.VergiDairesi.ToNnString() + Environment.NewLine);
                sb.Append("MersisNo=" + FirmaBilgileri.MersisNo.ToNnString() + Environment.NewLine);
                sb.Append("WebAdres=" + FirmaBilgileri.WebAdres.ToNnString() + Environment.NewLine);
            }
            // decimal.ToString() with no format follows the current culture, so 1500.5 prints as
            // 1500,5 under a comma-decimal culture.
            sb.Append(string.Format("Fiş Limiti={0}{1}", FisLimiti.ToString(), Environment.NewLine));

            // A non-null but empty list still prints the blank line and heading, with no entries
            // beneath them.
            if (FisBaslikSatirlari != null)
            {
                sb.AppendLine();
                sb.AppendLine("************ FİŞ BAŞLIKLARI *************");
                foreach (FisBaslikItem item in FisBaslikSatirlari)
                    sb.AppendLine("L[" + item.No + "] = " + item.Satir.ToNnString());
            }

            if (Kisimlar != null)
            {
                sb.AppendLine();
                sb.AppendLine("************  KDV KISIMLARI *************");
                // Lines read "K[1] = " followed by ToNnString of Kdv; Krediler below also uses the
                // K[ prefix, so only the heading tells the two blocks apart.
                foreach (KdvKisimItem item in Kisimlar)
                    sb.AppendLine("K[" + item.No + "] = " + item.Kdv.ToNnString());
            }

            if (Departmanlar != null)
            {
                sb.AppendLine();
                sb.AppendLine("********** KDV DEPARTMANLARI ************");
                foreach (KdvDepartmanItem item in Departmanlar)
                    sb.AppendLine("D[" + item.No + "] = " + item.Adi.ToNnString() + "  K=" + item.KisimNo.ToNnString() + " ");
            }
            if (Krediler != null)
            {
                sb.AppendLine();
                sb.AppendLine("**********   KREDİ TUŞLARI I ************");
                foreach (KrediItem item in Krediler)
                {
                    // Items with YemekCekiKartiTusu set get a " (YMK)" suffix; otherwise the line
                    // is the same.
                    if (item.YemekCekiKartiTusu)
                        sb.AppendLine("K[" + item.No + "] = " + item.Adi.ToNnString() + " (YMK)");
                    else
                        sb.AppendLine("K[" + item.No + "] = " + item.Adi.ToNnString());
                }

            }
            if (Dovizler != null)
            {
                sb.AppendLine();
                sb.AppendLine("**********      DÖVİZLER   I ************");
                foreach (DovizItem item in Dovizler)
                    sb.AppendLine("D[" + item.No + "] = " + item.Doviz.ToNnString() + " Kur=" + item.Kur.ToNnString());
            }

            if (DipnotSatirlar != null)
            {
                sb.AppendLine();
                sb.AppendLine("**********    DİP NOTLAR   I ************");
                // Entries whose Metin makes IsNullOrEmpty() true are skipped, so printed SatirNo
                // values can have gaps, for example 1 then 3 when entry 2 is skipped.
                foreach (DipnotSatirItem item in DipnotSatirlar)
                    if (!item.Metin.IsNullOrEmpty())
                        sb.AppendLine("[" + item.SatirNo + "] = " + item.Metin.ToNnString());
            }

            return sb.ToString();
        }
    }
}
