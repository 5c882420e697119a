using System.Reflection;

[assembly: AssemblyTitle("DalmeZo")]
[assembly: AssemblyVersion("1.0.0.0")]

namespace DalmeZo.Properties
{
    // The project's Properties namespace, which MainForm.Sale.cs imports.
    internal static class Resources
    {
    }
}
