/*
 * Data model for a discount or surcharge adjustment, with a preset default description.
 */
namespace EvreTec.Models
{
    public class Adjust
    {
        public int discountOrSurcharge { get; set; }
        public string description { get; set; } = "iNDiRiM";
        public int type { get; set; }
        public int value { get; set; }
    }
}
