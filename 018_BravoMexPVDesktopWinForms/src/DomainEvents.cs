using System;
using System.Collections.Generic;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Events of the program's domain: the handlers registered for an event type are called when
    /// an event of that type is raised.
    /// </summary>
    public static class DomainEvents
    {
        private static readonly List<Delegate> handlers = new List<Delegate>();

        public static void Register<T>(Action<T> callback)
        {
            handlers.Add(callback);
        }

        public static void Raise<T>(T args)
        {
            foreach (var handler in handlers.ToArray())
            {
                (handler as Action<T>)?.Invoke(args);
            }
        }
    }

    /// <summary>
    /// Asks the current page to take the given help id (the page keeps it in its Tag).
    /// </summary>
    public class SetHelpId
    {
        public object Id { get; set; }
    }
}
