namespace DalmeZo
{
    /// <summary>
    /// Marks the form that device responses report back to (CPResponse.Bridge).
    /// </summary>
    public interface IBridge
    {
    }

    /// <summary>
    /// Report codes, the Tag values of the report radio buttons.
    /// </summary>
    public enum RaporKodu
    {
        raporZRaporu = 1,
        raporMali_Tarih = 2,
        raporMali_Z_No = 3,
        raporX_Raporu = 4,
        raporX_PluNo = 5,
        raporSistem = 6,
        raporFisToplamlari = 7,
        raporGunSonu = 8,
        raporZRaporuKopya = 9,
        raporEJAktifZ = 10,
        raporEJZNoSecili = 11
    }

    /// <summary>
    /// BAGLANTI_TIPI setting: 2 is the cable (serial) connection, any other value TCP/IP.
    /// </summary>
    public enum BaglantiTipi
    {
        bttKablo = 2
    }

    /// <summary>
    /// ZRAPOR_DURUMU setting: 0 and 1 turn the automatic Z report off.
    /// </summary>
    public enum ZRaporDurum
    {
        zrdGunlukGun = 2,
        zrdCumartesi = 3,
        zrdPazar = 4,
        zrdCumartesiPazar = 5
    }

    public enum Hatalar
    {
        htYok = 0
    }
}
