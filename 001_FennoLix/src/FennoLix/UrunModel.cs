/*
 * Defines a mutable product record and a static method that returns a hard-coded catalogue of 500
 * such records. A record is built by a constructor taking stock code, PLU number, barcode, unit,
 * name and price, in that order; a seven-argument overload chains to it and then sets DepNo.
 * GetUrunList shares no state: each call allocates a new list and new records, added in
 * nondecreasing PluNo order. A PluNo may appear on several entries, one per extra barcode, so
 * neither PluNo, StokKodu nor UrunAdi singles out one entry.
 */
namespace FennoLix
{
    using System.Collections.Generic;

    /// <summary>
    /// The class only stores values. Every property has a public getter and setter with no
    /// validation, so any code holding an instance can change it. The class does not override
    /// Equals or GetHashCode, so two instances with equal values are still compared as distinct
    /// objects.
    /// </summary>
    public class UrunModel
    {
        /// <summary>
        /// PluNo is a plain int with no uniqueness rule. In the list it runs from 101 to 113740 and
        /// repeats on entries that share a stock code. A lookup such as First(x =&gt; x.PluNo ==
        /// 540) therefore returns only the first of that PLU's two barcodes.
        /// </summary>
        public int PluNo { get; set; }

        /// <summary>
        /// StokKodu is a string, so leading zeros survive. "000007" stays distinct from "7", and
        /// "08690526093727" (PLU 2197) stays distinct from "008690526093727" (PLU 2578). Parsing
        /// either pair as a number would merge the two values into one.
        /// </summary>
        public string StokKodu { get; set; }

        /// <summary>
        /// UrunAdi keeps the name exactly as given. That includes non-ASCII letters such as Ç, İ, Ş
        /// and Ü, a doubled interior space on PLU 9223 and a trailing space on several short-coded
        /// entries. Code that compares names has to choose whether to trim and which culture to use
        /// before matching.
        /// </summary>
        public string UrunAdi { get; set; }

        /// <summary>
        /// Barkod is a digit string whose length varies widely, from two characters ("35") to
        /// sixteen (PLU 8926), so no fixed length or check-digit layout can be assumed. The two
        /// barcodes of PLU 9263 differ only by a leading zero, and a numeric conversion would
        /// collapse them into one value.
        /// </summary>
        public string Barkod { get; set; }

        /// <summary>
        /// Fiyat is stored as given, with no rounding and no check for zero or negative values. The
        /// list's prices carry two decimals, but multiplying by a fractional quantity adds more:
        /// 6.57m * 0.750m is 4.92750, and rounding that to cents is left to the caller.
        /// </summary>
        public decimal Fiyat { get; set; }

        /// <summary>
        /// Birim is free text rather than an enum, and only "ADET" and "KG" occur in the list.
        /// String equality in C# is ordinal and case-sensitive, so a later value such as "Kg" would
        /// not match code that tests for "KG".
        /// </summary>
        public string Birim { get; set; }
        /// <summary>
        /// DepNo is a byte, so it holds 0 to 255. Only the seven-argument constructor or the setter
        /// gives it a value. Every entry built by GetUrunList goes through the six-argument
        /// constructor and so keeps the default 0.
        /// </summary>
        public byte DepNo { get; set; }

        /// <summary>
        /// Declaring the other constructors removes the compiler's implicit parameterless one, so
        /// this empty constructor is what allows new UrunModel() and object-initializer syntax. It
        /// leaves every string property null and PluNo, Fiyat and DepNo at zero, so code reading
        /// such an instance must tolerate a null name, barcode, unit or stock code.
        /// </summary>
        public UrunModel()
        {
        }


        /// <summary>
        /// Parameters come in the order stock code, PLU, barcode, unit, name, price, which differs
        /// from the order the properties are declared in. Four of them are strings, so swapping two
        /// at a call site still compiles. For example, passing the name where the unit belongs puts
        /// the product name into Birim and the unit text into UrunAdi, with no error at compile or
        /// run time.
        /// </summary>
        public UrunModel(string stokkodu, int pluno, string barkod, string birim, string urunAdi, decimal fiyat)
        {
            // Values are assigned exactly as passed, with no null, empty or format check. An empty
            // barcode or a null stock code therefore ends up on the object unchanged.
            this.StokKodu = stokkodu;
            // PluNo is not checked for sign or range, so zero or negative numbers are stored like
            // any other.
            this.PluNo = pluno;
            // Barkod is kept separate from StokKodu even when the two are equal, as they are on
            // most entries, where the same text is passed twice.
            this.Barkod = barkod;
            this.Birim = birim;
            this.UrunAdi = urunAdi;
            // The price is copied without rounding, so a value like 1.005m keeps its three
            // decimals on the object.
            this.Fiyat = fiyat;
        }
        /// <summary>
        /// The : this(...) call runs the six-argument constructor first, so all six shared
        /// properties are set before this body runs. Only DepNo is added here. Because of the
        /// chain, any assignment later added to the six-argument constructor also reaches this
        /// overload without being copied.
        /// </summary>
        public UrunModel(string stokkodu, int pluno, string barkod, string birim, string urunAdi, decimal fiyat, byte depNo) : this(stokkodu, pluno, barkod, birim, urunAdi, fiyat)
        {
            // Because the parameter is a byte, a constant argument from 0 to 255 converts
            // implicitly and a constant such as 300 is a compile error. An int variable needs an
            // explicit cast, which in an unchecked context keeps only the low eight bits and turns
            // 300 into 44.
            DepNo = depNo;
        }

        /// <summary>
        /// Builds the catalogue from scratch on every call: a new List and 500 new records, with
        /// nothing cached in a static field. Callers own the result and may sort, filter or modify
        /// it. Changing a returned object never shows up in the next call's list, but every call
        /// repeats all the allocations.
        /// </summary>
        public static List<UrunModel> GetUrunList()
        {
            // The list starts at the default capacity and reallocates as entries are added. The
            // order of the Add calls is the order callers see, and here that order is
            // nondecreasing PluNo.
            var list = new List<UrunModel>();

            // Most entries use the same digits for stock code and barcode, as this one does.
            // Entries where they differ, like PLU 447 below, show that a barcode and a stock code
            // can be different strings for the same product.
            list.Add(new UrunModel("8690637064258", 101, "8690637064258", "ADET", "EKMEK", 6.57m));
            list.Add(new UrunModel("5900020003294", 103, "5900020003294", "ADET", "TÜRK KAHVESİ", 4.00m));
            list.Add(new UrunModel("8690632044453", 106, "8690632044453", "KG", "PIZZA SPECIAL", 30.37m));
            // Here the stock code has seven digits and the barcode thirteen, and the unit is "KG".
            // The record ties the unit to neither code's length.
            list.Add(new UrunModel("2716851", 447, "8690526095134", "KG", "COFFEE MATE", 5.80m));
            // This is the first repeated PLU. This entry and the next share stock code, PLU, unit,
            // name and price and differ only in Barkod. Matching either barcode therefore yields
            // the same product data, while grouping by PluNo yields one group of two.
            list.Add(new UrunModel("478933", 540, "8690526085142", "ADET", "DONDURMA", 37.00m));
            list.Add(new UrunModel("478933", 540, "8690533094069", "ADET", "DONDURMA", 37.00m));
            // PLU 542 follows the same pattern as PLU 540: one stock code, two barcodes, identical
            // name and price.
            list.Add(new UrunModel("789990000", 542, "8690504140801", "ADET", "COFFEE BROWN", 7.45m));
            list.Add(new UrunModel("789990000", 542, "8690533074238", "ADET", "COFFEE BROWN", 7.45m));
            // PLU 1493 spans three entries with barcodes of six and thirteen digits. Building a
            // dictionary keyed by PluNo with Add or ToDictionary would throw on the second entry,
            // while keying by Barkod would not fail for this group, since its three barcodes
            // differ.
            list.Add(new UrunModel("054663", 1493, "788451", "ADET", "HAMBURGER", 15.00m));
            list.Add(new UrunModel("054663", 1493, "9786055655396", "ADET", "HAMBURGER", 15.00m));
            list.Add(new UrunModel("054663", 1493, "8690526093741", "ADET", "HAMBURGER", 15.00m));
            // PLU 1970's second entry adds the six-digit barcode "565686" beside the stock-code
            // barcode. Because both codes are strings, the zeros in "000007" are kept, whereas
            // int.Parse would give 7.
            list.Add(new UrunModel("000007", 1970, "000007", "ADET", "COCONUTt", 3.75m));
            list.Add(new UrunModel("000007", 1970, "565686", "ADET", "COCONUTt", 3.75m));
            // A price of 0.10 is written with an explicit trailing zero. Decimal keeps its scale,
            // so 0.10m prints as 0.10 while 0.1m would print as 0.1.
            list.Add(new UrunModel("086905262641", 1972, "8690526093710", "ADET", "FRUIT COCKTAIL", 0.10m));
            // PLU 2197 has an eleven-digit and an eight-digit barcode, and neither equals its
            // fourteen-digit stock code.
            list.Add(new UrunModel("08690526093727", 2197, "27446000000", "ADET", "MARACUJAs", 1.99m));
            list.Add(new UrunModel("08690526093727", 2197, "08695411", "ADET", "MARACUJAs", 1.99m));
            // This stock code differs from PLU 2197's only by one extra leading zero. As strings
            // the two are distinct, but a numeric comparison would treat them as one code
            // belonging to two PLUs.
            list.Add(new UrunModel("008690526093727", 2578, "008690526093727", "ADET", "CHICKEN SPECIAL", 1.23m));
            list.Add(new UrunModel("08690526096124", 5642, "2701219", "KG", "PIZZA DILIM", 50.00m));
            // Barcodes as short as four digits, like "2005" here, sit beside thirteen-digit ones
            // for the same product.
            list.Add(new UrunModel("08690526", 5656, "2005", "ADET", "PATATES BOX", 14.95m));
            list.Add(new UrunModel("08690526", 5656, "8690526096094", "ADET", "PATATES BOX", 14.95m));
            list.Add(new UrunModel("08690526096063", 5658, "8690849820147", "ADET", "COLD DRINK", 17.45m));
            list.Add(new UrunModel("08690526096131", 5659, "08690526096131", "ADET", "HAMBURGER DOUBLE STE", 5.90m));
            // The name contains Ç and İ, so anything that writes names to a byte-oriented format
            // needs an encoding that covers them. Encoding.ASCII would replace each such letter
            // with '?'.
            list.Add(new UrunModel("123665", 5660, "8690849820161", "ADET", "ÇAY KUPA", 4.00m));
            // PLU 5661 lists a four-digit barcode first and a thirteen-digit one second, and both
            // are tied to a nine-digit stock code.
            list.Add(new UrunModel("086920292", 5661, "2007", "ADET", "COFFEE BOX", 6.35m));
            list.Add(new UrunModel("086920292", 5661, "8690849820178", "ADET", "COFFEE BOX", 6.35m));
            // PLU 7566 pairs a thirteen-digit barcode with a twelve-digit one, and neither equals
            // its stock code.
            list.Add(new UrunModel("8699522095711", 7566, "8691058142037", "ADET", "MANGO", 2.25m));
            list.Add(new UrunModel("8699522095711", 7566, "201000005076", "ADET", "MANGO", 2.25m));
            list.Add(new UrunModel("8691130002143", 8892, "8691130002143", "ADET", "TATLI SECIM 2", 6.30m));
            // Here "444" serves as both stock code and barcode under PLU 8895, and the second
            // entry adds a thirteen-digit barcode at the same price.
            list.Add(new UrunModel("444", 8895, "444", "ADET", "TATLI SECIM 3", 0.75m));
            list.Add(new UrunModel("444", 8895, "8690504016700", "ADET", "TATLI SECIM 3", 0.75m));
            list.Add(new UrunModel("445", 8896, "445", "ADET", "FRESH WINE", 0.75m));
            list.Add(new UrunModel("1233344", 8898, "1233344", "ADET", "MEYVE SEPETİM", 1.00m));
            list.Add(new UrunModel("123", 8902, "123", "ADET", "ALBENI MARSMELLOW 8", 3.00m));
            list.Add(new UrunModel("321", 8903, "321", "ADET", "KUNYE PIRINC 900GR P", 4.00m));
            // PLUs 8907 and 8908 carry the same name and price under different stock codes, so
            // UrunAdi cannot serve as a key. PLU 8907 also has two barcodes of its own.
            list.Add(new UrunModel("858541", 8907, "8690526073187", "ADET", "SARAY M.SUYU FRUTAL", 1.39m));
            list.Add(new UrunModel("858541", 8907, "8690705148064", "ADET", "SARAY M.SUYU FRUTAL", 1.39m));
            list.Add(new UrunModel("8690504027508", 8908, "8690705118067", "ADET", "SARAY M.SUYU FRUTAL", 1.39m));
            // PLU 8910 at 0.15 is another pair sharing one stock code. Its first barcode equals
            // the stock code and its second does not.
            list.Add(new UrunModel("8690504035008", 8910, "8690504035008", "ADET", "SARAY PEPIKS KEK 30G", 0.15m));
            list.Add(new UrunModel("8690504035008", 8910, "8690705032493", "ADET", "SARAY PEPIKS KEK 30G", 0.15m));
            // The first barcode here is "8914", the same text as the PLU number. Nothing in the
            // record enforces or relies on that match.
            list.Add(new UrunModel("42138983", 8914, "8914", "ADET", "L.D. SIGARA", 15.00m));
            list.Add(new UrunModel("42138983", 8914, "8690504034506", "ADET", "L.D. SIGARA", 15.00m));
            // PLU 8915's two barcodes are "8915" and the three-digit "574", and neither matches
            // its eleven-digit stock code.
            list.Add(new UrunModel("36487288938", 8915, "8915", "ADET", "MONTE CARLO BLUE", 10.00m));
            list.Add(new UrunModel("36487288938", 8915, "574", "ADET", "MONTE CARLO BLUE", 10.00m));
            // This barcode has sixteen digits, the longest in the list, so a field or column sized
            // for thirteen-digit codes would cut it short.
            list.Add(new UrunModel("8690317044099", 8926, "6221517120744308", "ADET", "OZBEY BULGUR KOFTE.1", 3.25m));
            list.Add(new UrunModel("7889", 8934, "8693864555544", "ADET", "ROYAL KASAR PEY.250G", 2.95m));
            list.Add(new UrunModel("7889", 8934, "8690504025306", "ADET", "ROYAL KASAR PEY.250G", 2.95m));
            // A fifteen-digit stock code that also serves as the barcode.
            list.Add(new UrunModel("456545656656565", 8943, "456545656656565", "ADET", "TAMI PECETE 100LU", 0.49m));
            list.Add(new UrunModel("8690504021407", 8945, "8690504021407", "ADET", "NEHIR PIRINC BALDO 1", 4.49m));
            list.Add(new UrunModel("7895222", 8946, "8690504025405", "ADET", "NEHIR PIRINC PILAV.1", 2.49m));
            list.Add(new UrunModel("7895222", 8946, "8697406351021", "ADET", "NEHIR PIRINC PILAV.1", 2.49m));
            list.Add(new UrunModel("45697", 8949, "8697406351083", "ADET", "NEHIR BULGUR PILAV.1", 2.25m));
            // PLU 8950 pairs a five-digit stock code with a thirteen-digit barcode, so the length
            // of one code says nothing about the other.
            list.Add(new UrunModel("12369", 8950, "8690526093543", "ADET", "NEHIR BULGUR KOFTELK", 2.25m));
            list.Add(new UrunModel("25454541", 8952, "8697406351052", "ADET", "NEHIR BARBUNYA 1KG", 3.99m));
            list.Add(new UrunModel("25454541", 8952, "8690526097077", "ADET", "NEHIR BARBUNYA 1KG", 3.99m));
            list.Add(new UrunModel("8697480060857", 8963, "8697480060857", "ADET", "BESLER 5KG BONCUK", 8.95m));
            // Both codes here are thirteen digits long but differ from each other.
            list.Add(new UrunModel("8697728920141", 8964, "8690524178235", "ADET", "ADONYA YOG.10KG", 18.50m));
            // PLU 8968 lists its differing barcode first and the stock-code barcode second, the
            // reverse of PLU 8910. The first entry of a group is not guaranteed to carry the stock
            // code as its barcode.
            list.Add(new UrunModel("4523", 8968, "8690504555209", "ADET", "SIGNAL DIS.MAC.125ML", 2.15m));
            list.Add(new UrunModel("4523", 8968, "4523", "ADET", "SIGNAL DIS.MAC.125ML", 2.15m));
            list.Add(new UrunModel("8690511129325", 8992, "8690511129325", "ADET", "TEK MATIK 9KG BEYZ C", 13.99m));
            list.Add(new UrunModel("8697427783931", 8993, "8697427783931", "ADET", "TEX BANYO WC TEM 750", 1.49m));
            list.Add(new UrunModel("8696630113177", 8995, "8696630113177", "ADET", "GREEN WORD JASM.300M", 1.75m));
            list.Add(new UrunModel("8690504048312", 9001, "8690504048312", "ADET", "KALBIM CIKEK SAKIZ", 0.10m));
            list.Add(new UrunModel("8690767674259", 9016, "8690767674259", "ADET", "SUTAS YOG 2KG TAVA K", 7.79m));
            list.Add(new UrunModel("8698509288733", 9024, "8698509288733", "ADET", "HALK KREMALI VAN.4L", 1.59m));
            list.Add(new UrunModel("4015400152316", 9033, "4015400152316", "ADET", "ORKID ULT D.FRES UZU", 9.49m));
            // An eight-digit code used as both stock code and barcode. Matching pairs of eight,
            // twelve, thirteen and fifteen digits all occur in the list.
            list.Add(new UrunModel("40307565", 9037, "40307565", "ADET", "WEST SILVER KISA", 3.00m));
            list.Add(new UrunModel("8690637064388", 9043, "8690637064388", "ADET", "KUŞBURNU ÇAYI", 4.00m));
            list.Add(new UrunModel("8690504008552", 9047, "8690504008552", "ADET", "YEŞİL ÇAY", 5.00m));
            list.Add(new UrunModel("8690504015321", 9049, "8690504015321", "ADET", "FİLTRE KAHVE", 6.00m));
            list.Add(new UrunModel("42097464", 9057, "42097464", "ADET", "NIVEA DEO FRESH 40ML", 5.49m));
            list.Add(new UrunModel("4005808832897", 9061, "4005808832897", "ADET", "8X4 BREAK FREE SPREY", 6.00m));
            list.Add(new UrunModel("4005808832767", 9062, "4005808832767", "ADET", "8X4 DEO FEARLESS 150", 5.25m));
            list.Add(new UrunModel("4005808830381", 9070, "4005808830381", "ADET", "8X4 ROLL ON SATIN FE", 4.99m));
            list.Add(new UrunModel("8697457130385", 9071, "8697457130385", "ADET", "IWO TUV.KAG.8Lİ", 1.39m));
            list.Add(new UrunModel("4005808831012", 9074, "4005808831012", "ADET", "8X4 ROLL ON END SUMM", 4.99m));
            list.Add(new UrunModel("4005808830367", 9076, "4005808830367", "ADET", "8X4 SATIN FEELLING S", 5.20m));
            list.Add(new UrunModel("8697502806258", 9080, "8697502806258", "ADET", "YUMY HAVLU 6LI", 3.99m));
            list.Add(new UrunModel("4005808817207", 9083, "4005808817207", "ADET", "NIVEA T.KÖPÜĞÜ SENSI", 5.75m));
            list.Add(new UrunModel("8693357033740", 9092, "8693357033740", "ADET", "P.BAHCE CAY BAR.OPTI", 4.50m));
            list.Add(new UrunModel("8690106013107", 9094, "8690106013107", "ADET", "BIRYAG AYCICEK 10LT", 29.99m));
            // The three-digit "182" is both stock code and barcode, priced at 0.30.
            list.Add(new UrunModel("182", 9096, "182", "ADET", "AYTAC KREM PEYN.20GR", 0.30m));
            list.Add(new UrunModel("8697422822505", 9097, "8697422822505", "ADET", "SMART AYAKKABI DEO.", 4.50m));
            list.Add(new UrunModel("8690504438007", 9104, "8690504438007", "ADET", "ICIM PEY.ORGU 250GR", 5.30m));
            list.Add(new UrunModel("8690057106705", 9114, "8690057106705", "ADET", "NEVA COLOR CIK.KAHVE", 4.75m));
            list.Add(new UrunModel("8690504153405", 9118, "8690504153405", "ADET", "TOTO YUM. MARVEL", 0.70m));
            list.Add(new UrunModel("8690515221315", 9121, "8690515221315", "ADET", "TOFITA CIL.20GR", 0.35m));
            list.Add(new UrunModel("8690797109004", 9122, "8690797109004", "ADET", "WEE SILIKON GOGUS KO", 3.25m));
            list.Add(new UrunModel("8695399021051", 9126, "8695399021051", "ADET", "ELVAN STEP SEFT. 45G", 0.35m));
            list.Add(new UrunModel("8693357116269", 9127, "8693357116269", "ADET", "P.BAHCE LALELI BARD.", 4.50m));
            list.Add(new UrunModel("8697427782675", 9130, "8697427782675", "ADET", "TEX SIVI EL SAB.5LT", 4.99m));
            list.Add(new UrunModel("8690767679384", 9131, "8690767679384", "ADET", "SUTAS YOG.2KG TAVA", 6.99m));
            list.Add(new UrunModel("8691375645853", 9141, "8691375645853", "ADET", "BIZIM COR.DOM.BUGDAY", 1.40m));
            list.Add(new UrunModel("8697480060130", 9145, "8697480060130", "ADET", "BESLER 500GR MIDYE", 0.89m));
            list.Add(new UrunModel("8690504089407", 9147, "8690504089407", "ADET", "ALPELLA GOF.3GEN BEY", 0.49m));
            list.Add(new UrunModel("8690504158011", 9150, "8690504158011", "ADET", "ALPELLA RIO KARAMELL", 0.75m));
            list.Add(new UrunModel("8697444483203", 9151, "8697444483203", "ADET", "HOCAOGLU SUCUK", 1.25m));
            // At 154.49 this is the second-highest price in the list.
            list.Add(new UrunModel("1163211708079", 9154, "1163211708079", "ADET", "COOKER BICAK", 154.49m));
            list.Add(new UrunModel("8693357039841", 9156, "8693357039841", "ADET", "P.BAHCE CAY TAB.6LI", 4.35m));
            list.Add(new UrunModel("8697434120156", 9160, "8697434120156", "ADET", "ELA BABY PUDRA 75ML", 1.00m));
            list.Add(new UrunModel("8697584310018", 9161, "8697584310018", "ADET", "LES MENDIL SADE", 0.15m));
            list.Add(new UrunModel("8695543003209", 9164, "8695543003209", "ADET", "MURATBEY PEY.TAM YAG", 4.99m));
            list.Add(new UrunModel("8690690250612", 9176, "8690690250612", "ADET", "AROMA 750ML NAR", 1.99m));
            list.Add(new UrunModel("8690637062612", 9195, "8690637062612", "ADET", "RINSO 9KG YAG.DANS", 19.90m));
            list.Add(new UrunModel("8690637062186", 9197, "8690637062186", "ADET", "RINSO 9KG DUS BAH.GE", 19.90m));
            list.Add(new UrunModel("8690637062018", 9198, "8690637062018", "ADET", "RINSO 9KG CICEK DIY.", 19.90m));
            list.Add(new UrunModel("8690637064340", 9199, "8690637064340", "ADET", "YUMOS 2LT BAH.TAZL.", 4.99m));
            list.Add(new UrunModel("8690637062056", 9202, "8690637062056", "ADET", "RINSO 2.5KG DUS BAH.", 9.25m));
            list.Add(new UrunModel("6221048401633", 9207, "6221048401633", "ADET", "SIGNAL XPE.AIR MINT", 2.49m));
            list.Add(new UrunModel("6221048401862", 9209, "6221048401862", "ADET", "SIGNAL XPE.CITRUS TW", 2.49m));
            list.Add(new UrunModel("6221048401879", 9212, "6221048401879", "ADET", "SIGNAL XPE.CTRUS TWI", 3.99m));
            // This "KG" entry sits among mostly "ADET" entries. The list is not grouped by unit,
            // so filtering by Birim has to scan every entry.
            list.Add(new UrunModel("08690526093796", 9218, "08690526093796", "KG", "ETI POPKEK KARAMELLI", 37.44m));
            list.Add(new UrunModel("8697429272013", 9223, "8697429272013", "ADET", "ULUDAG  PEKMEZ DUT", 2.95m));
            list.Add(new UrunModel("8690637071294", 9224, "8690637071294", "ADET", "SANA EKMEK USTURECE", 5.30m));
            list.Add(new UrunModel("8697461910560", 9225, "8697461910560", "ADET", "CARPEX HAV.TEM. ANTI", 15.65m));
            list.Add(new UrunModel("8690521051685", 9229, "8690521051685", "ADET", "ELIDOR S.KREMI 300ML", 4.99m));
            list.Add(new UrunModel("8690637055713", 9230, "8690637055713", "ADET", "ELIDOR 7-24 300ML KO", 4.99m));
            list.Add(new UrunModel("8690521051838", 9231, "8690521051838", "ADET", "ELIDOR 7-24 300ML DU", 4.99m));
            list.Add(new UrunModel("8697429231454", 9232, "8697429231454", "ADET", "FIX EGOISTE JOLE 750", 2.75m));
            list.Add(new UrunModel("8697429230204", 9234, "8697429230204", "ADET", "FIX EGOISTE A.SHAVE", 1.75m));
            // Same name and price as PLU 9234 above, but under a different PLU and stock code.
            list.Add(new UrunModel("8690504011408", 9237, "8690504011408", "ADET", "FIX EGOISTE A.SHAVE", 1.75m));
            list.Add(new UrunModel("8690504083511", 9241, "8697429230624", "ADET", "FIX EGOISTE 250ML PL", 1.70m));
            list.Add(new UrunModel("8690504011200", 9244, "8690504011200", "ADET", "FAX SABUN LAVANTA", 1.49m));
            list.Add(new UrunModel("08690639321519", 9249, "08690639321519", "KG", "L.E.B BARDAK POSETI", 3.60m));
            list.Add(new UrunModel("8690705026058", 9254, "8690705026058", "ADET", "SARAY TUZLU KRAKER 2", 1.39m));
            // PLU 9259 has a thirteen-digit and an eight-digit barcode, and neither matches its
            // six-digit stock code.
            list.Add(new UrunModel("126798", 9259, "8690533082103", "ADET", "MALBORO GRI", 18.00m));
            list.Add(new UrunModel("126798", 9259, "86929660", "ADET", "MALBORO GRI", 18.00m));
            // PLUs 9261 and 9262 share one name but cost 2.99 and 5.59. A name lookup that takes
            // the first match would return 2.99 for either.
            list.Add(new UrunModel("8690504013006", 9261, "8690504013006", "ADET", "FISKOBIRLIK FIND.EZM", 2.99m));
            list.Add(new UrunModel("123654987", 9262, "8691641080036", "ADET", "FISKOBIRLIK FIND.EZM", 5.59m));
            // PLU 9263's barcodes are "08690526073736" and "8690526073736". A string match on a
            // scanned value finds exactly one of them, while long.Parse would map both to
            // 8690526073736.
            list.Add(new UrunModel("08690526073736", 9263, "08690526073736", "ADET", "FISKOBIRLIK KAV.FIND", 0.79m));
            list.Add(new UrunModel("08690526073736", 9263, "8690526073736", "ADET", "FISKOBIRLIK KAV.FIND", 0.79m));
            list.Add(new UrunModel("8690504066811", 9264, "8690504066811", "ADET", "KOSLA SIVI NORMAL 2K", 11.69m));
            list.Add(new UrunModel("8690624301847", 9273, "8690624301847", "ADET", "CHEETOS BOIN X", 1.00m));
            list.Add(new UrunModel("5000174824216", 9275, "5000174824216", "ADET", "HS 750ML MENTOL FER", 9.49m));
            // PLU 9277's first barcode differs from its stock code, and the second equals the
            // stock code without its leading zero.
            list.Add(new UrunModel("08690533064147", 9277, "4015400165804", "ADET", "DISCREET PLUS NORM.2", 1.79m));
            list.Add(new UrunModel("08690533064147", 9277, "8690533064147", "ADET", "DISCREET PLUS NORM.2", 1.79m));
            list.Add(new UrunModel("08690533094304", 9279, "8690533094304", "ADET", "ORKID GUNLUK LINER U", 3.45m));
            list.Add(new UrunModel("25456", 9280, "8690526071183", "ADET", "IPANA 50ML BITKI OZL", 2.59m));
            list.Add(new UrunModel("25456", 9280, "25456", "ADET", "IPANA 50ML BITKI OZL", 2.59m));
            // PLU 9281 spans three entries with three different barcodes, all at 1.35.
            list.Add(new UrunModel("000000", 9281, "8692613050200", "ADET", "KUS YEMI MAVILIM 300", 1.35m));
            list.Add(new UrunModel("000000", 9281, "000000", "ADET", "KUS YEMI MAVILIM 300", 1.35m));
            list.Add(new UrunModel("000000", 9281, "8690526093369", "ADET", "KUS YEMI MAVILIM 300", 1.35m));
            list.Add(new UrunModel("086923266", 9283, "8690526071220", "ADET", "GILLETTE FUSION HASS", 6.30m));
            // PLU 9286's first barcode differs from the stock code, and the second equals it,
            // leading zero included.
            list.Add(new UrunModel("08690533064017", 9286, "8801790343108", "ADET", "ALKALINE PIL 4LU", 3.90m));
            list.Add(new UrunModel("08690533064017", 9286, "08690533064017", "ADET", "ALKALINE PIL 4LU", 3.90m));
            // PLU 9290 lists a differing barcode first and the stock-code barcode second.
            list.Add(new UrunModel("5000394077126", 9290, "8690504086505", "ADET", "DURACELL INCE KALEM", 2.95m));
            list.Add(new UrunModel("5000394077126", 9290, "5000394077126", "ADET", "DURACELL INCE KALEM", 2.95m));
            list.Add(new UrunModel("5000394093362", 9291, "8690504010302", "ADET", "DURACEL KALEM PIL 6", 5.50m));
            list.Add(new UrunModel("4056800860173", 9292, "4056800860173", "ADET", "KOLESTON 55-46PANT", 11.99m));
            list.Add(new UrunModel("4056800860081", 9293, "8690504059103", "ADET", "KOLESTON 5-66 SARAP", 11.99m));
            list.Add(new UrunModel("4056800860081", 9293, "4056800860081", "ADET", "KOLESTON 5-66 SARAP", 11.99m));
            list.Add(new UrunModel("4056800860326", 9296, "4056800860326", "ADET", "KOLESTON 66/46 KIZIL", 11.99m));
            list.Add(new UrunModel("4056800860777", 9297, "4056800860777", "ADET", "KOLESTON ROFLE SETI", 11.99m));
            list.Add(new UrunModel("4056800860654", 9300, "4056800860654", "ADET", "KOLESTON 9-0 SARIIP", 11.99m));
            list.Add(new UrunModel("4056800860531", 9301, "4056800860531", "ADET", "KOLESTON 8-0 ACIK KU", 11.99m));
            list.Add(new UrunModel("4056800860562", 9302, "4056800860562", "ADET", "KOLESTON 8-1 ACIK KU", 11.99m));
            list.Add(new UrunModel("4056800860449", 9305, "4056800860449", "ADET", "KOLESTON 7-64 YAKICI", 11.99m));
            list.Add(new UrunModel("4056800860449", 9305, "8690504012108", "ADET", "KOLESTON 7-64 YAKICI", 11.99m));
            list.Add(new UrunModel("4056800860234", 9309, "8690504087007", "ADET", "KOLESTON 6-4 KIZIL B", 11.99m));
            // A ten-digit stock code starting with zero beside a thirteen-digit barcode.
            list.Add(new UrunModel("0869522233", 9310, "4056800860203", "ADET", "KOLESTON 6-35 ELEGAN", 11.99m));
            list.Add(new UrunModel("21563", 9313, "4056800859849", "ADET", "KOLESTON 3-66 PATLIC", 11.99m));
            // Here the nine-digit "086954212" is both stock code and barcode.
            list.Add(new UrunModel("086954212", 9318, "086954212", "ADET", "KOLESTON 7-3 FINDIK", 11.99m));
            list.Add(new UrunModel("4056800860746", 9319, "4056800860746", "ADET", "KOLESTON RENK ACICI", 11.99m));
            // PLU 9320 again lists the differing barcode first and the stock-code barcode second.
            list.Add(new UrunModel("548585", 9320, "8690504061700", "ADET", "TEMIS PECETE 100LU", 0.99m));
            list.Add(new UrunModel("548585", 9320, "548585", "ADET", "TEMIS PECETE 100LU", 0.99m));
            // PLU 9322 spans three entries. Their barcodes are two thirteen-digit codes and the
            // eleven-digit stock code itself, so matching any of the three yields the same 0.59
            // price.
            list.Add(new UrunModel("12858522121", 9322, "8690526084039", "ADET", "KOLESTON SIVI PEROKS", 0.59m));
            list.Add(new UrunModel("12858522121", 9322, "8699568501115", "ADET", "KOLESTON SIVI PEROKS", 0.59m));
            list.Add(new UrunModel("12858522121", 9322, "12858522121", "ADET", "KOLESTON SIVI PEROKS", 0.59m));
            list.Add(new UrunModel("4056800863327", 9324, "4056800863327", "ADET", "KOLESTON 9-3 ALTIN S", 10.95m));
            // This name also appears on PLU 9310 at 11.99, while this entry costs 10.95. PLUs 9318
            // and 9327 repeat the pattern, so a price lookup by name is ambiguous.
            list.Add(new UrunModel("4056800862870", 9325, "4056800862870", "ADET", "KOLESTON 6-35 ELEGAN", 10.95m));
            list.Add(new UrunModel("4056800863082", 9327, "4056800863082", "ADET", "KOLESTON 7-3 FINDIK", 10.95m));
            list.Add(new UrunModel("4056800863051", 9328, "4056800863051", "ADET", "KOLESTON 7-1 KULLU K", 10.95m));
            list.Add(new UrunModel("4056800862900", 9331, "4056800862900", "ADET", "KOLESTON 6-4 KIZIL B", 10.95m));
            list.Add(new UrunModel("4056800862726", 9339, "4056800862726", "ADET", "KOLESTON 5-4 ACIK KE", 10.95m));
            list.Add(new UrunModel("4056800862634", 9341, "4056800862634", "ADET", "KOLESTON 5-0", 10.95m));
            list.Add(new UrunModel("8690504005520", 9342, "8690504005520", "ADET", "COKOKREM 550GR", 3.95m));
            list.Add(new UrunModel("8695876202249", 9353, "8695876202249", "ADET", "PEYMAN 80GR KAJU FIS", 2.69m));
            list.Add(new UrunModel("8695876100309", 9359, "8695876100309", "ADET", "PEYMAN 200GR KAB.ANT", 5.00m));
            list.Add(new UrunModel("8695876070107", 9361, "8695876070107", "ADET", "PEYMAN 40GR IC FINDI", 1.20m));
            list.Add(new UrunModel("8695876100101", 9367, "8695876100101", "ADET", "PEYMAN 40GR KAB.ANT.", 1.10m));
            list.Add(new UrunModel("8695876201686", 9368, "8695876201686", "ADET", "PEYMAN 70GR CEZERYE", 1.00m));
            list.Add(new UrunModel("8690536900152", 9371, "8690536900152", "ADET", "BINGO 10KG SODA ETK.", 22.95m));
            list.Add(new UrunModel("8690797108250", 9373, "8690797108250", "ADET", "WEE BİB.POL.SİL.KULP", 5.30m));
            list.Add(new UrunModel("8690767674938", 9400, "8690767674938", "ADET", "SUTAS YOVITA 100GR C", 0.65m));
            list.Add(new UrunModel("8690635190324", 9405, "8690635190324", "ADET", "TAT TURSU PANCAR 720", 2.75m));
            list.Add(new UrunModel("8691520101104", 9406, "8691520101104", "ADET", "AYTAC SUCUK 280GR AZ", 7.99m));
            list.Add(new UrunModel("8690504642329", 9422, "8690504642329", "ADET", "MAVI YESIL REC.275GR", 2.99m));
            list.Add(new UrunModel("8697448280235", 9425, "8697448280235", "ADET", "TOFITA PLASTIK CATAL", 0.39m));
            list.Add(new UrunModel("8694962200466", 9429, "8694962200466", "ADET", "AYNES SUT 200ML", 0.59m));
            list.Add(new UrunModel("8690057107108", 9431, "8690057107108", "ADET", "NEVA COLOR 7-1 KULLU", 4.75m));
            list.Add(new UrunModel("8699745000547", 9436, "8699745000547", "ADET", "MILUPA YULAFLI ELM.P", 1.99m));
            list.Add(new UrunModel("8699745002886", 9437, "8699745002886", "ADET", "MILUPA SUTLU PEY.PEK", 9.95m));
            list.Add(new UrunModel("8696563000070", 9438, "8696563000070", "ADET", "GUVEN PINAR SU 5LT", 1.25m));
            list.Add(new UrunModel("8690057108303", 9446, "8690057108303", "ADET", "NEVA COLOR 8-3 ALTIN", 4.75m));
            list.Add(new UrunModel("8690637025389", 9451, "8690637025389", "ADET", "C.DOR CLSSIC BITTER", 6.45m));
            list.Add(new UrunModel("8690802028979", 9458, "8690802028979", "ADET", "LEVENT YAG COZ 500ML", 2.39m));
            list.Add(new UrunModel("8694046567232", 9468, "8694046567232", "ADET", "YESIL CIM.PUDRA SEK.", 0.75m));
            list.Add(new UrunModel("8690504437772", 9470, "8690504437772", "ADET", "ICIM SMART 45GR BEBE", 0.30m));
            list.Add(new UrunModel("8693807131163", 9473, "8693807131163", "ADET", "SINBO KETTLE", 19.95m));
            list.Add(new UrunModel("8691722061336", 9475, "8691722061336", "ADET", "SERDAR SALAM 1KG MAC", 9.49m));
            list.Add(new UrunModel("8697457132785", 9481, "8697457132785", "ADET", "IWOSS NAFTALIN 100GR", 1.59m));
            list.Add(new UrunModel("8697457131047", 9482, "8697457131047", "ADET", "IWO AYAKKABI BOYASI", 1.35m));
            list.Add(new UrunModel("8693838010031", 9483, "8693838010031", "ADET", "DURAN TURSU 1500CC", 2.50m));
            list.Add(new UrunModel("8691130020048", 9484, "8691130020048", "ADET", "YORSAN AYRAN 200ML", 0.45m));
            list.Add(new UrunModel("8690504042006", 9485, "8690504042006", "ADET", "YUPO AYICIKLI 50GR", 0.50m));
            list.Add(new UrunModel("86931885", 9493, "86931885", "ADET", "ESSE CLASSIC", 3.50m));
            list.Add(new UrunModel("86931908", 9496, "86931908", "ADET", "THIS", 3.00m));
            list.Add(new UrunModel("8690637064562", 9497, "8690637064562", "ADET", "YUMOS 6KG CICEK BAH.", 10.95m));
            list.Add(new UrunModel("8691212915101", 9500, "8691212915101", "ADET", "MUDURNU REC.380GR VI", 2.15m));
            list.Add(new UrunModel("8692204006036", 9507, "8692204006036", "ADET", "ATAK CAY IHLAMUR BAR", 1.89m));
            list.Add(new UrunModel("8692204006074", 9512, "8692204006074", "ADET", "ATAK YESIL CAY BARDA", 1.79m));
            list.Add(new UrunModel("8694241010113", 9520, "8694241010113", "ADET", "HELVACIZADE FIST. 90", 7.49m));
            list.Add(new UrunModel("8697405410040", 9524, "8697405410040", "ADET", "DORE UN 10KG", 9.95m));
            list.Add(new UrunModel("8697459230038", 9528, "8697459230038", "ADET", "KUNYE FAS.DERMS.900G", 2.75m));
            list.Add(new UrunModel("8697405410019", 9529, "8697405410019", "ADET", "DORE UN 1KG", 0.99m));
            list.Add(new UrunModel("5011321351486", 9533, "5011321351486", "ADET", "BLENDAX 750ML SIK YA", 6.99m));
            list.Add(new UrunModel("8693029200265", 9534, "8693029200265", "ADET", "ELVAN CIK. PRINCH", 0.25m));
            list.Add(new UrunModel("8690536900138", 9537, "8690536900138", "ADET", "BINGO 9KG SOFT SENSI", 21.50m));
            list.Add(new UrunModel("8691238469572", 9538, "8691238469572", "ADET", "RENK KLORUYUCU TABLE", 1.10m));
            list.Add(new UrunModel("8690605032753", 9541, "8690605032753", "ADET", "DALIN BEBE YAGI 200M", 7.49m));
            list.Add(new UrunModel("8694985328000", 9543, "8694985328000", "ADET", "BEYBAGI REC.2500KG V", 6.29m));
            list.Add(new UrunModel("8691376011305", 9547, "8691376011305", "ADET", "SILVER ODA SPREYI 30", 1.95m));
            list.Add(new UrunModel("8698367001246", 9551, "8698367001246", "ADET", "SEVIMLER ISLAK MEN.7", 1.99m));
            list.Add(new UrunModel("8697480060260", 9552, "8697480060260", "ADET", "BESLER 500GR FIRIN S", 0.89m));
            list.Add(new UrunModel("8691130025647", 9553, "8691130025647", "ADET", "YORSAN 1LT AYVA", 1.59m));
            list.Add(new UrunModel("8691130025067", 9555, "8691130025067", "ADET", "YORSAN 1LT PORT.", 1.59m));
            list.Add(new UrunModel("8698367001611", 9559, "8698367001611", "ADET", "SUFFY LUX PASPAS MOP", 1.50m));
            list.Add(new UrunModel("8690637055201", 9567, "8690637055201", "ADET", "LIPTON BARD.YESIL NA", 3.95m));
            list.Add(new UrunModel("8690637055003", 9569, "8690637055003", "ADET", "LIPTON BARD.YESIL SA", 3.95m));
            list.Add(new UrunModel("8690637070198", 9574, "8690637070198", "ADET", "KNORR KOFTE HARCI EK", 1.50m));
            list.Add(new UrunModel("8697439120014", 9580, "8697439120014", "ADET", "SODAŞ MADEN SUYU", 0.30m));
            // This name has no spaces between its parts and contains several Turkish letters, so
            // splitting names on spaces would yield a single token.
            list.Add(new UrunModel("8697436110889", 9592, "8697436110889", "ADET", "ŞOKONUGİSÜTKAK.2 RE", 2.65m));
            list.Add(new UrunModel("5011321351653", 9594, "5011321351653", "ADET", "BLENDAX 750ML JOJOBA", 6.99m));
            list.Add(new UrunModel("8690637019081", 9598, "8690637019081", "ADET", "LIPTON BARD FORM PLU", 3.95m));
            list.Add(new UrunModel("8690504271017", 9609, "8690504271017", "ADET", "K-FLAKES KIRMIZI MEY", 3.75m));
            list.Add(new UrunModel("8690504798507", 9612, "8690504798507", "ADET", "MAXELL ALKALINE INCE", 2.99m));
            list.Add(new UrunModel("4902580164720", 9613, "4902580164720", "ADET", "MAXELL ALKALINE AAA", 4.99m));
            list.Add(new UrunModel("8690504798606", 9614, "8690504798606", "ADET", "MAXELL ALKALINE AA 4", 3.99m));
            list.Add(new UrunModel("8697745890335", 9624, "8697745890335", "ADET", "SOLEVITA KETCAP 800G", 1.75m));
            list.Add(new UrunModel("8690710003594", 9626, "8690710003594", "ADET", "KOSKA REC.380GR KUSB", 2.89m));
            list.Add(new UrunModel("8690650090173", 9627, "8690650090173", "ADET", "EGE SEKERPARE 250GR", 1.95m));
            list.Add(new UrunModel("7622300141660", 9631, "7622300141660", "ADET", "MILKA GOFRET FIND.33", 0.49m));
            list.Add(new UrunModel("5449000000996", 9638, "5449000000996", "ADET", "HALK GOFRET KUP CIL.", 1.99m));
            list.Add(new UrunModel("8698509290613", 9641, "8698509290613", "ADET", "HALK GOF.KUP VAN.80G", 0.99m));
            list.Add(new UrunModel("8690572400562", 9647, "8690572400562", "ADET", "VERNEL 4LT BAHAR", 7.50m));
            list.Add(new UrunModel("8690572411926", 9649, "8690572411926", "ADET", "VERNEL 4LT SENSUAL", 7.50m));
            list.Add(new UrunModel("9000100359801", 9652, "9000100359801", "ADET", "BREF MUTFAK SPREY 50", 3.95m));
            list.Add(new UrunModel("86929387", 9653, "86929387", "ADET", "IPEK KREM 100ML TUM", 2.95m));
            // PLUs 9655 and 9656 both cost 0.25. Equal prices across PLUs are common and imply no
            // link between the entries.
            list.Add(new UrunModel("8697411420019", 9655, "8697411420019", "ADET", "BUZDAGI SU 0.5LT", 0.25m));
            list.Add(new UrunModel("8697411420071", 9656, "8697411420071", "ADET", "BUZDAGI SU 250CC BAR", 0.25m));
            list.Add(new UrunModel("8690572412695", 9662, "8690572412695", "ADET", "PERSIL 2.5KG COLOR", 7.99m));
            list.Add(new UrunModel("7702018949977", 9672, "7702018949977", "ADET", "GILLETTE BLUE 6LI", 7.69m));
            list.Add(new UrunModel("5413149620728", 9673, "5413149620728", "ADET", "ARIEL LEKE CIKARICI", 8.85m));
            list.Add(new UrunModel("8690530234468", 9674, "8690530234468", "ADET", "SELPAK 24LU", 19.49m));
            list.Add(new UrunModel("8690530215085", 9675, "8690530215085", "ADET", "SOLO ULTRA HAVLU 12", 8.89m));
            list.Add(new UrunModel("8690114012000", 9682, "8690114012000", "ADET", "PANKRISTAL SEKER 2KG", 4.79m));
            list.Add(new UrunModel("8697475820046", 9690, "8697475820046", "ADET", "YESIL ATES MAN.KOM.", 4.50m));
            list.Add(new UrunModel("8697853640105", 9691, "8697853640105", "ADET", "MUMLIHGT 4LU GANDLE", 3.75m));
            list.Add(new UrunModel("6221048400865", 9692, "6221048400865", "ADET", "SIGNAL DIS MAC.50ML", 0.99m));
            list.Add(new UrunModel("8690572410837", 9694, "8690572410837", "ADET", "PRIL TABLET 30LU", 17.89m));
            list.Add(new UrunModel("8690572411407", 9695, "8690572411407", "ADET", "PRIL TABLET 45LI", 17.89m));
            list.Add(new UrunModel("8690574841585", 9697, "8690574841585", "ADET", "PEPSI MAX 1.5LT LIGH", 1.34m));
            list.Add(new UrunModel("8690506429348", 9700, "8690506429348", "ADET", "DURU SAB.800GR RAHT.", 2.79m));
            list.Add(new UrunModel("8691495410119", 9713, "8691495410119", "ADET", "OYA SABUN 100GR ELMA", 1.25m));
            list.Add(new UrunModel("8003520019998", 9720, "8003520019998", "ADET", "PALMOLIVE DUS JELI 2", 4.50m));
            list.Add(new UrunModel("8690624900439", 9722, "8690624900439", "ADET", "ROCCO SAKIZ NANE", 0.99m));
            list.Add(new UrunModel("8690624900446", 9723, "8690624900446", "ADET", "ROCCO SAKIZ AHUDUDU-", 0.99m));
            list.Add(new UrunModel("8690575890964", 9726, "8690575890964", "ADET", "TAMEK 250ML CAM KARI", 0.99m));
            list.Add(new UrunModel("8698313583734", 9731, "8698313583734", "ADET", "GOLF SUPER FANTASIA", 2.00m));
            list.Add(new UrunModel("8693495020145", 9745, "8693495020145", "ADET", "COLG.DIS.FIRC.ORTA", 0.99m));
            list.Add(new UrunModel("8697445511332", 9750, "8697445511332", "ADET", "AYMAR SIZMA Z.YAGI 5", 39.00m));
            list.Add(new UrunModel("8691520811010", 9755, "8691520811010", "ADET", "AYTAC KASAR 750GR", 11.49m));
            // A "KG" entry whose four-digit stock code equals its barcode. Fiyat holds a single
            // decimal for "KG" and "ADET" entries alike, and nothing here multiplies it by a
            // quantity, so that is left to the caller.
            list.Add(new UrunModel("4865", 9756, "4865", "KG", "BISKREM 170GR", 23.76m));
            list.Add(new UrunModel("8690574991259", 9759, "8690574991259", "ADET", "FRUKO GAZOZ 450ML", 0.75m));
            list.Add(new UrunModel("86919357", 9761, "86919357", "ADET", "GULNET KOKU GİDERİCİ", 0.95m));
            list.Add(new UrunModel("86907187", 9765, "86907187", "ADET", "SUZEN 92 AGIZLIK 30", 0.99m));
            list.Add(new UrunModel("8690797108281", 9766, "8690797108281", "ADET", "WEE BIB.EMZ.GENİŞ AG", 2.75m));
            list.Add(new UrunModel("8690797108649", 9767, "8690797108649", "ADET", "WEE BARDAK AKITMAYAN", 6.95m));
            list.Add(new UrunModel("8690555511049", 9769, "8690555511049", "ADET", "BANAT DIS.FIRC.ANTIP", 0.89m));
            list.Add(new UrunModel("8693357049970", 9774, "8693357049970", "ADET", "P.BAHCE SEKERLIK", 3.49m));
            list.Add(new UrunModel("8693357003910", 9775, "8693357003910", "ADET", "BORCAM TEPSI 59014", 10.25m));
            list.Add(new UrunModel("8690637024740", 9776, "8690637024740", "ADET", "C.DOR SELC.CIK.KARNV", 7.45m));
            list.Add(new UrunModel("8693357124455", 9777, "8693357124455", "ADET", "RENKLI DONDURMALIK 2", 2.99m));
            list.Add(new UrunModel("8693357090712", 9784, "8693357090712", "ADET", "P.B.BISTRO KULLUK 2", 2.25m));
            list.Add(new UrunModel("8693357033726", 9785, "8693357033726", "ADET", "P.B.CAY BARD.12LI O", 5.49m));
            list.Add(new UrunModel("9799755743218", 9789, "9799755743218", "ADET", "AYDEDE BILDIRCIN YUM", 1.99m));
            list.Add(new UrunModel("8697457131634", 9790, "8697457131634", "ADET", "IWO BUZ TORBASI", 1.20m));
            list.Add(new UrunModel("8693395001855", 9798, "8693395001855", "ADET", "IWO KLASIK SOYACAK", 2.15m));
            list.Add(new UrunModel("8693395001695", 9800, "8693395001695", "ADET", "IWO KEK KAPSÜLÜ", 1.99m));
            list.Add(new UrunModel("8693395001343", 9801, "8693395001343", "ADET", "IWO KREMA POMPASI", 2.75m));
            list.Add(new UrunModel("8697457131382", 9803, "8697457131382", "ADET", "IWO SEFFAF ÖLÇEK 4L", 2.85m));
            list.Add(new UrunModel("8692613030301", 9804, "8692613030301", "ADET", "KUS YEMI TELEVOLE 30", 1.35m));
            list.Add(new UrunModel("8692613020104", 9805, "8692613020104", "ADET", "KUS YEMI CAPKIN 300G", 1.35m));
            list.Add(new UrunModel("8693807125957", 9806, "8693807125957", "ADET", "TERMOS 2.5LT", 14.90m));
            list.Add(new UrunModel("8690629401108", 9808, "8690629401108", "ADET", "DR.OETKER DONDURMA K", 1.49m));
            list.Add(new UrunModel("8690629401009", 9812, "8690629401009", "ADET", "DR.OETKER DONDURMA V", 1.49m));
            list.Add(new UrunModel("8690629400057", 9815, "8690629400057", "ADET", "DR.OETKER KURABIYE T", 2.05m));
            list.Add(new UrunModel("8690644006005", 9819, "8690644006005", "ADET", "PASTEL PARF.50ML", 18.49m));
            // PLUs 9820 and 9824 share this name but cost 30.95 and 18.45.
            list.Add(new UrunModel("4005808856695", 9820, "4005808856695", "ADET", "NIVEA SUN SPREY 200M", 30.95m));
            list.Add(new UrunModel("4005808856404", 9824, "4005808856404", "ADET", "NIVEA SUN SPREY 200M", 18.45m));
            list.Add(new UrunModel("5000174482966", 9826, "5000174482966", "ADET", "IPANA 50ML HASSAS DI", 2.59m));
            list.Add(new UrunModel("8014260243531", 9828, "8014260243531", "ADET", "MACH3 BICAK 4LU", 14.99m));
            list.Add(new UrunModel("0142602751482", 9830, "0142602751482", "ADET", "MACH3 TURBO BICAK 2", 10.39m));
            list.Add(new UrunModel("8690578170032", 9832, "8690578170032", "ADET", "PERMATIK 5LI POSET", 2.50m));
            list.Add(new UrunModel("8014260296865", 9833, "8014260296865", "ADET", "PERMATIK 10LU POSET", 4.85m));
            list.Add(new UrunModel("8693495020442", 9838, "8693495020442", "ADET", "COLG.DIS FIR.COCUK", 1.19m));
            // The highest price in the list, 180.00. The lowest is 0.08. The m suffix
            // keeps every price an exact decimal.
            list.Add(new UrunModel("5413149600003", 9841, "5413149600003", "ADET", "ACE 2.2 KG KIR ESINTI", 180.00m));
            list.Add(new UrunModel("8695876020300", 9844, "8695876020300", "ADET", "PEYMAN 190GR AYCEKIR", 1.65m));
            list.Add(new UrunModel("80738633", 9850, "80738633", "ADET", "VIVIDENT AGUA GUM NA", 1.25m));
            list.Add(new UrunModel("80085492", 9852, "80085492", "ADET", "BIG BABOL STCIK", 0.49m));
            list.Add(new UrunModel("8693890980501", 9854, "8693890980501", "ADET", "JAPON YAPISTIRICISI", 0.40m));
            list.Add(new UrunModel("8697402691015", 9855, "8697402691015", "ADET", "UHU U-2", 0.25m));
            list.Add(new UrunModel("8690642000203", 9857, "8690642000203", "ADET", "NESTLE SUT 1LT COCUK", 3.89m));
            list.Add(new UrunModel("8690632031651", 9859, "8690632031651", "ADET", "NESQUIK PLUS 400GR", 4.49m));
            list.Add(new UrunModel("8690102111395", 9861, "8690102111395", "ADET", "TAMA MARGARIN 250GR", 0.65m));
            list.Add(new UrunModel("8691262707138", 9863, "8691262707138", "ADET", "TITIZ KULAK PAMUGU 2", 1.10m));
            list.Add(new UrunModel("8693807135963", 9865, "8693807135963", "ADET", "MINTON RADYO SAATLİ", 15.49m));
            list.Add(new UrunModel("8690521051777", 9872, "8690521051777", "ADET", "ELIDOR S.KREMI 300ML", 4.99m));
            list.Add(new UrunModel("8697427784006", 9877, "8697427784006", "ADET", "TEX YUZ.TEM.750GR PE", 1.49m));
            // PLU 9880 spans three entries, and none of its barcodes equals its stock code. A
            // search for the stock code among barcodes finds nothing for it.
            list.Add(new UrunModel("5000174646207", 9880, "8698509282236", "ADET", "TEX ASPIRIX TEM.750G", 2.15m));
            list.Add(new UrunModel("5000174646207", 9880, "8690605094959", "ADET", "TEX ASPIRIX TEM.750G", 2.15m));
            list.Add(new UrunModel("5000174646207", 9880, "8698509282328", "ADET", "TEX ASPIRIX TEM.750G", 2.15m));
            list.Add(new UrunModel("8690661253642", 9890, "8690661253642", "ADET", "GESAS REC.380GR AHUD", 2.49m));
            // This name and price recur on PLU 10094 under a barcode that differs from this one
            // only in the last digit. The record treats the two as separate products.
            list.Add(new UrunModel("8690661253737", 9898, "8690661253737", "ADET", "GESAS REC.770GR CIL.", 4.25m));
            list.Add(new UrunModel("8696646207440", 9902, "8696646207440", "ADET", "MELDA 5KG BURGU", 8.75m));
            list.Add(new UrunModel("8690624302011", 9904, "8690624302011", "ADET", "CHETOS FUTBOL", 1.00m));
            list.Add(new UrunModel("8690637060830", 9905, "8690637060830", "ADET", "MAX PROBİYOTİK DOND.", 0.99m));
            list.Add(new UrunModel("8691825130106", 9906, "8691825130106", "ADET", "VATAN MERCIMEK 1KG", 3.95m));
            list.Add(new UrunModel("90004629", 9907, "90004629", "ADET", "PRIL BUL.DETR.4KG MA", 7.99m));
            list.Add(new UrunModel("90004636", 9908, "90004636", "ADET", "PRIL BUL.DETR.4KG AL", 7.99m));
            list.Add(new UrunModel("8690530001329", 9910, "8690530001329", "ADET", "SOLO SELPAK", 0.25m));
            list.Add(new UrunModel("8690637065859", 9932, "8690637065859", "ADET", "ELIDOR 750ML INCE", 5.95m));
            list.Add(new UrunModel("8690637065224", 9934, "8690637065224", "ADET", "ELIDOR 750ML GUC.PAR", 5.95m));
            list.Add(new UrunModel("8690637065491", 9935, "8690637065491", "ADET", "ELIDOR 750ML KEPEK", 5.95m));
            list.Add(new UrunModel("8697427782095", 9937, "8697427782095", "ADET", "TEX YAĞ ÇÖZÜCÜ 750ML", 1.75m));
            list.Add(new UrunModel("8692531001391", 9939, "8692531001391", "ADET", "GONDOL CAY SUZGECI S", 0.69m));
            list.Add(new UrunModel("8693357085770", 9941, "8693357085770", "ADET", "P.BAHCE CAY BARD.6L", 4.25m));
            list.Add(new UrunModel("8690504553700", 9959, "8690504553700", "ADET", "HERO BABY PIRINCLI 1", 2.15m));
            // PLU 9960's eight-digit stock code matches neither of its two thirteen-digit
            // barcodes.
            list.Add(new UrunModel("40329321", 9960, "8697450750139", "ADET", "HERO BABY ARMUT-ELMA", 2.15m));
            list.Add(new UrunModel("40329321", 9960, "8697450750047", "ADET", "HERO BABY ARMUT-ELMA", 2.15m));
            list.Add(new UrunModel("8690504551621", 9961, "8690504551621", "ADET", "HERO BABY BALLI TAHI", 2.15m));
            list.Add(new UrunModel("8690504559405", 9963, "8690504559405", "ADET", "HERO BABY ORG.SUTLU", 5.29m));
            // PLUs 9964 and 9965 share name and price under different stock codes and barcodes.
            list.Add(new UrunModel("8690504551805", 9964, "8690504551805", "ADET", "HERO BABY KAHV.SAATI", 3.50m));
            list.Add(new UrunModel("8690504554684", 9965, "8690504554684", "ADET", "HERO BABY KAHV.SAATI", 3.50m));
            list.Add(new UrunModel("8697419771335", 9968, "8697419771335", "ADET", "PAM SIVI SAB.ALOE VE", 1.59m));
            list.Add(new UrunModel("8697419770406", 9973, "8697419770406", "ADET", "PAM SAB.GUL 575GR", 1.49m));
            list.Add(new UrunModel("8690088000232", 9979, "8690088000232", "ADET", "AKSU PEKMEZ DUT 800G", 6.49m));
            list.Add(new UrunModel("8690088000355", 9981, "8690088000355", "ADET", "AKSU PEKMEZ UZUM 450", 4.49m));
            list.Add(new UrunModel("8690088000065", 9982, "8690088000065", "ADET", "AKSU BAL 450GR CICEK", 10.69m));
            list.Add(new UrunModel("8690088000041", 9984, "8690088000041", "ADET", "AKSU POLEN 100GR", 8.25m));
            list.Add(new UrunModel("8690088000010", 9986, "8690088000010", "ADET", "AKSU BAL ARI SUTU 23", 8.35m));
            list.Add(new UrunModel("8690088002007", 9987, "8690088002007", "ADET", "AKSU BAL PETEK 400GR", 8.35m));
            list.Add(new UrunModel("8690088004476", 9990, "8690088004476", "ADET", "AKSU NAR EKŞİSİ 325G", 5.39m));
            list.Add(new UrunModel("3412241260308", 9993, "3412241260308", "ADET", "ADIDAS DEO 150ML VIC", 5.75m));
            list.Add(new UrunModel("4005808830619", 9995, "4005808830619", "ADET", "8X4 ROLL ON FRESH EN", 4.99m));
            list.Add(new UrunModel("4005808830695", 9998, "4005808830695", "ADET", "8X4 ROLL ON EXPECTAT", 4.99m));
            list.Add(new UrunModel("8696471008236", 10002, "8696471008236", "ADET", "DOVE BADY SLIK 150ML", 5.90m));
            list.Add(new UrunModel("8690530151338", 10006, "8690530151338", "ADET", "SELPAK MENDIL 10LU", 2.75m));
            list.Add(new UrunModel("8690700170053", 10007, "8690700170053", "ADET", "HARMAN 5LT BITKISEL", 13.99m));
            list.Add(new UrunModel("4005808253708", 10015, "4005808253708", "ADET", "NIVEA SABUN GUL 90GR", 0.89m));
            list.Add(new UrunModel("8690734354986", 10020, "8690734354986", "ADET", "SCOTCH BRITE ELDIVEN", 2.25m));
            list.Add(new UrunModel("8693239205371", 10021, "8693239205371", "ADET", "DETAN SİNEKKIRAN 340", 3.95m));
            list.Add(new UrunModel("8699502001527", 10022, "8699502001527", "ADET", "DETAN MAXI 350ML", 5.95m));
            list.Add(new UrunModel("8693239205395", 10026, "8693239205395", "ADET", "DETAN BÖCEK KIRAN 32", 5.25m));
            list.Add(new UrunModel("8690504019893", 10028, "8690504019893", "ADET", "RULO KAT 30GR CIL.", 0.40m));
            list.Add(new UrunModel("8690504112501", 10031, "8690504112501", "ADET", "CANPARE KAHVE 100GR", 0.65m));
            list.Add(new UrunModel("8690572409688", 10045, "8690572409688", "ADET", "DIXI 6KG YABAN GULU", 7.50m));
            list.Add(new UrunModel("8691130050007", 10046, "8691130050007", "ADET", "YORSAN YOG.9KG", 19.50m));
            list.Add(new UrunModel("0000", 10050, "0000", "ADET", "TAMEK 1LT CAM  KARIS", 2.99m));
            // A twelve-digit code used as both stock code and barcode.
            list.Add(new UrunModel("880163002932", 10052, "880163002932", "ADET", "LOLY PED 10LU NORMA", 1.75m));
            list.Add(new UrunModel("8690536837847", 10053, "8690536837847", "ADET", "LOLY PED 7LI GECE", 1.75m));
            list.Add(new UrunModel("8693744091162", 10055, "8693744091162", "ADET", "FRESHN SOFT YATAK KO", 8.45m));
            list.Add(new UrunModel("8693744090226", 10056, "8693744090226", "ADET", "FRESHN SOFT HASTA BE", 9.50m));
            list.Add(new UrunModel("8699745003586", 10058, "8699745003586", "ADET", "BEBELAC MEY.SAL.125G", 1.25m));
            list.Add(new UrunModel("5413149597853", 10073, "5413149597853", "ADET", "ARIEL 11KG", 34.95m));
            list.Add(new UrunModel("8690719100577", 10075, "8690719100577", "ADET", "DOGUS ROYAL DEMLIK 4", 2.99m));
            list.Add(new UrunModel("8692813003495", 10084, "8692813003495", "ADET", "KIZILAY SODA 200ML E", 0.49m));
            // Same name and price as PLU 9898, with a barcode that differs from that entry's only
            // in the final digit.
            list.Add(new UrunModel("8690661253734", 10094, "8690661253734", "ADET", "GESAS REC.770GR CIL.", 4.25m));
            list.Add(new UrunModel("8698313587367", 10099, "8698313587367", "ADET", "GOLF ROYAL CIK.1.35L", 6.95m));
            list.Add(new UrunModel("8698313587183", 10101, "8698313587183", "ADET", "GOLF ROYAL SPECIAL K", 7.45m));
            list.Add(new UrunModel("8691262706384", 10109, "8691262706384", "ADET", "TITIZ PECETE 100LÜ", 1.25m));
            list.Add(new UrunModel("8690767673504", 10113, "8690767673504", "ADET", "SUTAS BUYUMIX ORM.ME", 0.30m));
            list.Add(new UrunModel("8690767673771", 10114, "8690767673771", "ADET", "SUTAS BUYUMIX SEFT.K", 0.30m));
            list.Add(new UrunModel("8694748671787", 10115, "8694748671787", "ADET", "KEMAL KÜKRER 1LT NAR", 3.49m));
            list.Add(new UrunModel("8694748671534", 10116, "8694748671534", "ADET", "KEMAL KÜKRER 1LT POR", 3.49m));
            list.Add(new UrunModel("8694748691891", 10119, "8694748691891", "ADET", "KEMAL KÜKRER 1LT KOK", 3.49m));
            list.Add(new UrunModel("8694748691877", 10120, "8694748691877", "ADET", "KEMAL KÜKRER 1LT ANA", 3.49m));
            list.Add(new UrunModel("8694748671503", 10121, "8694748671503", "ADET", "KEMAL KÜKRER 1T ŞEFT", 3.49m));
            list.Add(new UrunModel("8691262706070", 10125, "8691262706070", "ADET", "TITIZ BULAŞIK ALTLIG", 1.85m));
            list.Add(new UrunModel("8697480060277", 10126, "8697480060277", "ADET", "BESLER IRMIK 500GR", 1.10m));
            list.Add(new UrunModel("8691313222016", 10131, "8691313222016", "ADET", "ORKIDE KANOLA 1LT", 3.95m));
            list.Add(new UrunModel("8691313222078", 10132, "8691313222078", "ADET", "ORKIDE KANOLA 10LT", 29.99m));
            list.Add(new UrunModel("8690637049361", 10133, "8690637049361", "ADET", "DOVE 750ML BOYALI", 6.95m));
            list.Add(new UrunModel("8691825129100", 10136, "8691825129100", "ADET", "VATAN PİRİNÇ KIRIK 1", 1.79m));
            list.Add(new UrunModel("8691825124105", 10137, "8691825124105", "ADET", "VATAN PİRİNÇ OSMANCI", 3.79m));
            list.Add(new UrunModel("8691825140105", 10139, "8691825140105", "ADET", "VATAN BULGUR PILV.1K", 2.59m));
            list.Add(new UrunModel("8691865110465", 10141, "8691865110465", "ADET", "INCI SARIMSAK TOZU 3", 1.69m));
            list.Add(new UrunModel("8693357052802", 10142, "8693357052802", "ADET", "SNOW SAKLAMA KABI 2", 3.59m));
            list.Add(new UrunModel("3283840016418", 10144, "3283840016418", "ADET", "P.BAHCE KAHVALTI BAR", 4.15m));
            list.Add(new UrunModel("8693357057852", 10145, "8693357057852", "ADET", "LIMONATA BARDAGI 12", 7.80m));
            list.Add(new UrunModel("8693357085909", 10153, "8693357085909", "ADET", "SYLVANA BARDAK", 7.45m));
            list.Add(new UrunModel("86920360", 10158, "86920360", "ADET", "YURT GARNİTÜR 370GR", 1.75m));
            // PLU 10165 spans three entries. Its ten-digit stock code doubles as the middle
            // barcode, while the other two barcodes are thirteen digits.
            list.Add(new UrunModel("0861232555", 10165, "8690719100409", "ADET", "DOGUS DEMLIK 48LI", 2.99m));
            list.Add(new UrunModel("0861232555", 10165, "0861232555", "ADET", "DOGUS DEMLIK 48LI", 2.99m));
            list.Add(new UrunModel("0861232555", 10165, "8690632031637", "ADET", "DOGUS DEMLIK 48LI", 2.99m));
            list.Add(new UrunModel("8690719100997", 10166, "8690719100997", "ADET", "DOGUS ROYAL BARDAK 1", 7.75m));
            list.Add(new UrunModel("8690719100331", 10170, "8690719100331", "ADET", "DOGUS BARDAK 100LU", 8.95m));
            list.Add(new UrunModel("8690504082767", 10180, "8690504082767", "ADET", "BISKREM 170GR FIND.", 0.89m));
            list.Add(new UrunModel("8699745005146", 10183, "8699745005146", "ADET", "MILUPA ORG.200ML ELM", 1.95m));
            list.Add(new UrunModel("8691591000849", 10184, "8691591000849", "ADET", "ERZURUM SEKER 5KG", 14.99m));
            list.Add(new UrunModel("8691262700016", 10185, "8691262700016", "ADET", "TITIZ KURULAMA BEZİ", 3.29m));
            list.Add(new UrunModel("8690710137435", 10187, "8690710137435", "ADET", "KOSKA LOKUM 300GR AL", 4.99m));
            list.Add(new UrunModel("8690710135363", 10188, "8690710135363", "ADET", "KOSKA REC.2100GR İNC", 13.69m));
            list.Add(new UrunModel("8690710135394", 10190, "8690710135394", "ADET", "KOSKA REC.2100GR KUS", 13.69m));
            list.Add(new UrunModel("8690710135349", 10191, "8690710135349", "ADET", "KOSKA REC.2100GR POR", 11.95m));
            list.Add(new UrunModel("8690504066606", 10193, "8690504066606", "ADET", "KEKSTRA 35GR KARAMEL", 0.29m));
            list.Add(new UrunModel("8691720010169", 10198, "8691720010169", "ADET", "ANI PETİT BEURRE 280", 0.99m));
            list.Add(new UrunModel("8697424850049", 10199, "8697424850049", "ADET", "ASLANBABA EKO MAXİ 1", 1.75m));
            list.Add(new UrunModel("8690521017650", 10203, "8690521017650", "ADET", "OMO 1.5KG ELDE YIKAM", 7.25m));
            list.Add(new UrunModel("8690637066689", 10205, "8690637066689", "ADET", "YUMOS 960GR EXT.BADE", 5.50m));
            list.Add(new UrunModel("8690637063473", 10212, "8690637063473", "ADET", "ELIDOR 7-24 ONARICI", 5.39m));
            list.Add(new UrunModel("8690637063596", 10214, "8690637063596", "ADET", "ELIDOR 7-24 KIZIL 12", 5.39m));
            list.Add(new UrunModel("8690637059476", 10215, "8690637059476", "ADET", "DOVE RENK KORUYUCU T", 4.25m));
            list.Add(new UrunModel("8690633064258", 10220, "8690633064258", "ADET", "YUMOS 1LT BAHAR", 2.25m));
            list.Add(new UrunModel("8695876090204", 10227, "8695876090204", "ADET", "PEYMAN 80GR IC BADEM", 2.90m));
            list.Add(new UrunModel("8697502800409", 10232, "8697502800409", "ADET", "YUMY PEÇETE 100LÜ D", 1.75m));
            list.Add(new UrunModel("8697427784129", 10234, "8697427784129", "ADET", "TEX HAVLU", 1.39m));
            // PLUs 10236 and 10237 share name and price but no stock code or barcode, so they stay
            // two products in any structure keyed by PLU or barcode.
            list.Add(new UrunModel("5000174805574", 10236, "8690504005407", "ADET", "PANTENE 200ML BAKIM", 7.49m));
            list.Add(new UrunModel("478989", 10237, "8690504120117", "ADET", "PANTENE 200ML BAKIM", 7.49m));
            // PLU 10242 spans three entries whose barcodes are six, five and thirteen digits long,
            // and the five-digit one equals the stock code.
            list.Add(new UrunModel("15558", 10242, "855654", "ADET", "PINAR PEY.BEYAZ 500G", 6.39m));
            list.Add(new UrunModel("15558", 10242, "15558", "ADET", "PINAR PEY.BEYAZ 500G", 6.39m));
            list.Add(new UrunModel("15558", 10242, "8690526097596", "ADET", "PINAR PEY.BEYAZ 500G", 6.39m));
            // PLU 10243 lists the stock-code barcode first this time, followed by a thirteen-digit
            // one.
            list.Add(new UrunModel("545212", 10243, "545212", "ADET", "PINAR BEYAZ LIGHT 20", 3.49m));
            list.Add(new UrunModel("545212", 10243, "8690565030714", "ADET", "PINAR BEYAZ LIGHT 20", 3.49m));
            // PLU 10244's four-digit stock code matches none of its three barcodes.
            list.Add(new UrunModel("7745", 10244, "8690565130711", "ADET", "PINAR LABNE LIGHT 20", 3.20m));
            list.Add(new UrunModel("7745", 10244, "874543", "ADET", "PINAR LABNE LIGHT 20", 3.20m));
            list.Add(new UrunModel("7745", 10244, "8690526097503", "ADET", "PINAR LABNE LIGHT 20", 3.20m));
            list.Add(new UrunModel("454554", 10245, "454554", "ADET", "ARMELLA FIND.KREMASI", 0.99m));
            list.Add(new UrunModel("8690637065903", 10246, "8690637065903", "ADET", "CARDE DOR LIGHT CUP", 0.99m));
            list.Add(new UrunModel("8691262706582", 10253, "8691262706582", "ADET", "TITIZ TEM.BEZI GOZEN", 1.49m));
            list.Add(new UrunModel("8697459232025", 10261, "8697459232025", "ADET", "KUNYE PIRINC 900GR G", 3.75m));
            list.Add(new UrunModel("8691255312059", 10263, "8691255312059", "ADET", "JOYFUL 1LT KAYISI", 1.49m));
            list.Add(new UrunModel("8691255312066", 10264, "8691255312066", "ADET", "JOYFUL 1LT SEFTALI", 1.49m));
            list.Add(new UrunModel("8691255312103", 10267, "8691255312103", "ADET", "JOYFUL 1LT KARISIK", 1.49m));
            list.Add(new UrunModel("8697480061489", 10269, "8697480061489", "ADET", "GONCA 5KG ARPA SEHR.", 8.95m));
            list.Add(new UrunModel("8697439850126", 10271, "8697439850126", "ADET", "MEVSIM TURSU TURLU 5", 6.50m));
            list.Add(new UrunModel("8693855001135", 10278, "8693855001135", "ADET", "FRESA SODA 6LI CIL.", 2.99m));
            list.Add(new UrunModel("8693855001036", 10280, "8693855001036", "ADET", "FRESA 200ML PORT.", 0.50m));
            list.Add(new UrunModel("8690635260010", 10282, "8690635260010", "ADET", "TAT CEVİZ EZMESİ 210", 1.85m));
            list.Add(new UrunModel("8698313584014", 10291, "8698313584014", "ADET", "GOLF MARAS KAYMAK", 1.50m));
            list.Add(new UrunModel("8690705118005", 10295, "8690705118005", "ADET", "SARAY RICI RIK 200ML", 0.15m));
            list.Add(new UrunModel("8690572405710", 10297, "8690572405710", "ADET", "PRIL TUZ 1.5KG", 4.99m));
            list.Add(new UrunModel("8690572401262", 10298, "8690572401262", "ADET", "PRIL DEO PERLS", 5.89m));
            list.Add(new UrunModel("8690784110518", 10300, "8690784110518", "ADET", "OFF SINEKSAVAR SPREY", 4.49m));
            list.Add(new UrunModel("8697441313053", 10302, "8697441313053", "ADET", "ÖZDEN SALAM", 4.95m));
            list.Add(new UrunModel("8691532000235", 10309, "8691532000235", "ADET", "MUJDE KILOTLU 57", 1.25m));
            list.Add(new UrunModel("8697457132273", 10310, "8697457132273", "ADET", "IWOSS ASETON 80ML", 1.35m));
            // A five-digit code used as both stock code and barcode.
            list.Add(new UrunModel("48552", 10315, "48552", "ADET", "ACORD BUL.SÜNGERİ 5", 0.99m));
            list.Add(new UrunModel("8697457131238", 10318, "8697457131238", "ADET", "IWO YUMURTA FIRÇASI", 1.49m));
            list.Add(new UrunModel("8691857001009", 10320, "8691857001009", "ADET", "IWO POMPA", 1.79m));
            list.Add(new UrunModel("5000174545074", 10325, "5000174545074", "ADET", "IPANA DIS.FIRC.YUMUS", 4.85m));
            list.Add(new UrunModel("4015400125860", 10331, "4015400125860", "ADET", "ORKID ULT.COMF.NORM.", 5.99m));
            list.Add(new UrunModel("4015400125921", 10332, "4015400125921", "ADET", "ORKID ULT.COMF.UZUN", 5.99m));
            list.Add(new UrunModel("4015400125952", 10333, "4015400125952", "ADET", "ORKID ULT.COMF.GECE", 2.99m));
            list.Add(new UrunModel("7702018973231", 10337, "7702018973231", "ADET", "FUSION MAKINE", 24.95m));
            list.Add(new UrunModel("5413149620629", 10341, "5413149620629", "ADET", "ARIEL LEKE CIKR.2KG", 25.79m));
            list.Add(new UrunModel("5000174544985", 10343, "5000174544985", "ADET", "IPANA DIS FIR.MULTI", 5.59m));
            list.Add(new UrunModel("4056800859757", 10344, "4056800859757", "ADET", "KOLESTON KIT 2/0", 11.99m));
            list.Add(new UrunModel("7702018849390", 10345, "7702018849390", "ADET", "GILLETTE BLUE EXCEL", 5.25m));
            list.Add(new UrunModel("3014260318826", 10347, "3014260318826", "ADET", "ORAL-B DIS FIR.PULSA", 5.69m));
            list.Add(new UrunModel("3014260778316", 10348, "3014260778316", "ADET", "ORAL- B DIS FIR.MEDI", 8.95m));
            list.Add(new UrunModel("5011321565913", 10352, "5011321565913", "ADET", "IPANA 50ML KARBANOT", 2.59m));
            list.Add(new UrunModel("8690526084466", 10361, "8690526084466", "ADET", "ETI CRAX BUBBLE ACIL", 0.49m));
            list.Add(new UrunModel("8690526094458", 10362, "8690526094458", "ADET", "ETI CRAX BUBBLE PEY", 0.99m));
            list.Add(new UrunModel("8690526093291", 10366, "8690526093291", "ADET", "ETI BENIMO CIKL.LOKM", 0.99m));
            list.Add(new UrunModel("8696362100308", 10368, "8696362100308", "ADET", "KINGTOM BEZELYE 5KG", 8.65m));
            list.Add(new UrunModel("5011417540923", 10371, "5011417540923", "ADET", "CALGONIT TAB.OUANTUM", 20.99m));
            list.Add(new UrunModel("8697415743022", 10372, "8697415743022", "ADET", "KURDAN ROLPHİN JELAT", 2.49m));
            list.Add(new UrunModel("8690570514919", 10373, "8690570514919", "ADET", "MARC Y.TEM.LAVN.3LT", 5.75m));
            // "35" is a two-digit code used as both stock code and barcode, the shortest code in
            // the list.
            list.Add(new UrunModel("35", 10375, "35", "ADET", "EKMEK TEKLI", 0.25m));
            // This name ends in a space, as do several below. Comparing it with the same text
            // without the space fails unless both sides are trimmed.
            list.Add(new UrunModel("38", 10378, "38", "ADET", "DANONE MEY.YOG ", 0.35m));
            list.Add(new UrunModel("39", 10379, "39", "ADET", "YUFKA TAZE 1KG ", 2.75m));
            list.Add(new UrunModel("41", 10381, "41", "ADET", "TAYLOT ", 0.75m));
            list.Add(new UrunModel("42", 10382, "42", "ADET", "KIRLANGIC YOG. ", 2.95m));
            // A thirteen-digit entry between short-coded ones, since the list is ordered by PluNo,
            // not by code length.
            list.Add(new UrunModel("8691898000214", 10384, "8691898000214", "ADET", "IPEK SALC.5KG BIBER", 24.99m));
            list.Add(new UrunModel("50", 10391, "50", "ADET", "BARDAK KUPA ", 1.00m));
            list.Add(new UrunModel("75", 10393, "75", "ADET", "MANDAL TAHTA ", 1.25m));
            list.Add(new UrunModel("8693889104833", 10394, "8693889104833", "ADET", "KOLI BANDI ", 0.95m));
            // At 46 characters this name is far longer than the others, most of which stay near
            // twenty. Any code that truncates or pads names to a fixed width will meet it.
            list.Add(new UrunModel("57", 10398, "57", "ADET", "POSET KILITLI 100 AD URUN ADI UZUNLUGU KONTROL", 3.50m));
            // Another name with a trailing space. Because decimal keeps base-ten digits, 0.08m
            // times 3 is exactly 0.24m.
            list.Add(new UrunModel("61", 10402, "61", "ADET", "KIBRIT ", 0.08m));
            // PluNo jumps here from 10402 to 112056. Ten of the last eleven entries use "KG", each
            // with a seven-digit code serving as both stock code and barcode.
            list.Add(new UrunModel("2710070", 112056, "2710070", "KG", "PROMOSYON PATLICAN", 1.35m));
            // The only "ADET" entry in the closing group, with a thirteen-digit code.
            list.Add(new UrunModel("4901660128102", 112199, "4901660128102", "ADET", "SU ŞİŞE", 1.50m));
            list.Add(new UrunModel("2701098", 113719, "2701098", "KG", "COŞKUN KAVURMA", 31.50m));
            list.Add(new UrunModel("2701154", 113721, "2701154", "KG", "YÜREK KASAP KÖFTE", 9.99m));
            list.Add(new UrunModel("2710116", 113726, "2710116", "KG", "PINAR AÇIK SOSİS", 8.50m));
            list.Add(new UrunModel("2710044", 113727, "2710044", "KG", "KESTANE 1", 6.95m));
            // This name contains parentheses and a digit, so names are not limited to letters,
            // spaces and dots.
            list.Add(new UrunModel("2910286", 113730, "2910286", "KG", "PEYİNR (5) YARIM", 5.99m));
            list.Add(new UrunModel("2910003", 113734, "2910003", "KG", "MV. KABAK", 0.75m));
            list.Add(new UrunModel("2910665", 113735, "2910665", "KG", "MV. BARBUNYA", 2.99m));
            list.Add(new UrunModel("2910272", 113736, "2910272", "KG", "MV. PATLICAN", 1.49m));
            // The final entry has the largest PluNo, 113740. Because PluNo never decreases down
            // the list, a caller can binary search on it. With repeated PLUs, though,
            // List.BinarySearch may return any one of the equal entries, not necessarily the
            // first.
            list.Add(new UrunModel("2908019", 113740, "2908019", "KG", "ELMA KIRMIZI 1", 2.29m));
            // Returns the list itself, not a read-only wrapper, so the caller can add, remove or
            // replace entries. Nothing else keeps a reference to it.
            return list;
        }
    }
}
