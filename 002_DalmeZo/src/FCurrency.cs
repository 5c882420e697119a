namespace DalmeZo {
    /// <summary>
    /// Fatura tipi için döviz bilgilerini tutan sınıf.
    /// </summary>
    public class FCurrency {
        public int ID;       // Döviz Numarası
        public string Name;  // Döviz Adı
        public decimal Rate; // Döviz Karşılık Tutarı
    }
}
