/*
 * Drives an invoice sale on a fiscal device (ÖKC) from an XML invoice. ApplyCommand sends each
 * LanraRex command and returns a wrapper whose OkcResponse is the device reply. timerSatis_Tick
 * polls for an operation-code file and, for FATURAFIS_GONDER or SATISGONDER, runs
 * SatisGonderimIslemleri. That method starts a device document, fills UrunListeRequestItems and
 * OdemeRequestItems from the XML, and closes everything with one BelgeKapatAll command. aktifBelge
 * is the local mirror of the open device document, and it is set or cleared across these methods.
 * On failure, the device's open document is queried and is either cancelled outright or stripped
 * of its payments one at a time.
 */
namespace FennoLix
{
    using System;
    using System.Windows.Forms;
	using System.IO;
	using System.Xml;
	using System.Collections.Generic;
    using System.Net.Http;
    using FennoLix.RestApi;
    using LanraRex.Request;
    using LanraRex.Response;
    using System.Linq;
    using Newtonsoft.Json;
    using LanraRex.Model;
    using LanraRex;
    using Newtonsoft.Json.Linq;

    public partial class MainForm : Form
    {
        // XML Fatura işlemleri //
        public bool XMLFaturaOdemeIslemleri()
        {
            // Any exception while reading or matching payments is reported through
            // SonucMesajAyarla, and the method returns false.
            try
            {
                temizleFaturaOdemeVerileri();

                // Both totals are reset first so that nothing from a previous sale leaks into this
                // one. odemeErpOdemelerToplami accumulates every HAREKET amount, and
                // odemeKalanOdemeTutari holds any shortfall found after the loop.
                odemeErpOdemelerToplami = decimal.Zero;
                odemeKalanOdemeTutari = decimal.Zero;

				// "CARI" listesi loop
				XmlNodeList nodeFaturaHareketHavaleList = XMLERPFatura.SelectNodes("/WFT/KAPALIFATURA/HAREKET");
				
				// Each HAREKET node under /WFT/KAPALIFATURA becomes one payment. When a child
				// element is missing, its assignment is skipped and the field keeps whatever value
				// it already held.
				foreach (XmlNode nodeFaturaHareketHavale in nodeFaturaHareketHavaleList)
                {
                    // Satış eklenen alanlar tekrardan temizlenir
                    temizleFaturaOdemeVerileri();

                    // Fatura Ödeme değerleri atanıyor
                    if (nodeFaturaHareketHavale["ISLEM_TURU"] != null) odemeErpIslemTuru = Utility.StrToIntDef(nodeFaturaHareketHavale["ISLEM_TURU"].InnerText.Trim().ToString(), 0);
                    // The Utility parsers fall back to their default argument, so unparsable text
                    // becomes 0, 0L or decimal.Zero rather than throwing.
                    if (nodeFaturaHareketHavale["BLBNHSKODU"] != null) odemeErpBLBankaKodu = Utility.StrToInt64Def(nodeFaturaHareketHavale["BLBNHSKODU"].InnerText.Trim().ToString(), 0L);
                    if (nodeFaturaHareketHavale["POS_DETAY"] != null) odemeErpPosTanimi = nodeFaturaHareketHavale["POS_DETAY"].InnerText.Trim().ToString();
                    // KPB_ATUT is the amount that is both summed into the total and sent to the
                    // device for this row.
                    if (nodeFaturaHareketHavale["KPB_ATUT"] != null) odemeErpIslemOdemeTutari = Utility.StrToDecimalDef(nodeFaturaHareketHavale["KPB_ATUT"].InnerText.Trim().ToString(), decimal.Zero);

                    // Both values are reset per row, so a row that skips matching (type 3) goes
                    // out with payment code 0 and no instalments.
                    odemeOKCOdemeKodu = 0;
                    odemeErpTaksitSayisi = 0;
                    // This is a running sum across rows: rows of 40 and 60 give a total of 100,
                    // which is compared with hareketUrunToplam after the loop.
                    odemeErpOdemelerToplami = odemeErpOdemelerToplami + odemeErpIslemOdemeTutari;

                    // The resolved name is used only in the error texts below.
                    odemeERPOdemeAdi = Utility.GetErpOdemeKoduAdi(odemeErpIslemTuru, odemeErpPosTanimi);

                    // Yeme-İçme Hizmetleri, Acentelere İlişkin Fatura  haricindeki ödemeler için ödeme tipi eşleştirmesine bakılsın
                    if (odemeErpIslemTuru != 3)
                    {
                        // For type 4 the POS detail is blanked, so matching relies on the type and
                        // the bank code alone.
                        if (odemeErpIslemTuru == 4) odemeErpPosTanimi = string.Empty;

                        // Ödemeye ait ÖKC hesaplama kodu bulunması için method çalıştırılır
                        if (!GetEslestirmeOdemeKodu(odemeErpIslemTuru, odemeErpBLBankaKodu, odemeErpPosTanimi.Trim()))
                        {
                            // Returns at the first row that cannot be matched, and later rows are
                            // not read. The caller treats false as a failed sale and cancels the
                            // document.
                            SonucMesajAyarla(true, true, "HATA=XMLFaturaOdemeIslemleri=" + odemeERPOdemeAdi + " Ödeme eşleştirmesi yapılamadı.");
                            return false;
                        }
                    }

                    // Type 3 rows always use device payment code 0, whatever matching might have
                    // set.
                    if (odemeErpIslemTuru == 3) odemeOKCOdemeKodu = 0;

                    // ÖKC ödeme kodu olmadığı için işlemi iptal et
                    if (odemeOKCOdemeKodu != 0 && odemeOKCOdemeKodu != 1 && odemeOKCOdemeKodu != 2 && odemeOKCOdemeKodu != 81 && odemeOKCOdemeKodu != 92)
                    {
                        // Only device payment codes 0, 1, 2, 81 and 92 are accepted. Any other
                        // code stops the loop and fails the whole payment step.
                        SonucMesajAyarla(true, true, "HATA=XMLFaturaOdemeIslemleri=" + odemeERPOdemeAdi + " ÖKC ödeme kodu geçersiz.");
                        return false;
                    }

                    // The device amount is taken unchanged from the ERP row amount.
                    odemeOKCOdemeTutari = odemeErpIslemOdemeTutari;
                    // Regular rows pass zero. Only the shortfall step below passes a nonzero
                    // amount.
                    FaturaOdemeEkle(decimal.Zero);
                }

                // Ödemelerin toplamı hareketlerin toplamından azsa kalan tutar ödeme olarak düşülür
                if (hareketUrunToplam > decimal.Zero && odemeErpOdemelerToplami < hareketUrunToplam)
                {
                    // Example: items total 150 and payments total 100, so 50 is added as an extra
                    // payment. SatisGonderimIslemleri then sees odemeKalanOdemeTutari above zero
                    // and does not close the document. When hareketUrunToplam is zero, or the
                    // payments cover it, the value stays zero.
                    odemeKalanOdemeTutari = hareketUrunToplam - odemeErpOdemelerToplami;
                    FaturaOdemeEkle(odemeKalanOdemeTutari);
                }

                // Reached only when every row matched and had a valid device code.
                return true;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=XMLFaturaOdemeIslemleri=Ödeme işleminde bir sorun meydana geldi. ex: {0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Sends all collected items and payments in a single close command, with automatic
        /// sequence numbers. Both lists must be non-empty; otherwise an error naming the document
        /// type is reported and nothing is sent.
        /// </summary>
        private bool BelgeKapatAllIslemleri()
        {
            if (UrunListeRequestItems.Count <= 0)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=BelgeKapatIslemleri={0} hareket listesi oluşturulmamış.", Utility.GetBelgeTipiAciklama(faturaBelgeTipi, false)));
                return false;
            }

            if (OdemeRequestItems.Count <= 0)
            {
				SonucMesajAyarla(true, true, string.Format("HATA=BelgeKapatIslemleri={0} ödeme listesi oluşturulmamış.", Utility.GetBelgeTipiAciklama(faturaBelgeTipi, false)));
				return false;
            }

            BelgeKapatAllRequest req = new BelgeKapatAllRequest
            {
                UrunHareketList = UrunListeRequestItems.Select(s => s.UrunHareket).ToList(),
                OdemeListesi = OdemeRequestItems.Select(s => s.Odeme).ToList(),
                BelgeTip = (eBelgeTip)faturaBelgeTipi,
                OtoSiraNumarasiOlustur = true,
            };
            // The whole sale is committed to the device by this one call. Item and payment entries
            // that were only collected locally are sent here for the first time.
            var resp = ApplyCommand<BelgeKapatAllResponse>(ServisKomut.BelgeKapatAll, req, true);
            if (resp.OkcResponse != null && resp.OkcResponse.Basarili)
            {
                var okcresp = resp.OkcResponse;
                // The device's Z number, receipt number, EKU number, totals and VAT figures are
                // written onto the local document object.
                aktifBelge.ZNo = okcresp.ZNo;
                aktifBelge.BelgeNo = okcresp.BelgeNo;
                aktifBelge.EkuNo = okcresp.EKUNo;
                aktifBelge.Toplam = okcresp.Toplam;
                aktifBelge.Matrah = okcresp.Matrah;
                aktifBelge.Kdv = okcresp.Kdv;
                if (okcresp.KdvList != null && okcresp.KdvList.Count > 0)
                {
                    aktifBelge.KdvList = new List<BelgeKdv>();
                    aktifBelge.KdvList.AddRange(okcresp.KdvList);
                }
                aktifBelge = null;
            }

            // After a successful close, the lists are cleared so the next sale starts empty.
            // Post-sale cleanup then runs, and the cash drawer is opened when ayarCekmeceDrm is 1.
            // Value 2 opens it before sending instead; see the timer.
            if (resp?.OkcResponse.Basarili == true)
            {
                UrunListeRequestItems.Clear();
                OdemeRequestItems.Clear();
				SonucMesajAyarla(true, true, string.Format("TAMAM=TAMAM={0} tamamlanmıştır.", Utility.GetBelgeTipiAciklama(faturaBelgeTipi, true)));
				SatisSonrasiTemizlik();
				if (ayarCekmeceDrm == 1) CekmeceAcmaIslemi(false, false);
                return true;
            }
            else
            {
                // No message is set on this path. SatisGonderimIslemleri handles the failure by
                // querying and cancelling the open document.
                return false;
            }
        }

        // YMP İşlemleri //
        private BelgeBaslatResponse Komut_BelgeBaslat(BelgeBaslatRequest request)
        {
            // A null request is answered locally with Hata_Kodu 100 and this text, so the device
            // is never called. Otherwise the device reply is returned, or null when the wrapper is
            // null.
            var msg = ServisKomut.BelgeBaslat.GetEnumStr() + "Request Nesnesi Null Olamaz";
            if (request == null) return new BelgeBaslatResponse { Hata_Kodu = 100, Hata_Mesaji = msg };
            else
            {
                var resp = ApplyCommand<BelgeBaslatResponse>(ServisKomut.BelgeBaslat, request, false);
                return resp?.OkcResponse;
            }
        }

        /// <summary>
        /// Builds the same "request cannot be null" text as the start command, for any command
        /// name.
        /// </summary>
        private string GetRequestNullOlamazMesaj(ServisKomut komut)
        {
            return komut.GetEnumStr() + "Request Nesnesi Null Olamaz";
        }

        private BelgeIptalResponse Komut_BelgeIptal()
        {
            // Issues a normal cancel carrying a single info line that marks the document as
            // manually cancelled. The Empty().Concat() chain simply yields a one-element list.
            return Komut_BelgeIptal2(new BelgeIptalRequest
            {
                IptalTip = eIptalTip.NormalIptal,
                BelgeInfo = Enumerable.Empty<LogoSatir>().Concat(new LogoSatir[] 
                {
                    new LogoSatir { Satir = "Belge Manuel İptal Edildi"},
                }).ToList()
            });
        }
        /// <summary>
        /// A null request gives the local Hata_Kodu 100 reply. A successful device cancel also
        /// drops the local aktifBelge.
        /// </summary>
        private BelgeIptalResponse Komut_BelgeIptal2(BelgeIptalRequest request)
        {
            var msg = GetRequestNullOlamazMesaj(ServisKomut.BelgeIptal);
            if (request == null) return new BelgeIptalResponse { Hata_Kodu = 100, Hata_Mesaji = msg };
            else
            {
                var resp = ApplyCommand<BelgeIptalResponse>(ServisKomut.BelgeIptal, request, false);
                if (resp.Basarili) aktifBelge = null;
                return resp?.OkcResponse;
            }
        }

        /// <summary>
        /// Clears the device's open document state without a request body. On an unsuccessful
        /// reply, the device error code is recorded through OKCHataKoduBilgiAyarla. A user message
        /// is set only when aMesajVer is true, and every call in this file passes false.
        /// </summary>
        private ResponseBase Komut_BelgeTemizle(bool aMesajVer)
        {
            try
            {
                var resp = ApplyCommand<ResponseBase>(ServisKomut.BelgeTemizle, null, false);
                if (resp != null && resp.OkcResponse != null)
                {
                    if (!resp.Basarili)
                    {
                        OKCHataKoduBilgiAyarla(resp.OkcResponse.Hata_Kodu, resp.OkcResponse.Hata_Mesaji);
                        if (aMesajVer) SonucMesajAyarla(true, true, string.Format("HATA=Komut_BelgeTemizle=Açık belge temizleme işlemi yapılamadı. {0}: {1}", resp.OkcResponse.Hata_Kodu.ToString(), resp.OkcResponse.Hata_Mesaji));
                    }
                }
                else
                {
                    if (aMesajVer) SonucMesajAyarla(true, true, "HATA=Komut_BelgeTemizle=Açık belge temizleme işlemi yapılamadı.");
                }
                // Returns null when there was no reply. On an exception it also returns null,
                // after an optional message.
                return resp?.OkcResponse;
            }
            catch (Exception ex)
            {
                if (aMesajVer) SonucMesajAyarla(true, true, "HATA=Komut_BelgeTemizle=Açık belge temizleme işlemi sırasında bir hata oluştu. Ex: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Makes sure a device document is open before items are added. When a local aktifBelge
        /// exists, it is kept and true is returned without starting a new one. The exception is a
        /// query reporting code 1416 with no document, in which case device state, both lists and
        /// the local document are cleared.
        /// </summary>
        private bool BelgeBaslatIslemleri()
        {
            var msgPref = "";

            if (aktifBelge != null)
            {
                // Yarım belge varsa bilgileri alıp epos arayüzden düzeltsin halletsin
                var sorgu = Komut_AcikBelgeSorgu();
                // For any other query outcome, aktifBelge stays set and the start block below is
                // skipped.
                if (sorgu.Hata_Kodu == 1416 && sorgu.Belge == null)
                {
                    Komut_BelgeTemizle(false);
                    UrunListeRequestItems.Clear();
                    OdemeRequestItems.Clear();
                    aktifBelge = null;
                }
            }

            if (aktifBelge == null)
            {
                MusteriModel musteri = null;
                // Customer details are attached only when faturaFaturaKesilsin is 1. Otherwise
                // Cari is null.
                if (faturaFaturaKesilsin == 1)
                {
                    musteri = new MusteriModel
                    {
                        AdSoyad = faturaNewAdiSoyadi,
                        Adress = faturaNewAdresi,
                        TckNo = faturaNewTCKimlikNo,
                        VergiNumarasi = faturaNewVergiNo
                    };
                }
               // The new document id is a GUID in uppercase without hyphens, always 32 hex
               // characters. The same value is sent in the request and stored on the local
               // document.
               Gmp3BelgeId = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                var req = new BelgeBaslatRequest
                {
                    BelgeTip = (eBelgeTip)faturaBelgeTipi,
                    BelgeId = Gmp3BelgeId,
                    Cari = musteri,
                };
                var resp = Komut_BelgeBaslat(req);
                // A null reply means no device response at all, which is different from an
                // unsuccessful reply.
                if (resp == null)
                {
                    SonucMesajAyarla(true, true, string.Format(msgPref + "HATA=BelgeBaslatIslemleri={0} belge başlatma işlemi yapılamadı.", Utility.GetBelgeTipiAciklama(faturaBelgeTipi, false)));
                    return false;
                }

                // For these two codes, the device's open document is inspected and cleared. Then,
                // depending on its state, the device document is cancelled and the start retried
                // once, or the user is sent to the device. If the query succeeds but finds no
                // document, nothing here returns and the original failed reply is reported at the
                // next check.
                if (!resp.Basarili && (resp.Hata_Kodu == 1007 || resp.Hata_Kodu == 1189)) // Belge açık
                {
                    Gmp3BelgeId = null;
                    // Açık belge varsa tipine göre iptal edilmeği denensin
                    var sorgu = Komut_AcikBelgeSorgu();
                    Komut_BelgeTemizle(false);
                    if (sorgu.Basarili && sorgu.Belge != null)
                    {
                        if (sorgu.Belge.IptalEdilebilir)
                        {
                            if (sorgu.Belge.Gmp3)
                            {
                                // The retry is allowed only for a cancellable document of the Gmp3
                                // kind. It reuses the same request object, and with it the id
                                // generated before the first attempt.
                                var iptalresp = Komut_BelgeIptal();
                                if (iptalresp.Basarili)
                                {
                                    sorgu = null;
                                    aktifBelge = null;
                                    resp = Komut_BelgeBaslat(req);
                                    if (resp == null)
                                    {
                                        SonucMesajAyarla(true, true, "HATA=BelgeBaslatIslemleri=Belge başlatma işlemi yapılamadı.");
                                        return false;
                                    }
                                    // The retried start falls through, so its local Belge is built
                                    // below like any other.
                                }
                                else
                                {
                                    // The device's own cancel error code and message are included
                                    // so the operator can act on them.
                                    SonucMesajAyarla(true, true, string.Format("HATA=BelgeBaslatIslemleri=Açık belge iptal işlemi yapılamadı. {0}: {1}", iptalresp.Hata_Kodu.ToString(), iptalresp.Hata_Mesaji));
                                    return false;
                                }
                            }
                            else
                            {
                                if (sorgu != null)
                                {
                                    var txtInfo = "Cihaz üzerinden başlatılmış işlem tesbit edildi";
                                    // A document that was not started as Gmp3 is left open for the
                                    // operator to finish on the device itself.
                                    SonucMesajAyarla(true, true, string.Format(msgPref + "HATA=BelgeBaslatIslemleri={0}. Lütfen işleminize cihaz üzerinden devam ediniz.", txtInfo));
                                    sorgu = null;
                                    aktifBelge = null;
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            var txtInfo = "Enaz bir kredi kartı ödemesi alınan işlem iptal edilemez";
                            // A non-cancellable open document is never cancelled from here. The
                            // query's error code and message are appended to the text.
                            SonucMesajAyarla(true, true, string.Format(msgPref + "HATA=BelgeBaslatIslemleri={0}. Lütfen iptal işlemini cihaz üzerinden yapınız. {1}: {2}", txtInfo, sorgu.Hata_Kodu.ToString(), sorgu.Hata_Mesaji));
                            sorgu = null;
                            aktifBelge = null;
                            return false;
                        }
                    }
                    else
                    {
                        if (!sorgu.Basarili)
                        {
                            // The query itself failed, so the state of the device is unknown and
                            // starting is abandoned.
                            SonucMesajAyarla(true, true, string.Format(msgPref + "HATA=BelgeBaslatIslemleri=Açık belge bilgileri alınamadı. {0}: {1}", sorgu.Hata_Kodu.ToString(), sorgu.Hata_Mesaji));
                            return false;
                        }
                    }
                }

                // This is the single check for any unsuccessful start, whether it came from the
                // first attempt, the retry, or the case where the query found no document.
                if (!resp.Basarili)
                {
					SonucMesajAyarla(true, true, string.Format(msgPref + "HATA=BelgeBaslatIslemleri={0} belgesi başlatılamadı. {1}: {2}", Utility.GetBelgeTipiAciklama(faturaBelgeTipi, false), resp.Hata_Kodu.ToString(), resp.Hata_Mesaji));
					return false;
                }

                // The local mirror starts with empty sale and payment lists, and it is timestamped
                // with the local clock rather than the device time.
                aktifBelge = new Belge
                {
                    BelgeId = Gmp3BelgeId,
                    BelgeTip = req.BelgeTip,
                    BelgeTarih = DateTime.Now,
                    Satislar = new List<SatisHareket>(),
                    Odemeler = new List<OdemeHareket>()
                };
            }
            // True covers both a newly started document and a kept existing one.
            return true;
        }

        private AcikBelgeSorguResponse Komut_AcikBelgeSorgu()
        {
            try
            {
                // Sends an empty query request. The result is the device reply, or null when the
                // wrapper or the reply is missing.
                var resp = ApplyCommand<AcikBelgeSorguResponse>(ServisKomut.AcikBelgeSorgu, new AcikBelgeSorguRequest(), false);
                return resp?.OkcResponse;
            }
            catch (Exception ex)
            {
                // The message prefix names SatisGonderimIslemleri, although the failure is in the
                // query command.
                SonucMesajAyarla(true, true, "HATA=SatisGonderimIslemleri=Açık belge sorgu işlemi yapılamadı. Ex: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the device subtotal. Zero comes back for an unsuccessful reply, a missing reply
        /// or an exception alike, so zero alone cannot tell a real zero from a failure.
        /// </summary>
        private decimal Komut_AraToplam()
        {
            decimal result = 0;
            try
            {
                var resp = ApplyCommand<AraToplamResponse>(ServisKomut.AraToplam, null, false);
                if (resp.OkcResponse != null && resp.Basarili) result = resp.OkcResponse.Tutar;
                return result;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, "HATA=AraToplam=Ara toplam alma işlemi yapılırken bir hata oluştu. Ex: " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Runs one sale in a fixed order: pre-checks, clearing the lists, reading the XML master,
        /// starting the document, adding items, mapping payments, and closing. If the start fails,
        /// false is returned without any cancellation.
        /// </summary>
        public bool SatisGonderimIslemleri()
        {
            try
            {
                bool result = true;
                if (!SatisOncesiKontroller(true)) return false;

                // Items and payments left by an earlier failed sale are not carried into this one.
                UrunListeRequestItems.Clear();
                // Payments are cleared here together with items.
                OdemeRequestItems.Clear();

                // Read XML Fatura
                if(!XMLFaturaMasterIslemleri()) return false;

                // GMP3
                result = BelgeBaslatIslemleri();

                if (result)
                {
                    // An item failure cancels the open document through BelgeFisIptalIslemi, which
                    // removes no payments.
                    result = XMLFaturaHareketIslemleri();
                    if (!result)
                    {
                        BelgeFisIptalIslemi(false, true);
                        return false;
                    }
                    // Reset so the value read after XMLFaturaOdemeIslemleri reflects only this
                    // sale. If a shortfall payment was added, the close is skipped, result becomes
                    // false, and OdemeAlinmisBelgeIptali runs below.
                    odemeKalanOdemeTutari = decimal.Zero;
                    result = XMLFaturaOdemeIslemleri();

                    // XML Fatura hareketleri ve ödemeleri dosyadan UrunListeRequestItems ve OdemeRequestItems nesnelerine aktarıldı
                    // Kapat Komutu gönderilir
                    if (result && odemeKalanOdemeTutari <= decimal.Zero)
                    {
                        // When the close fails, the device's open document is queried. It is
                        // cancelled only if the device reports it as cancellable, and on success
                        // device state, lists and aktifBelge are reset.
                        result = BelgeKapatAllIslemleri();
                        if (!result)
                         {
                            aktifBelge = null;
                            var sorgu = Komut_AcikBelgeSorgu();
                            if (sorgu.Basarili && sorgu.Belge != null && sorgu.Belge.IptalEdilebilir)
                            {
                                // Belge iptal
                                var iptalresp = Komut_BelgeIptal();
                                if (iptalresp.Basarili)
                                {
                                    // Yarım belgeyi temizler
                                    Komut_BelgeTemizle(false);
                                    UrunListeRequestItems.Clear();
                                    OdemeRequestItems.Clear();
                                    aktifBelge = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }

                    if (!result)
                    {
                        // This runs for every failure after items were accepted, including after
                        // the cancel above. It queries the device again and removes payments when
                        // the document cannot be cancelled.
                        OdemeAlinmisBelgeIptali(false, true);
                        return false;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                SonucMesajAyarla(true, true, string.Format("HATA=SatisGonderimIslemleri=Satış gönderim işlemlerinde hata oluştu. ex: {0}", ex.Message));
                // The timer is re-enabled here as well, although the timer's own finally block
                // enables it again after this call.
                timerSatis.Enabled = true;
                return false;
            }
        }

        // Ödeme İptal //
        private ResponseBase Komut_OdemeIptal(OdemeIptalRequest request)
        {
            // Same null handling as the other command wrappers: a local reply with Hata_Kodu 100.
            var msg = GetRequestNullOlamazMesaj(ServisKomut.OdemeIptal);
            if (request == null) return new ResponseBase { Hata_Kodu = 100, Hata_Mesaji = msg };
            else
            {
                var resp = ApplyCommand<ResponseBase>(ServisKomut.OdemeIptal, request, false);
                return resp?.OkcResponse;
            }
        }

        private bool OdemeIptalIslemi()
        {
            // Removes the last payment of the active document. SiraNo is the local payment count,
            // so three payments send SiraNo 3. This requires aktifBelge and its Odemeler list to
            // be set.
            var sonOdeme = aktifBelge.Odemeler.LastOrDefault();
            var siraNo = aktifBelge.Odemeler.Count;
            var request = new OdemeIptalRequest
            {
                IptalTip = OdemeIptalTip.KalinanSonSatirdakiOdemeyiSil,
                SiraNo = siraNo,
            };
            var resp = Komut_OdemeIptal(request);
            if (resp == null || !resp.Basarili) return false;
            else
            {
                // The local list, count and paid total are adjusted only after the device
                // confirms. Example: ToplamOdeme 200 with a last payment of 50 becomes 150.
                aktifBelge.Odemeler.Remove(sonOdeme);
                aktifBelge.OdemeAdet = aktifBelge.Odemeler.Count;
                aktifBelge.ToplamOdeme -= sonOdeme.OdemeTutar;
                return true;
            }
        }

        /// <summary>
        /// Cancels a document that may already hold payments. aShowMesajVer controls MessageBox
        /// output, and aIslemIciIptal controls the result message written for the calling process.
        /// </summary>
        private bool OdemeAlinmisBelgeIptali(bool aShowMesajVer, bool aIslemIciIptal)
        {
            var txtInfo = "";

            var sorgu = Komut_AcikBelgeSorgu();
            if (sorgu.Basarili && sorgu.Belge != null)
            {
                if (sorgu.Belge.IptalEdilebilir)
                {
                    // Belge iptal
                    if (sorgu.Belge.Gmp3)
                    {
                        // A cancellable Gmp3 document is cancelled in one command, so no payment
                        // needs to be removed first.
                        var iptalresp = Komut_BelgeIptal();
                        if (iptalresp.Basarili)
                        {
                            if (aShowMesajVer) MessageBox.Show("Açık belge iptal işlemi yapıldı.");
                            return true;
                        }
                        else
                        {
                            txtInfo = string.Format("Açık belge iptal işlemi yapılamadı. {0}: {1}", iptalresp.Hata_Kodu.ToString(), iptalresp.Hata_Mesaji);
                            if (aShowMesajVer) MessageBox.Show(txtInfo);
                            if (aIslemIciIptal) SonucMesajAyarla(true, true, "HATA=HATA_SOR;Ödeme İptal=" + txtInfo + ".");
                            return false;
                        }
                    }
                    else
                    {
                        if (sorgu != null)
                        {
                            // A document started on the device is left there. Both the local and
                            // the queried references are dropped, and false is returned.
                            txtInfo = "Cihaz üzerinden başlatılmış işlem tesbit edildi. Lütfen işleminize cihaz üzerinden devam ediniz.";

                            if (aShowMesajVer) MessageBox.Show(txtInfo);
                            if (aIslemIciIptal) SonucMesajAyarla(true, true, "HATA=HATA_SOR;Ödeme İptal=" + txtInfo + ".");
                            sorgu = null;
                            aktifBelge = null;
                            return false;
                        }
                    }
                }
                else
                {
                    // When the receipt itself cannot be cancelled, payments are removed one by
                    // one, at most the count read at the start, stopping at the first failure.
                    // Without a local document the device's open document is worked from.
                    if (aktifBelge == null) aktifBelge = sorgu.Belge;
                    // Worked example: with OdemeAdet 2, the first pass sets count to 1 and removes
                    // one payment, leaving OdemeAdet 1. The second pass sets count to 0 and
                    // removes the other, then the loop breaks. The loop also breaks at once on the
                    // first unsuccessful removal.
                    var odemeAdet = aktifBelge.OdemeAdet;
                    bool result = false;
                    int count = odemeAdet;
                    while (true)
                    {
                        count -= 1;
                        result = OdemeIptalIslemi();
                        if (!result) break;
                        odemeAdet = aktifBelge.OdemeAdet;

                        if (!(odemeAdet > 0 && count > 0))
                            break;
                    }

                    // Ödemelerin tamamı iptal edilemedi ise
                    if (sorgu.Hata_Kodu > 0 || aktifBelge.OdemeAdet > 0)
                    {
                        // This is a failure if the earlier query carried a positive error code, or
                        // if any payment is still on the document. The operator is directed to the
                        // report screen or the device.
                        txtInfo = "Ödemelerin tamamı iptal edilemedi. Lütfen Genel Rapor bölümünden 'Açık Belge Kontrol/İptal İşlemi' bölümünü kullanınız veya cihaz üzerinden yapınız.";
                        if (sorgu.Hata_Kodu > 0) txtInfo = string.Format("{0} {1}: {2}", txtInfo, sorgu.Hata_Kodu.ToString(), sorgu.Hata_Mesaji);
                        if (aShowMesajVer) MessageBox.Show(txtInfo);
                        if (aIslemIciIptal) SonucMesajAyarla(true, true, "HATA=HATA_SOR;Ödeme İptal=" + txtInfo + ".");
                        sorgu = null;
                        aktifBelge = null;
                        return false;
                    }
                    else
                    {
                        // Every payment was removed, so the local mirror is dropped and success is
                        // returned.
                        sorgu = null;
                        aktifBelge = null;
                        return true;
                    }
                }
            }
            else
            {
                // A failed query is reported only outside an in-process cancel. A successful query
                // with no document, or a failed query during an in-process cancel, falls through
                // to the success text below.
                if (!sorgu.Basarili && !aIslemIciIptal)
                {
                    if (sorgu.Belge == null) txtInfo = "Açık belge mevcut değil.";
                    else txtInfo = string.Format("Açık belge bilgileri alınamadı. {0}: {1}", sorgu.Hata_Kodu.ToString(), sorgu.Hata_Mesaji);
                    if (aShowMesajVer) MessageBox.Show(txtInfo);
                    return false;
                }
            }

            txtInfo = "İşlem tamamlandı.";
            if (aShowMesajVer) MessageBox.Show(txtInfo);
            return true;
        }

        // XML Fatura İptal //
        private bool BelgeFisIptalIslemi(bool aShowMesajVer, bool aIslemIciIptal)
        {
            var txtInfo = "";

            var sorgu = Komut_AcikBelgeSorgu();
            if (sorgu.Basarili && sorgu.Belge != null)
            {
                if (sorgu.Belge.IptalEdilebilir)
                {
                    // Belge iptal
                    if (sorgu.Belge.Gmp3)
                    {
                        // On success aktifBelge is cleared inside Komut_BelgeIptal2. Only the
                        // optional MessageBox is shown here.
                        var iptalresp = Komut_BelgeIptal();
                        if (iptalresp.Basarili)
                        {
                            if (aShowMesajVer) MessageBox.Show("Açık belge iptal işlemi yapıldı.");
                            return true;
                        }
                        else
                        {
                            txtInfo = string.Format("Açık belge iptal işlemi yapılamadı. {0}: {1}", iptalresp.Hata_Kodu.ToString(), iptalresp.Hata_Mesaji);
                            if (aShowMesajVer) MessageBox.Show(txtInfo);
                            return false;
                        }
                    }
                    else
                    {
                        if (sorgu != null)
                        {
                            txtInfo = "Cihaz üzerinden başlatılmış işlem tesbit edildi";
                            txtInfo = string.Format("{0}. Lütfen işleminize cihaz üzerinden devam ediniz.", txtInfo);
                            if (aShowMesajVer) MessageBox.Show(txtInfo);
                            sorgu = null;
                            aktifBelge = null;
                            return false;
                        }
                    }
                }
                else
                {
                    txtInfo = "Enaz bir kredi kartı ödemesi alınan işlem iptal edilemez";
                    // The query's own error code and message are appended after the instruction to
                    // cancel on the device.
                    txtInfo = string.Format("{0}. Lütfen iptal işlemini cihaz üzerinden yapınız. {1}: {2}", txtInfo, sorgu.Hata_Kodu.ToString(), sorgu.Hata_Mesaji);
                    if (aShowMesajVer) MessageBox.Show(txtInfo);
                    sorgu = null;
                    aktifBelge = null;
                    return false;
                }
            }
            else
            {
                // When there is no open document, or the query fails during an in-process cancel,
                // the method reports completion and returns true.
                if (!sorgu.Basarili && !aIslemIciIptal)
                {
                    if (sorgu.Belge == null) txtInfo = "Açık belge mevcut değil.";
                    else txtInfo = string.Format("Açık belge bilgileri alınamadı. {0}: {1}", sorgu.Hata_Kodu.ToString(), sorgu.Hata_Mesaji);
                    if (aShowMesajVer) MessageBox.Show(txtInfo);
                    return false;
                }
            }

            txtInfo = "İşlem tamamlandı.";
            if (aShowMesajVer) MessageBox.Show(txtInfo);
            return true;
        }

		/// <summary>
		/// Polls for work. The first eligible tick after start-up only runs the connection and form
		/// setup. Later ticks start a sale when the device is connected, the operation-code file
		/// exists, and neither the sale flag nor the general flag is set.
		/// </summary>
		private void timerSatis_Tick(object sender, EventArgs e)
		{
			try
			{
				if (kontrolProgramIlkAcildi == true && kontrolSatisIslemiVar == false && kontrolGenelIslemVar == false)
				{
					kontrolProgramIlkAcildi = false;
					BaglantiVeFormLoadAyarlari();
				}
				else
				{
					if (kontrolBaglantiVar == true && System.IO.File.Exists(Utility.prjDosyaYollari.dosyaIslemKodu) && kontrolSatisIslemiVar == false && kontrolGenelIslemVar == false)
					{
						try
						{
							// The busy flag and the disabled timer together keep a second tick
							// from starting another sale while this one runs.
							kontrolSatisIslemiVar = true;
							timerSatis.Enabled = false;
                            TextBoxAciklamaTemizle();

                            // The sale steps run only when IslemKoduDoyasiYukle succeeds.
                            // Otherwise the finally block still cleans up and re-enables the
                            // timer.
                            if (IslemKoduDoyasiYukle(true))
							{
								textboxLog.Clear();

                                // Sırasıyla burada yapılan işler satış öncesi temizlik yapılacak ve okuncalak fatura dosyası kontrolu yapıldıktan sonrada
                                // dosyanın silinme kodu yazılacak bunu yapmadığımız takdirde tekrardan dosyanın durumu bekleniyor. Halen okuma devam ediyor
                                // şeklinde okunuyor. yeni eklenen maddeler bunu engelleyecek
                                SatisOncesiTemizlik();

                                // FATURAFIS_GONDER İşlemi
                                if (islemKodu == "FATURAFIS_GONDER" || islemKodu == "SATISGONDER")
								{
									// Drawer mode 2 opens the drawer before sending. Mode 1 is
									// handled after a successful close in BelgeKapatAllIslemleri.
									if (ayarCekmeceDrm == 2) CekmeceAcmaIslemi(false, false);
									SatisGonderimIslemleri();
								}
							}
						}
						finally
						{
                            // This always runs, whether the sale succeeded, failed or threw. For
                            // FATURAFIS_GONDER the XML invoice file is deleted so the same invoice
                            // is not read again on the next tick.
                            SatisSonrasiTemizlik();

                            // Fatura ile gönderilen xml faturanın silnmesi durumu
                            if (islemKodu == "FATURAFIS_GONDER" && System.IO.File.Exists(Utility.prjDosyaYollari.dosyaFatura))
                                System.IO.File.Delete(Utility.prjDosyaYollari.dosyaFatura);

                            kontrolSatisIslemiVar = false;
							timerSatis.Enabled = true;
						}
					}
					else
					{
						if (System.IO.File.Exists(Utility.prjDosyaYollari.dosyaIslemKodu) && kontrolBaglantiVar == false && kontrolSatisIslemiVar == false && kontrolGenelIslemVar == false)
						{
							if (kontrolProgramIlkAcildi == false && kontrolProgramIlkAcildi == false)
							{
								// When the file is waiting but there is no device connection, an
								// error result is written and cleanup runs, so the request is not
								// left pending.
								SonucMesajAyarla(true, true, "HATA=BAGLANTIYOK=ÖKC bağlantısı mevcut değil.");
							}
							SatisSonrasiTemizlik();
						}
					}
				}
			}
			catch (Exception)
			{
                // An exception anywhere in the tick resets all three flags, including the start-up
                // flag, and turns the timer back on so polling continues.
                SatisSonrasiTemizlik();

                // Fatura ile gönderilen xml faturanın silnmesi durumu
                if (islemKodu == "FATURAFIS_GONDER" && System.IO.File.Exists(Utility.prjDosyaYollari.dosyaFatura))
                    System.IO.File.Delete(Utility.prjDosyaYollari.dosyaFatura);

                kontrolSatisIslemiVar = false;
				kontrolGenelIslemVar = false;
				kontrolProgramIlkAcildi = false;
				timerSatis.Enabled = true;
			}
		}

        // GMP3 İşlemleri //
        private LanraRex.Response.ProgramOkuResponse OkcProgram
        {
            // Returns the program data cached by the last successful Komut_ProgramOku. It may
            // still be null if no read has succeeded.
            get
            {
                return _OkcProgram;
            }
        }
        private LanraRex.Response.ProgramOkuResponse Komut_ProgramOku()
        {
            // The description box is cleared first, so it stays empty when the read fails. On
            // success the reply is cached in _OkcProgram and shown as text.
            txtBelgeTanim.Text = string.Empty;
            var resp = ApplyCommand<LanraRex.Response.ProgramOkuResponse>(LanraRex.Model.ServisKomut.ProgramOku, null, false);
            if (resp.Basarili)
            {
                _OkcProgram = resp?.OkcResponse;
                if (OkcProgram != null)
                {
                    txtBelgeTanim.Text = _OkcProgram.ToString();
                }
            }
            // The reply is returned even when it was unsuccessful. In that case the cached value
            // is left unchanged.
            return resp?.OkcResponse;
        }
    }
}
