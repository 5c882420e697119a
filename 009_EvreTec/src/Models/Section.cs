/*
 * Plain data: a name string plus sectionNo, taxPercent, price and limit, all held as int.
 */
namespace EvreTec.Models
{
    public class Section
    {
        public int sectionNo { get; set; }
        public string name { get; set; }
        public int taxPercent { get; set; }
        public int price { get; set; }
        public int limit { get; set; }
    }
}
