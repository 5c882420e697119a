// Namespaces that the programs import and that hold no type of their own: one internal type each,
// so that their using lines resolve.
namespace VCLComponents
{
    internal static class NamespaceAnchor
    {
    }
}

namespace VCLControls
{
    internal static class NamespaceAnchor
    {
    }
}

namespace VCLMath
{
    internal static class NamespaceAnchor
    {
    }
}

namespace VCLClassInterface
{
    internal static class NamespaceAnchor
    {
    }
}
