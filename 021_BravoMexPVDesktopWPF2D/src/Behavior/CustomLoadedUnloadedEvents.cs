/*
 * Forwards a FrameworkElement's Loaded and Unloaded events to its DataContext. Setting the
 * attached Mode property subscribes shared static handlers to the chosen events. When an event
 * fires, the handler reads the element's DataContext at that moment and calls Loaded() or
 * Unloaded() on it if it implements ICustomLoadedEvent or ICustomUnloadedEvent.
 */
using System;
using System.Windows;
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Desktop.WPF2D.Behavior
{
    public class CustomLoadedUnloadedEvents
    {
        /// <summary>
        /// Mode is the only stored value; the handlers keep no per-element state, so one pair of
        /// static methods serves every element that sets it.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.RegisterAttached(
            "Mode",
            typeof(CustomLoadedUnloadedEventsMode),
            typeof(CustomLoadedUnloadedEvents),
            new PropertyMetadata(OnModeChanged));

        public static CustomLoadedUnloadedEventsMode GetMode(DependencyObject obj)
        {
            return (CustomLoadedUnloadedEventsMode)obj.GetValue(ModeProperty);
        }

        public static void SetMode(DependencyObject obj, CustomLoadedUnloadedEventsMode value)
        {
            obj.SetValue(ModeProperty, value);
        }

        /// <summary>
        /// Elements that are not FrameworkElements are ignored. Each case removes a handler before
        /// adding it, because removing a handler that is not attached does nothing, so setting the
        /// mode again never subscribes twice. Only None unsubscribes, so changing from Loaded to
        /// Unloaded leaves the Loaded handler attached as well.
        /// </summary>
        private static void OnModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is FrameworkElement component))
            {
                return;
            }

            if (!(e.NewValue is CustomLoadedUnloadedEventsMode mode))
            {
                return;
            }

            switch (mode)
            {
                case CustomLoadedUnloadedEventsMode.Loaded:
                    {
                        component.Loaded -= OnLoaded;
                        component.Loaded += OnLoaded;
                        return;
                    }

                case CustomLoadedUnloadedEventsMode.Unloaded:
                    {
                        component.Unloaded -= OnUnloaded;
                        component.Unloaded += OnUnloaded;
                        return;
                    }

                case CustomLoadedUnloadedEventsMode.Both:
                    {
                        component.Loaded -= OnLoaded;
                        component.Loaded += OnLoaded;

                        component.Unloaded -= OnUnloaded;
                        component.Unloaded += OnUnloaded;
                        return;
                    }

                case CustomLoadedUnloadedEventsMode.None:
                    {
                        component.Loaded -= OnLoaded;
                        component.Unloaded -= OnUnloaded;
                        return;
                    }

                // Reached by values outside the four named members, such as an integer cast to the
                // enum.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is FrameworkElement component))
            {
                return;
            }

            // A DataContext that is null or lacks the interface is skipped without error.
            if (component.DataContext is ICustomLoadedEvent customLoadedEvent)
            {
                customLoadedEvent.Loaded();
            }
        }

        private static void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (!(sender is FrameworkElement component))
            {
                return;
            }

            if (component.DataContext is ICustomUnloadedEvent customUnloadedEvent)
            {
                customUnloadedEvent.Unloaded();
            }
        }
    }
}
