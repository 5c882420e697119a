// Namespaces that MainForm.InvoiceItems.cs and MainForm.Buttons.cs import and that hold no type of their own: one internal type each,
// so that their using lines resolve.
namespace EvreTec.Properties
{
    internal static class NamespaceAnchor
    {
    }
}

namespace EvreTec.Accessories
{
    internal static class NamespaceAnchor
    {
    }
}

namespace EvreTec.Connection
{
    internal static class NamespaceAnchor
    {
    }
}

namespace WebServices
{
    internal static class NamespaceAnchor
    {
    }
}
