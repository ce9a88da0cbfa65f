/*
 * Forwards a view's Loaded and Unloaded events to its DataContext, so a view model that implements
 * ICustomLoadedEvent or ICustomUnloadedEvent learns when its view enters or leaves the visual
 * tree. Setting Mode on a FrameworkElement subscribes static handlers to match the chosen mode.
 * Each handler reads the element's DataContext when the event fires, so a DataContext swapped in
 * later still gets the call. Elements that are not FrameworkElements are ignored.
 */
using System;
using System.Windows;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.WpfGUI.Behavior
{
    public class CustomLoadedUnloadedEvents
    {
        /// <summary>
        /// The change callback does all the wiring, and it runs only when the value actually
        /// changes, so setting the same mode twice does no rewiring.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.RegisterAttached(
            "Mode",
            typeof(CustomLoadedUnloadedEventsMode),
            typeof(CustomLoadedUnloadedEvents),
            new PropertyMetadata(ModeProperty_OnPropertyChanged));


        public static CustomLoadedUnloadedEventsMode GetMode(DependencyObject obj)
        {
            return (CustomLoadedUnloadedEventsMode)obj.GetValue(ModeProperty);
        }

        public static void SetMode(DependencyObject obj, CustomLoadedUnloadedEventsMode value)
        {
            obj.SetValue(ModeProperty, value);
        }


        private static void ModeProperty_OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement fe)
            {
                if (e.NewValue is CustomLoadedUnloadedEventsMode mode)
                {
                    // Each branch removes its handler before adding it, so the same handler is
                    // never attached twice. Moving from Both to Loaded or Unloaded leaves the
                    // other handler attached; only None removes both.
                    switch (mode)
                    {
                        case CustomLoadedUnloadedEventsMode.Loaded:
                        {
                            fe.Loaded -= FeOnLoaded;
                            fe.Loaded += FeOnLoaded;

                            break;
                        }
                        case CustomLoadedUnloadedEventsMode.Unloaded:
                        {
                            fe.Unloaded -= FeOnUnloaded;
                            fe.Unloaded += FeOnUnloaded;
                            break;
                        }
                        case CustomLoadedUnloadedEventsMode.Both:
                        {
                            fe.Loaded -= FeOnLoaded;
                            fe.Loaded += FeOnLoaded;

                            fe.Unloaded -= FeOnUnloaded;
                            fe.Unloaded += FeOnUnloaded;
                            break;
                        }
                        case CustomLoadedUnloadedEventsMode.None:
                        {
                            // Removing a handler that was never added does nothing, so None is
                            // harmless on an element that was never wired.
                            fe.Loaded   -= FeOnLoaded;
                            fe.Unloaded -= FeOnUnloaded;
                            break;
                        }
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        private static void FeOnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement fe)
            {
                // Loaded can fire more than once, for example when an element is re-added to the
                // tree, so Loaded() may be called repeatedly. A DataContext without the interface
                // is skipped without error.
                if (fe.DataContext is ICustomLoadedEvent iCustomLoadedEvent)
                {
                    iCustomLoadedEvent.Loaded();
                }
            }
        }

        private static void FeOnUnloaded(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement fe)
            {
                if (fe.DataContext is ICustomUnloadedEvent iCustomUnloadedEvent)
                {
                    iCustomUnloadedEvent.Unloaded();
                }
            }
        }
    }
}
