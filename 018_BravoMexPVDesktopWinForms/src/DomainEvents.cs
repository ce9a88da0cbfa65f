using System;
using System.Collections.Generic;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Events of the program's domain: the handlers registered for an event type (the built
    /// program raises none).
    /// </summary>
    public static class DomainEvents
    {
        private static readonly List<Delegate> handlers = new List<Delegate>();

        public static void Register<T>(Action<T> callback)
        {
            handlers.Add(callback);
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
