/*
 * Plain data with two settable strings, taxID and name, and no logic.
 */
namespace EvreTec.Models
{
    public class CustomerInfo
    {
        public string taxID { get; set; }
        public string name { get; set; }
    }
}
