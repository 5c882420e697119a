// Stand-in for the Hugin device SDK (not the maker's code): the types DalmeZo names, written from its call sites.
using System.Net;

namespace Hugin.Common
{
    public enum IPProtocol
    {
        TCP
    }

    /// <summary>What the program tells the device about itself when pairing.</summary>
    public class DeviceInfo
    {
        public IPAddress IP;
        public IPProtocol IPProtocol;
        public string Brand;
        public string Model;
        public int Port;
        public string TerminalNo;
        public string Version;
        public string SerialNum;
    }
}

// Namespaces the program imports and takes nothing from.
namespace Hugin.COMPACTPRINTER
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Hugin.POS.CompactPrinter
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Hugin.POS.CompactPrinter.FP300.Common
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Hugin.POS.CompactPrinter.FP300.Bridge
{
    internal static class NamespaceAnchor
    {
    }
}
