// Namespaces the forms import but hold nothing the code uses; one type each lets them exist.
namespace FennoLix.Classes
{
    internal static class NamespaceAnchor
    {
    }
}

namespace FennoLix.IceTea
{
    internal static class NamespaceAnchor
    {
    }
}

namespace FennoLix.Services
{
    internal static class NamespaceAnchor
    {
    }
}
