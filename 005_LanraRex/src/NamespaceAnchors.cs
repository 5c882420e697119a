// Namespaces the model files import but hold nothing the code uses; one type each lets them exist.
namespace LanraRex.XmlSerializer
{
    internal static class NamespaceAnchor
    {
    }
}

namespace LanraRex.Utility
{
    internal static class NamespaceAnchor
    {
    }
}
