namespace LanraRex.Model
{
    /// <summary>
    /// The customer printed on an invoice.
    /// </summary>
    public class MusteriModel
    {
        public string AdSoyad { get; set; }
        public string Adress { get; set; }
        public string TckNo { get; set; }
        public string VergiNumarasi { get; set; }
    }

    public class LogoSatir
    {
        public string Satir { get; set; }
    }

    /// <summary>
    /// Manager credentials sent with a report that needs the manager position.
    /// </summary>
    public class Yonetici
    {
        public int Kod { get; set; }
        public string Sifre { get; set; }
    }

    public class YmkFirma
    {
    }

    public class Kasiyer
    {
    }

    public class EkuKayit
    {
    }

    public class MainBoardInfo
    {
    }

    public class EkuInfo
    {
    }

    public class MaliBellekInfo
    {
    }

    public class BelgeStatusInfo
    {
    }

    public class LogFile
    {
    }
}
