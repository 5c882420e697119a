/*
 * Plain data that pairs an integer status with a message string, with no logic.
 */
namespace EvreTec.Models
{
    public class ReceiptInfo
    {
        public int status { get; set; }
        public string message { get; set; }
    }
}
