/*
 * Plain data with five settable strings and no logic or checks; documentDate is held as text, not
 * as a date type.
 */
namespace EvreTec.Models
{
    public class InfoReceiptInfo
    {
        public string serialNo { get; set; }
        public string companyName { get; set; }
        public string documentDate { get; set; }
        public string documentNo { get; set; }
        public string subscriberNo { get; set; }
    }
}
