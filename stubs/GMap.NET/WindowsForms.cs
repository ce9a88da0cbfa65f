// Stand-in for GMap.NET (WindowsForms): 018's circuit form imports the namespace
// GMap.NET.WindowsForms but uses none of its types (036's map form, which showed the map
// control, is not built), so the namespace is all this stand-in provides.
namespace GMap.NET.WindowsForms
{
    internal static class NamespaceHolder
    {
    }
}
