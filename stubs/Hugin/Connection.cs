// Stand-in for the Hugin device SDK's connection to the device (not the maker's code). The device is the in-process
// stand-in CompactPrinter, so no port or socket is opened: the serial and TCP settings are taken and not used.
namespace Hugin.POS.CompactPrinter.FP300
{
    public interface IConnection
    {
        void Open();
        void Close();
        bool IsOpen { get; }
        object ToObject();
        int FPUTimeout { set; }
    }

    public abstract class StandInConnection : IConnection
    {
        public bool IsOpen { get; private set; }
        public int FPUTimeout { set { } }

        public void Open()
        {
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }

        public object ToObject()
        {
            return this;
        }
    }

    public class SerialConnection : StandInConnection
    {
        public SerialConnection(string APortName, int ABaudRate)
        {
        }
    }

    public class TCPConnection : StandInConnection
    {
        public TCPConnection(string AIP, int APort)
        {
        }
    }
}
