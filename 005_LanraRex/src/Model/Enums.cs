namespace LanraRex.Model
{
    /// <summary>
    /// Device document types; the numbers follow the document type table of the service program
    /// (0 receipt, 1 invoice, 11 e-invoice, 12 e-archive).
    /// </summary>
    public enum eBelgeTip
    {
        Fis = 0,
        Fatura = 1,
        EFatura = 11,
        EArsiv = 12
    }

    public enum OdemeTipi
    {
        Nakit,
        KrediliPos
    }

    public enum eIptalTip
    {
        NormalIptal
    }

    public enum OdemeIptalTip
    {
        KalinanSonSatirdakiOdemeyiSil
    }

    public enum eUrunIslemTipi
    {
        IndArt
    }

    public enum eIndArtTipi
    {
        Tutar
    }

    public enum eYazarkasaKonumu
    {
    }

    public enum eServisModu
    {
    }

    public enum eCekmeceDurum
    {
    }

    public enum eKasaIslemtip
    {
    }

    public enum FaturaTahsilatFaturaTipi
    {
    }

    public enum BelgeStatusEnum
    {
    }
}
