/*
 * Maps numeric codes from the device exchange to display text: result and error codes, document
 * types, currency numbers, payment kinds, function codes and payment-type enum names. Each method
 * is a standalone switch over its input with a fallback default, so an unknown value still yields
 * a string instead of an exception. Only the document-type describer reads form state, the
 * FErpFaturaKesilsin field; the others depend on nothing but their argument. The methods do not
 * call each other and need no particular call order, so any of them can be used wherever a code
 * must be shown to the user.
 */
using System;
using System.IO.Ports;
using System.Xml;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;

namespace RalteBex
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns the message for a result code by exact match on the whole value. The low codes
		/// 1, 2, 4, 8, 16 and 32 are single bits, but the switch does not split combined values.
		/// For example, 3 (1 plus 2) matches no case and falls through to the default text. It does
		/// not yield the "İşleme İzin Verilmedi" and "Zaman Aşımı" texts together. The other codes
		/// sit in separate numeric blocks, from the 2000s up to 61496.
		/// </summary>
		private string GetHataDurumu( uint AMesajKodu )
		{
			try {
				// The parameter is unsigned, so no negative code can arrive here. Every value that
				// has no case, including gaps inside a block such as 2099 or 2211, gets the shared
				// default text.
				switch ( AMesajKodu )
				{
					// Success also comes back as text through this same lookup, so a caller that
					// shows the message for every result does not need a separate branch for code
					// 0.
					case 0: return "İşlem Başarılı sonuçlandı.";
					case 1: return "İşleme İzin Verilmedi.";
					// "Zaman Aşımı" is also the text for 2314 and 61443. Since three codes share
					// one message, anything that must tell them apart has to keep the number as
					// well as the string.
					case 2: return "Zaman Aşımı.";
					case 4: return "Işlem Kullanıcı Tarafından Sonlandırıldı.";
					case 8: return "Eku de Sorun Oluştu.";
					// Some entries return identifier-style names such as this one instead of
					// Turkish sentences. They are shown to the user exactly as written.
					case 16: return "TRAN_RESULT_CONTINUE";
					case 32: return "Kağıt Bitti";
					// The 2000–3000 block is checked value by value. Neighbouring numbers are not
					// grouped, so each new code needs its own case line.
					case 2000: return "Kur Oranları Bulunamadı";
					case 2001: return "Daha Önce İptal Edilmiş Ürün";
					case 2002: return "Geçersiz İndirim Oranı";
					case 2003: return "İndirim Oranı Set Edilmemiş";
					case 2004: return "Geçersiz Arttırım Oranı";
					case 2005: return "Arttırım Oranı Set Edilmemiş";
					case 2006: return "Zaten İndirim Yapılmış";
					case 2007: return "Zaten Arttırım Yapılmış";
					case 2008: return "APP_ERR_FISCAL_NO_PRETOTAL";
					case 2009: return "Geçersiz Giriş";
					case 2010: return "KDV Oranı Bulunamadı";
					case 2011: return "Fiş Limiti Aşıldı";
					case 2012: return "Ürün Limiti Aşıldı";
					case 2013: return "Nakit Ödeme Limiti Aşıldı";
					case 2014: return "Geçersiz Kur";
					case 2015: return "İşlemi Yapabilmek İçin Önce GIB e Bağlanılmalı";
					case 2016: return "Kısım Satış Limiti Aşılamaz";
					case 2017: return "Mali departman girişi yapılmamış";
					case 2018: return "Kur Oranı Bulunamadı";
					case 2019: return "Uygulama: CRC Hatası";
					case 2020: return "Uygulama: Versiyon Hatası";
					case 2021: return "Uygulama: En az bir ödeme bulundu";
					case 2022: return "Uygulama : Tutar Kalandan Fazla Olamaz";
					case 2023: return "Uygulama : Ödeme Tutarı Eksik";
					case 2024: return "Uygulama : Ödeme Sadece Bir Kez Kabul Edilir";
					case 2025: return "Geçersiz Tarih Zaman";
					case 2026: return "APP_ERR_MAX_RECEIPT_COUNTER_REACHED";
					case 2027: return "APP_ERR_APL_NO_PAPER";
					case 2028: return "Uygulama : Parametre Bulunamadı";
					case 2029: return "EKU Yazılı Versiyonu Hatalı";
					case 2030: return "Mali Yazılım Verisyonu Hatası";
					case 2031: return "Cihaz Geçici Olarak Kapatıldı";
					case 2032: return "Cihaz Acil Moda Alınmış";
					case 2033: return "Uygulama : Günük Hafıza Silinmiş";
					case 2034: return "Uygulama : Kümülatif Sayacı Dolu";
					case 2035: return "Uygulama : Servis Dışı";
					case 2036: return "Uygulama : Servis Dışı Uyarı";
					case 2037: return "Uygulama : Font Dosyası Yükleme Hatası";
					case 2038: return "Uygulama : POLICY font bulunamadı";
					case 2039: return "Uygulama : Kartlı ödeme tutarı 0";
					case 2040: return "Uygulama : Veritabanı Hatası";
					case 2041: return "Urün Satış Limiti Aşıldı";
					case 2042: return "Uygulama : Pin Hatası";
					case 2043: return "Ödeme Uygulaması Mesaj Hatası";
					case 2044: return "Uygulama : Veritabanı Aynı Kayıt Hatası";
					case 2045: return "Uygulama : İşlem Bozulmuş";
					case 2046: return "Uygulama:Ödeme Tamamlanmalı";
					case 2047: return "Fatura Limiti Aşıldı";
					case 2048: return "İşlem Kaydedilmedi";
					case 2049: return "Fatura : Giriş Yapılmamış";
					case 2050: return "Aktif Olmayan Donanım";
					case 2051: return "Cihaz Kapatıldı";
					case 2052: return "Test Gerekli";
					case 2053: return "Kasiyer Girişi Gerekli";
					case 2054: return "Uçuş Modu";
					case 2055: return "APP_ERR_NO_PARAM";
					case 2056: return "APP_ERR_NOT_FISCAL";
					case 2057: return "Mali Kayıt Uygun Değil";
					case 2058: return "Kimlik Numarası Hatası";
					case 2059: return "Geçersiz Kullanıcı Modu";
					case 2060: return "Ödeme Kabul Edilmedi";
					case 2061: return "APP_ERR_NO_CASH";
					case 2062: return "APP_ERR_PARAMETER_DW_ERROR_FOR_TEST";
					case 2063: return "Maksimum Deneme Sayısı Aşıldı";
					case 2064: return "Kabul Edilmedi";
					case 2065: return "Kaynak Problemi Oluştu";
					case 2066: return "Ürün Tutarı Bulunamadı";
					case 2067: return "Fiş Limiti Aşılamaz";
					case 2068: return "Ürün Yok";
					case 2069: return "Ödeme Bulundu";
					case 2070: return "Matrahsız Bulundu";
					case 2071: return "Uygun Değil";
					case 2072: return "Sadece Kupon";
					case 2073: return "Tutar Bulunamadı";
					case 2074: return "Kur desteklenmiyor";
					case 2075: return "Fiş Toplamı 0 olamaz";
					case 2076: return "Faturaya izin verilmiyor";
					case 2077: return "Fiş Başlığı Yazdırılmadı";
					case 2078: return "Fiş Başlığı Zaten Yazdırıldı";
					case 2079: return "PLU Barkod Bulunamadı";
					case 2080: return "Zaten Yapılmış İşlem";
					case 2081: return "Geçersiz KDV Index Parametresi";
					case 2082: return "Geçersiz KDV Oranı Parametresi";
					case 2083: return "Parametre Bulunamadı";
					case 2084: return "Parametre Uyuşmadı";
					case 2085: return "Ödeme Başarısız (Hata Kodu Bulunamadı)";
					case 2086: return "Ödeme Başarısız (Hata Kodu Bulundu)";
					case 2087: return "Geçersiz Ödeme Tipi";
					case 2088: return "VAS Uygulaması Uygun Değil";
					case 2089: return "APP_ERR_INVALID_CAR_IDENTIFICATION";
					case 2090: return "APP_ERR_ALLOCATION";
					case 2091: return "TaxFree Parametresi Bulunamadı";
					case 2092: return "Geçersiz TaxRefund Değeri";
					case 2093: return "TaxFree Başlamadı";
					case 2094: return "TaxFree Tamamlanmadı";
					case 2095: return "TaxFree Desteklenmiyor";
					case 2096: return "Geçersiz Fiş Tipi";
					case 2097: return "Cihazda Tamamlanmamış GMP3 İşlemi Olduğundan Bu İşlem Yapılamaz";
					case 2098: return "Cihaz Devri Yapılmış";
					// The block jumps from 2098 to 2100. 2099, like every other missing value,
					// lands on the default.
					case 2100: return "IP Adres Format Hatası";
					case 2101: return "Yanlış Servis Kart Şifresi";
					case 2102: return "Tanımlı Olmayan COM Arayüzü";
					case 2103: return "BASE Bulunamadı";
					case 2104: return "Ethernet Modülü Çalışmıyor";
					case 2105: return "Ethernet kablosu Takılı Değil";
					case 2106: return "Ethernet Base Hazır Değil";
					case 2107: return "APP_ERR_ETHERNET_OUT_OF_BASE";
					case 2108: return "GPRS hatası : Sim Kart Yok";
					case 2109: return "GPRS hatası : APN Hatası";
					case 2110: return "GPRS hatası : Geçersiz Şifre";
					case 2111: return "GPRS hatası : Sim Kartı Blokelendi";
					case 2112: return "GPRS hatası : Sinyal Yok";
					case 2113: return "GPRS hatası : Bağlantı Hatası";
					case 2114: return "GPRS hatası : Tanımsız";
					case 2115: return "SSL Profil Hatası ";
					case 2116: return "Hatalı Servis Kartı";
					case 2117: return "Haberleşme Kanalı Tanımlı Değil";
					// The certificate and file-handling entries start at 2200 and 2220, leaving
					// 2211–2219 without text.
					case 2200: return "GIB Kök Sertifikası Bulunamadı";
					case 2201: return "GIB Alt Kök Sertifikası Bulunamadı";
					case 2202: return "TSM Kök Sertifikası Bulunamadı";
					case 2203: return "TSM Alt Kök Sertifikası Bulunamadı";
					case 2204: return "OKTEM Sertifikası Bulunamadı";
					case 2205: return "GIB İmza Sertifikası Bulunamadı";
					case 2206: return "GIB Şifre Sertifikası Bulunamadı";
					case 2207: return "TSM İmza Sertifikası Bulunamadı";
					case 2208: return "APP_ERR_PACK_GIB";
					case 2209: return "GIB Sertifika Hatası";
					case 2210: return "Veritabanı Silinmiş";
					case 2220: return "Dosya Kopyalama Hatası";
					case 2221: return "Dosya Açma Hatası";
					case 2222: return "Dosya Okuma Hatası";
					case 2223: return "Dosya Yazma Hatası";
					case 2224: return "Buffer Malloc Hatası";
					case 2225: return "Dosya Seek Hatası";
					case 2226: return "Dosya EOF Hatası";
					case 2227: return "Volume Mount Hatası";
					case 2230: return "GMP Protokol Hatası";
					case 2231: return "GMP Doğrulama Hatası";
					case 2232: return "GMP LRC Hatası";
					case 2233: return "Komponent Bulunamadı";
					case 2234: return "SQL Hatası";
					case 2235: return "GMP Hata Kodu Hatası ";
					case 2236: return "FRAM Z Raporu Güncelleme Hatası";
					case 2237: return "Günlük Hafıza Yazma Hatası";
					case 2238: return "Mali Kümülatif Yazma Hatası";
					case 2239: return "GMP Tüm Mesaj Alınamadı";
					case 2240: return "GMP TPDU Alınamadı";
					case 2241: return "APP_ERR_GMP_AUTO_FICAL_FAILED";
					case 2242: return "EFTPOS Bağlantısı Bulunamadı";
					case 2243: return "GMP GIB Key İmza Doğrulama Hatası";
					case 2244: return "GMP GIB SHA2 Identifier";
					case 2245: return "GMP Eksik Grup Hatası";
					case 2246: return "GMP Buffer Hatası";
					case 2247: return "GMP Padding Hatası";
					case 2248: return "GMP TRAK/TREK Uyuşmazlığı";
					case 2249: return "GMP TSM Key İmza Doğrulama Hatası";
					case 2250: return "GMP Negatif İşlem";
					case 2251: return "GMP Beklenmedik Sonuç";
					// 2301–2356 reuse several wordings from the 61440 block, such as CRC, STX, ETX
					// and LRC errors. The number, not the text, identifies the code's source
					// block.
					case 2301: return "Tanımsız OKC Modeli";
					case 2302: return "Tanımsız OKC Vendor";
					case 2303: return "Tanımsız OKC Sicil No";
					case 2304: return "Tanımsız Cihaz Modeli";
					case 2305: return "Tanımsız Cihaz Vendor";
					case 2306: return "Tanımsız Cihaz Seri No";
					case 2307: return "Tanımsız Mesaj Tipi";
					case 2308: return "Tanımsız Eksik Parametre";
					case 2309: return "Geçersiz Sıra Numarası";
					case 2310: return "Geçersiz Tarih/Zaman";
					case 2311: return "TDES Key Bulunamadı";
					case 2312: return "Geçersiz KCV";
					case 2313: return "Tanımsız Status";
					case 2314: return "Zaman Aşımı";
					case 2315: return "Sertifika Hatası";
					case 2316: return "Doğrulama Hatası";
					case 2317: return "Geçersiz Handle Değeri";
					case 2318: return "CRC Hatası";
					case 2319: return "Uzunluk Hatası";
					case 2320: return "STX Hatası";
					case 2321: return "ETX Hatası";
					case 2322: return "NACK Hatası";
					case 2323: return "ACK Hatası";
					case 2324: return "Mesaj Alma Hatası";
					case 2325: return "Mesaj Gönderim Hatası";
					case 2326: return "Parse Hatası";
					case 2327: return "APP_ERR_GMP3_USER_BREAK";
					case 2328: return "Protokol Hatası";
					case 2329: return "Eşleşme Yapılması Gerekli";
					case 2330: return "Bilinmeyen Cihaz";
					case 2331: return "Versiyon Uyuşmazlığı";
					case 2332: return "Prime Number Bulunamadı";
					case 2333: return "Yetki Hatası";
					case 2334: return "Yanlış Cihaz";
					case 2335: return "Bellek Okuma Hatası";
					case 2336: return "Belleğe Yazma Hatası";
					case 2337: return "Bellek Silme Hatası";
					case 2338: return "Hash Değerleri Uyuşmadı";
					case 2339: return "Uygulama Tarihi Geçmiş";
					case 2340: return "TCP Mesaj Alma Hatası";
					case 2341: return "Handle Bulunamadı";
					case 2342: return "Ping Hatası";
					case 2343: return "TCP Mesaj Alınamadı";
					case 2344: return "EOT Hatası";
					case 2345: return "Uygun Olmayan Tag";
					case 2346: return "Şifreleme Hatası";
					case 2347: return "Mesaj Tipi Hatalı";
					case 2348: return "Sıkıştırma Hatası";
					case 2349: return "Geçersiz Merchant Eşsiz Numarası";
					case 2350: return "Geçersiz Şube Eşsiz Numarası";
					case 2351: return "GMP3 Veri Grubu Bulunamadı";
					case 2352: return "GMP3 Onay Grubu bulunamadı";
					case 2353: return "GMP3 Onay Grubu uyumsuz";
					case 2354: return "GMP3 Fişi iptal edilemez";
					case 2355: return "Bitmap yok";
					case 2356: return "GMP3 LRC hatası";
					// The 2400 block has repeated texts: "Geçersiz Ürün" for 2401 and 2433, "Tutar
					// Bulunamadı" for 2428 and 2073, and "Geçersiz Fiş Tipi" for 2450 and 2096.
					case 2400: return "Odeme KDV Oranı Geçersiz";
					case 2401: return "Geçersiz Ürün";
					case 2402: return "Bilinmeye Kısım";
					case 2403: return "Bilinmeyen Döviz";
					case 2404: return "Bilinmeyen Kasiyer";
					case 2405: return "APP_ERR_GMP3_FUNC_OKC_PARAMETRE";
					case 2406: return "Fatura Ödeme Parametre Hatası";
					case 2407: return "Z Raporu Hatası";
					case 2408: return "X Raporu Hatası";
					case 2409: return "Pil Seviyesi";
					case 2410: return "EKU Rapor Tipi Hatalı";
					case 2411: return "EKU Durum Hatası";
					case 2412: return "Mali Olmayan OKC";
					case 2413: return "Fonkisyon Bulunamadı";
					case 2414: return "Mali Kümülatif Rapor Hatası";
					case 2415: return "Sinema Bilet Desteklenmiyor";
					case 2416: return "Parametre Hatası";
					case 2417: return "Z Alınmalı";
					case 2418: return "GMP3 Desteklenmiyor";
					case 2419: return "Sinema Ürün Sayısı Hatalı";
					case 2420: return "Ödeme İptal Hatası";
					case 2421: return "Ürün Sayısı Hatalı";
					case 2422: return "GMP3 Kaynak Problemi Oluştu";
					case 2423: return "PLU Barkodu Bulunamadı";
					case 2424: return "GMP3 Uygun olmayan İndirim";
					case 2425: return "GMP3 Birim Bulunamadı";
					case 2426: return "Miktar Bulunamadı";
					case 2427: return "Ürün Adı Bulunamadı";
					case 2428: return "Tutar Bulunamadı";
					case 2429: return "Bilinmeyen İşlem Tipi";
					case 2430: return "Geçersiz Vergi Oranı";
					case 2431: return "Geçersiz İşlem";
					case 2432: return "Geçersiz Kur Bilgisi";
					case 2433: return "Geçersiz Ürün";
					case 2434: return "Eksik Fatura Parametresi";
					case 2435: return "Eksik Fatura Tarihi";
					case 2436: return "Tutar Gerekmez";
					case 2437: return "Tutar Gerekli";
					case 2438: return "Yanlış Şifre";
					case 2439: return "İnaktif Kasiyer İndex";
					case 2440: return "Uygulama Bulunamadı";
					case 2441: return "Tanımsız Tag";
					case 2442: return "OKC Başlık Kaydetme Hatası";
					case 2443: return "Geçersiz Fiş Limiti";
					case 2444: return "Avans Hatası";
					case 2445: return "Ödeme Hatası";
					case 2446: return "İşlem Aktif";
					case 2447: return "Fatura Tipi Geçersiz";
					case 2448: return "Fatura TCK Geçersiz";
					case 2449: return "Geçersiz Eşsiz Numara";
					case 2450: return "Geçersiz Fiş Tipi";
					case 2451: return "GMP3 Ayar Hatası";
					case 2452: return "Bitmap Hatası";
					case 2453: return "Dosya Hatası";
					case 2454: return "Yönetici Şifre Blokelendi";
					case 2455: return "Kasiyer Şifresi Blokelendi";
					case 2456: return "Kasiyer Şifresi Yalnış";
					case 2457: return "VAS Uygulama Destekleme Hatası";
					case 2458: return "Otopark Parametre Hatası";
					case 2459: return "Müşteri Bilgisi Hatası";
					case 2460: return "FISEKU Ping Hatası";
					case 2461: return "Bilet Satış Yapılamaz";
					case 2462: return "Geçersiz Kasiyer Şifresi";
					case 2463: return "Geçersiz Kasiyer Adı";
					case 2465: return "Dogrulama Grubu Bulunamadı";
					case 2466: return "Sha Degerleri Uyusmadı";
					case 2467: return "Fiş İptal Edilemez";
					case 2468: return "Bitmap yok";
					case 2469: return "LRC Hatası";
					// 2464 is listed after 2469. Switch cases match by value, so their order has
					// no effect. A value must not be added twice, because duplicate case labels do
					// not compile.
					case 2464: return "İndirim, Arttırım Yapılamaz";
					// 3000 is the only code above 2469 and below 57345 that has its own text.
					case 3000: return "Çok Sayıda Haberleşme Kanalı Tanımlı";
					// From 57345 to 57396 the messages are in English or raw identifiers rather
					// than Turkish. They pass to the display unchanged.
					case 57345: return "Out of paper";
					case 57346: return "Port for printer is not opened.";
					case 57347: return "Connection can not established between ECR and external printer port to print.";
					case 57348: return "Data is not sent to the external printer port.";
					case 57349: return "Data is not received from the external printer port.";
					case 57350: return "Driver is not initiated.";
					case 57351: return "Lenght of printer is not suitable for printout.";
					case 57352: return "Invalid command size.";
					case 57353: return "Width of line is zero.";
					case 57354: return "Length zero error";
					case 57355: return "Null pointer error.";
					case 57356: return "Limit error for hardware driver definitions";
					case 57357: return "External printer communication error.";
					case 57358: return "External printer is not acquired on IDLE";
					case 57359: return "Unknown error occured.";
					case 57360: return "Callback function is not found";
					case 57361: return "External error handle error";
					case 57362: return "The font is not in the font file : nothing is printed.";
					case 57363: return "A character of the message is not in the font. Message is printed without missing characters.";
					case 57364: return "Margins are too big : nothing is printed.";
					case 57365: return "Barcode data is too long.";
					case 57366: return "Barcode contains incalid characters";
					case 57367: return "Invalid barcode parameter";
					case 57368: return "Type of barcode/QR is not supported";
					case 57369: return "Print command is not supported by IDLE.";
					case 57370: return "Memory Error occured";
					// 57370 and 57371 return the same English text, so the message alone cannot
					// tell them apart.
					case 57371: return "Memory Error occured";
					case 57372: return "Current output is not found.";
					case 57373: return "Print process has been closed.";
					case 57374: return "Image data was not found.";
					case 57375: return "Message is not sent to ECR by IDLE";
					case 57376: return "ECR function is not supported";
					case 57377: return "QR Code is not generated.";
					case 57378: return "QR Code is not conterted.";
					case 57379: return "Write error on filesystem";
					case 57380: return "External printer is not responding";
					case 57381: return "External printer timeout";
					case 57382: return "Print error, put the device on cradle";
					case 57383: return "External printer is not authorized on TSM";
					case 57384: return "External printer is not supported by ECR application";
					// The entries from here to 57396 return identifier names instead of sentences.
					case 57385: return "ING_PRN_RET_ECR_NOT_FOUND_PRINTER";
					case 57386: return "ING_PRN_RET_EXTERNAL_NOT_SUPPORTED_FOR_TERMINAL";
					case 57387: return "ING_PRN_RET_PRINT_HANDLE_CANT_OPEN_FOR_CLESS";
					case 57388: return "ING_PRN_RET_IMAGE_WIDTH_INVALID";
					case 57389: return "ING_PRN_RET_VOLITE_WRITE_ERROR";
					case 57390: return "ING_PRN_RET_EXTERNAL_PRINTER_CHANGED";
					case 57391: return "ING_PRN_RET_ALREADY_USED_EXTERNAL_PRINTER";
					case 57392: return "ING_PRN_RET_INVALID_VOLUME_NAME";
					case 57393: return "ING_PRN_RET_FILE_CAN_NOT_OPEN";
					case 57394: return "ING_PRN_RET_FILE_CAN_NOT_READ";
					case 57395: return "ING_PRN_RET_COMMAND_NOT_SUPPORTED";
					case 57396: return "ING_PRN_RET_COMMAND_NOT_FOR_FRONT_STATION";
					// The 61440–61496 block begins with the one message that tells the user what
					// to check: the device and its connection settings.
					case 61440: return "Port Açılamadı. ÖKC ve bağlantı ayarlarını kontrol ediniz.";
					case 61441: return "OKC Data Hatası";
					case 61442: return "POS Data Hatası";
					case 61443: return "Zaman Aşımı";
					case 61444: return "Data Gönderim Hatası";
					case 61445: return "Uzunluk Hatası";
					case 61446: return "Oturum ID Hatası";
					case 61447: return "Data Alım Hatası";
					case 61448: return "Tekrar Deneme Hatası";
					case 61449: return "EOT Alınamadı";
					case 61450: return "Uzunluk Çok Büyük";
					case 61451: return "Başarısız İşlem";
					case 61452: return "STX Hatası";
					case 61453: return "ETX Hatası";
					case 61454: return "CRC Hatası";
					case 61455: return "Mesaj Tipi Hatası";
					case 61456: return "ERR Hatası";
					case 61457: return "SID Hatası";
					case 61458: return "EOT Hatası";
					case 61459: return "Status Kodu Hatası";
					case 61460: return "Uzunluk Çok Küçük";
					case 61461: return "Demo Versiyon Hatası";
					case 61462: return "Dosya Açma Hatası";
					case 61463: return "Key hatası";
					case 61464: return "Terminal Seri No Hatası";
					case 61465: return "LRC Hatası";
					case 61466: return "EOT Alınamadı";
					case 61467: return "ACK Alınamadı";
					case 61468: return "Terminal Meşgul";
					case 61469: return "ACK Hatası";
					case 61470: return "NACK Hatası";
					case 61471: return "Intercharacter Timeout";
					case 61472: return "Eşleşme Yapılmalı";
					case 61473: return "Yalnış Ping Cevabı";
					case 61474: return "Bellek Hatası";
					case 61475: return "OKC Değer Hatası";
					case 61476: return "Port Açma Hatası";
					case 61477: return "Json Hatası";
					case 61478: return "OKC Verisyonu Çok Eski";
					case 61479: return "İşlem Sıra Numarası Uyuşmazlığı";
					case 61480: return "Şifre Çözme Hatası";
					case 61481: return "Hash Hesap Hatası";
					case 61482: return "Geçersiz Yapı Uzunluğu";
					case 61483: return "Sıkıştırma Hatası";
					case 61484: return "Paket Açma Hatası";
					case 61485: return "Prime Number Hatası";
					case 61486: return "Şifreleme Hatası";
					case 61487: return "Padding Hatası";
					case 61488: return "Şifreli Paket ile Şifresiz Paket Uyuşmazlığı";
					case 61489: return "Girilen tutar veya puan işlem tipine uygun değil";
					case 61490: return "Eski tip konksiyon çağırılması hatası";
					case 61491: return "Yeni tip konksiyon çağırılması hatası";
					case 61492: return "Interface Handlle Hatası";
					case 61493: return "Geçersiz Interface Handle";
					case 61494: return "Xml Dosya Hatası";
					case 61495: return "Interface IDsi Zaten mevcut";
					case 61496: return "Ön Printera gönderilen datanın boyutu 2000 byte'i geçemez";
					// Every code not listed above, in any block, ends here. The caller always
					// receives a non-empty string from this branch.
					default:
					return "Tanımsız hata kodu";
				}
			}
			catch
			{
				// Unlike the other describers, the fallback here is an empty string rather than a
				// default wording.
				return "";
			}
		}
		/// <summary>
		/// Returns the text for a document type. Only 0, 1, 2 and 16 have their own cases, and type
		/// 0 depends on form state, so the same input can give different text over time.
		/// </summary>
		private string GetBelgeTipiAciklama( int ABelgeTipi )
		{
			try {
				switch ( ABelgeTipi )
				{
					// Reads the FErpFaturaKesilsin field at call time. Only the value 1 gives
					// "Fatura işlemi", and any other value, such as 0 or 2, gives "Fiş işlemi".
					// The text therefore follows whatever the field holds when this runs.
					case 0: return FErpFaturaKesilsin == 1 ? "Fatura işlemi" : "Fiş işlemi";
					case 1: return "E-Fatura işlemi";
					case 2: return "E-Arşiv işlemi";
					case 16: return "Yemek Çeki işlemi";
					// Unknown types such as 3 return the same text as type 0 when the field is not
					// 1. Callers cannot use the string to detect an unrecognised type.
					default:
					return "Fiş işlemi";
				}
			}
			catch
			{
				return "Fiş işlemi";
			}
		}
		/// <summary>
		/// Turns a numeric currency code into a Turkish currency name. 949, 840, 978 and 826 are
		/// the ISO 4217 numeric codes for the Turkish lira, US dollar, euro and pound sterling. 0
		/// is handled as a separate "Genel" case.
		/// </summary>
		private string GetParaBirimiAciklama( int AParaBirimi )
		{
			try {
				switch ( AParaBirimi )
				{
					// 0 does not mean lira here. It gets its own "Genel" label, which is different
					// from the lira default.
					case 0: return "Genel";
					case 949: return "Türk Lirası";
					case 840: return "Amerikan Doları";
					case 978: return "Euro";
					case 826: return "İngiliz Sterlini";
					// Any unlisted code, for example 392, is shown as Turkish lira. An unsupported
					// currency is not reported; it quietly appears as lira.
					default:
					return "Türk Lirası";
				}
			}
			catch
			{
				return "Türk Lirası";
			}
		}
		/// <summary>
		/// Companion to GetParaBirimiAciklama that returns the short code instead of the name. The
		/// two cover the same keys and the same lira default, so a currency added to one needs a
		/// matching case in the other, or the name and code will disagree.
		/// </summary>
		private string GetParaBirimiKodu( int AParaBirimi )
		{
			try {
				switch ( AParaBirimi )
				{
					// 0 returns the word "Genel" rather than a three-letter code. Anything that
					// expects a currency code must allow for this value.
					case 0: return "Genel";
					case 949: return "TL";
					case 840: return "USD";
					case 978: return "EUR";
					case 826: return "GBP";
					default:
					return "TL";
				}
			}
			catch
			{
				return "TL";
			}
		}
		/// <summary>
		/// Payment kinds are single bits from 1 to 8192, and the switch matches one exact value. A
		/// combined value such as 5 (cash plus POS) is not split and falls to the "Nakit" default.
		/// Callers must pass one kind at a time.
		/// </summary>
		private string GetOdemeKoduAciklama( int AOdemeKodu )
		{
			try {
				switch ( AOdemeKodu )
				{
					case 1: return "Nakit";
					case 2: return "Nakit Döviz";
					case 4: return "Pos";
					case 8: return "Yemek Çeki";
					case 16: return "Mobil";
					case 32: return "Hediye Çeki";
					case 64: return "İkram";
					case 128: return "Ödemesiz";
					case 256: return "Kapora";
					case 512: return "Puan";
					case 1024: return "Gider Pusulası";
					case 2048: return "Banka Transferi";
					case 4096: return "Çek";
					case 8192: return "Açık Hesap";
					// 0 and every unlisted or combined value are reported as cash. The returned
					// text cannot show that the code was not recognised.
					default:
					return "Nakit";
				}
			}
			catch
			{
				return "Nakit";
			}
		}
		/// <summary>
		/// Returns the title for a function code. Only 1–4, 6, 7, 14–17, 19, 20, 22, 23, 25 and 28
		/// have their own text; other values such as 5 or 8 fall to the default.
		/// </summary>
		private string GetFonksiyonBaslik( int AFonksKodu )
		{
			try {
				switch ( AFonksKodu )
				{
					case 1: return "Parametre yükleme";
					case 2: return "Z-Raporu alma";
					case 3: return "X-Raporu alma";
					case 4: return "Mali rapor alma";
					case 6: return "Mali kümülatif rapor alma";
					case 7: return "Z-Raporu gönderme";
					case 14: return "Çekmece açma";
					case 15: return "Banka gün sonu alma";
					case 16: return "Banka parametre yükleme";
					case 17: return "Banka iade işlemi";
					case 19: return "Son fiş kopyası alma";
					case 20: return "Son işlem kopyası alma";
					case 22: return "İki tarih arası Eku Raporu alma";
					case 23: return "Fişten fişe rapor alma";
					case 25: return "EKU detay rapor alma";
					case 28: return "Banka iptal işlemi";
					// An unknown function code gets the same title as code 2. A screen using this
					// for its heading would label such an action as a Z report.
					default:
					return "Z-Raporu alma";
				}
			}
			catch
			{
				return "TL";
			}
		}
		/// <summary>
		/// Gives the enum member name for an integer payment type, unlike GetOdemeKoduAciklama,
		/// which returns Turkish labels. It has no try/catch, and its fallback is the marker
		/// "PAYMENT_UNDEFINED" rather than a real type name.
		/// </summary>
		public string GetPaymentTypeName( int typeOfPayment )
		{
			// Casting an int to an enum does not check the value, so any integer is accepted and
			// compared against the listed members.
			switch ( ( EPaymentTypes ) typeOfPayment )
			{
				// Any value that matches no listed member returns this marker. That includes
				// members of the enum that have no case here.
				default:
				return "PAYMENT_UNDEFINED";
				// 0 is matched through a cast rather than a named member and reported as "NULL".
				// This keeps it separate from the undefined fallback.
				case ( EPaymentTypes ) 0:
				return "NULL";
				case EPaymentTypes.PAYMENT_ALL:
				return "PAYMENT_ALL";
				case EPaymentTypes.PAYMENT_CASH_TL:
				return "PAYMENT_CASH_TL";
				case EPaymentTypes.PAYMENT_CASH_CURRENCY:
				return "PAYMENT_CASH_CURRENCY";
				case EPaymentTypes.PAYMENT_BANK_CARD:
				return "PAYMENT_BANK_CARD";
				case EPaymentTypes.PAYMENT_YEMEKCEKI:
				return "PAYMENT_YEMEKCEKI";
				case EPaymentTypes.PAYMENT_MOBILE:
				return "PAYMENT_MOBILE";
				case EPaymentTypes.PAYMENT_HEDIYE_CEKI:
				return "PAYMENT_HEDIYE_CEKI";
				case EPaymentTypes.PAYMENT_IKRAM:
				return "PAYMENT_IKRAM";
				case EPaymentTypes.PAYMENT_KAPORA:
				return "PAYMENT_KAPORA";
				case EPaymentTypes.PAYMENT_PUAN:
				return "PAYMENT_PUAN";
			}
		}
	}
}
