// Stand-in for Microsoft MapPoint (its ActiveX map control's interop, discontinued): 036's map
// form imports the namespace Microsoft.MapPoint but uses none of its types, so the namespace is
// all this stand-in provides.
namespace Microsoft.MapPoint
{
    internal static class NamespaceHolder
    {
    }
}
