// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// a caller imports Infragistics.Win.Printing without using any of its types; this keeps the namespace.
namespace Infragistics.Win.Printing
{
    internal static class NamespaceMarker { }
}
