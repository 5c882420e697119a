/*
 * Bundles device and EKU info objects, both allocated at construction so neither starts null.
 */
namespace RalteBex
{
    public class ST_EKU_MODULE_INFO
    {
        public DEVICE_INFO_t Device = new DEVICE_INFO_t();
        public EKU_INFO_t Eku = new EKU_INFO_t();

        public ST_EKU_MODULE_INFO()
        {
        }
    }
}
