// Stand-in for WPF's PresentationFramework under Mono, which has no WPF: the types that the
// program's assemblies name in their fields, signatures and base types (the main library, 007 and
// 018), so that their classes load — the start registers the WPF views and the IoC container scans
// the main library — without any of them working: no WPF window is shown under Mono.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace Microsoft.Win32
{
    public abstract class CommonDialog { }
    public abstract class FileDialog : CommonDialog { }
    public sealed class OpenFileDialog : FileDialog { }
}

namespace System.ComponentModel
{
    public static class DesignerProperties { }
}

namespace System.Windows
{
    public class FrameworkElement { }
    public class Window : FrameworkElement { }
    public class WindowCollection { public System.Collections.IEnumerator GetEnumerator() { yield break; } }
    public class Application
    {
        // MainPresenter makes one Application when none is current (018's MainPresenter).
        public Application() { Current = this; }
        public static Application Current { get; private set; }
        public ShutdownMode ShutdownMode { get; set; }
        public WindowCollection Windows { get; } = new WindowCollection();
    }
    public class ComponentResourceKey { }
    public class FrameworkPropertyMetadata { }
    public static class MessageBox { }
    public enum MessageBoxButton { }
    public enum MessageBoxImage { }
    public enum MessageBoxOptions { }
    public enum MessageBoxResult { }
    public enum ShutdownMode { OnLastWindowClose, OnMainWindowClose, OnExplicitShutdown }
    public enum WindowStartupLocation { }
    public enum WindowState { }
    public struct GridLength { }
    public class SizeChangedEventArgs : EventArgs { }
    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);
}

namespace System.Windows.Controls
{
    public class ValidationRule { }
    public class TextBox : FrameworkElement { }
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public class ListBox : Primitives.Selector { }
    public class ListView : ListBox { }
    public class DataGrid : Primitives.Selector { }
}

namespace System.Windows.Controls.Primitives
{
    public abstract class Selector : FrameworkElement { }
}

namespace System.Windows.Data
{
    public interface IValueConverter { }
    public class Binding { }
    public sealed class BindingExpression { }
    public class CollectionView { }
    public sealed class ListCollectionView : CollectionView { }
    public class PropertyGroupDescription { }
}

namespace System.Windows.Documents
{
    public abstract class Inline { }
    public class Run : Inline { }
    public class Hyperlink : Inline { }
}

namespace System.Windows.Interop
{
    public sealed class WindowInteropHelper { }
}

namespace System.Windows.Navigation
{
    public class RequestNavigateEventArgs : EventArgs { }
    public delegate void RequestNavigateEventHandler(object sender, RequestNavigateEventArgs e);
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo { }
}
