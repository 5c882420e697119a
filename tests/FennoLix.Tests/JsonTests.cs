// The JSON the two sides exchange: FennoLix's RestApiClient with the request classes against the stand-in.
using System.Collections.Generic;
using FennoLix.RestApi;
using LanraRex.Model;
using LanraRex.Request;
using LanraRex.Response;
using Newtonsoft.Json;
using ProgramTests;
using Xunit;

namespace FennoLix.Tests
{
    public class JsonTests
    {
        [Fact]
        public void RequestsAndResponsesKeepTheirShapes()
        {
            using (var erp = new ErpFolder())
            {
                int port = Cihaz.Start(erp);
                var client = new RestApiClient("http://127.0.0.1:" + port + "/EnpGmp", 30);

                // A fresh device has no open document. Api_Basarili reports success at the API
                // level while the device result carries 1416 and a null Belge, so the two levels
                // of success are read separately.
                var sorgu = client.Execute<AcikBelgeSorguResponse>("AcikBelgeSorgu", new AcikBelgeSorguRequest());
                Assert.True(sorgu.Api_Basarili);
                Assert.Equal(1416, sorgu.OkcResponse.Hata_Kodu);
                Assert.Null(sorgu.OkcResponse.Belge);

                Assert.Equal("LX40000001", client.Execute<EslesmeResponse>("Eslesme", new EslesmeRequest { Marka = "M", Model = "N" }).OkcResponse.SeriNo);
                var baslat = client.Execute<BelgeBaslatResponse>("BelgeBaslat", new BelgeBaslatRequest { BelgeId = "C1", BelgeTip = eBelgeTip.Fis });
                Assert.True(baslat.OkcResponse.Basarili);
                // The first document of a fresh device is numbered 1, and a successful start
                // returns no Text.
                Assert.Equal(1, baslat.OkcResponse.BelgeNo);
                Assert.Null(baslat.OkcResponse.Text);

                var kapat = new BelgeKapatAllRequest
                {
                    BelgeTip = eBelgeTip.Fis,
                    OtoSiraNumarasiOlustur = true,
                    UrunHareketList = new List<UrunHareket> { new UrunHareket { UrunAdi = "Kalem", DepNo = 3, Kdv = 10, BirimFiyat = 5.5m, Miktar = 2,
                        IndArtIptListesi = new List<UrunIndirimArtIptalIslem> { new UrunIndirimArtIptalIslem { IslemTipi = eUrunIslemTipi.IndArt, InArtTipi = eIndArtTipi.Tutar, Tutar = 1 } } } },
                    OdemeListesi = new List<OdemeIslem> { new OdemeIslem { OdemeTipi = OdemeTipi.KrediliPos, KrediliOdeme = new KrediliOdeme { TusNo = 1, OdemeTutar = 10 } } }
                };
                // The serialized text pins the wire shape: enums as numbers, property order,
                // decimals written with .0, and null members written out.
                string json = JsonConvert.SerializeObject(kapat);
                Assert.Contains("\"BelgeTip\":0,\"OtoSiraNumarasiOlustur\":true,", json);
                Assert.Contains("\"IndArtIptListesi\":[{\"IslemTipi\":0,\"InArtTipi\":0,\"YuzdeOran\":0.0,\"Tutar\":1.0}]", json);
                Assert.Contains("{\"OdemeTipi\":1,\"NakitOdeme\":null,\"KrediliOdeme\":{\"TusNo\":1,\"OdemeTutar\":10.0,", json);

                var kapandi = client.Execute<BelgeKapatAllResponse>("BelgeKapatAll", kapat).OkcResponse;
                Assert.True(kapandi.Basarili);
                // Trace: 5,50 × 2 = 11,00 less a discount of 1 gives a total of 10,00. VAT of 10%
                // is included in that total, so the base is 10 / 1,10 = 9,09 and the VAT is 0,91.
                // Boxing the values into object arrays makes the ushort and decimal types part of
                // the comparison.
                Assert.Equal(new object[] { (ushort)1, (ushort)1, 10m, 0.91m, 9.09m }, new object[] { kapandi.ZNo, kapandi.BelgeNo, kapandi.Toplam, kapandi.Kdv, kapandi.Matrah });
                Assert.Equal(10m, Assert.Single(kapandi.KdvList).KdvOrani);

                // An unknown command carries the HTTP 404 into Api_HataKodu with a null
                // OkcResponse; a null request is accepted by Execute.
                var yok = client.Execute<ResponseBase>("Bilinmeyen", null);
                Assert.False(yok.Api_Basarili);
                Assert.Equal(404, yok.Api_HataKodu);
                Assert.Null(yok.OkcResponse);
            }
        }
    }
}
