/*
 * Creates simulation components and subcomponents by reflection from a library name and a type
 * name. Types are cached in two static dictionaries keyed by full type name and shared by every
 * factory instance. CreateComponent loads a library the first time one of its types is requested
 * and registers every Component and SubComponent subclass it contains. CreateSubComponent then
 * looks types up in that cache without loading anything.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BravoMex.Simulation.Core
{
    public class ComponentFactory
    {
        public static Dictionary<string, Type> componentsFromLoadedLibraries = new Dictionary<string, Type>();
        public static Dictionary<string, Type> subComponentsFromLoadedLibraries = new Dictionary<string, Type>();

        public Component CreateComponent(string name, string type, string dll, SimulationInfo info)
        {
            // The key must equal the type's full name, so a component type has to live in the
            // namespace "<dll>".
            string key = dll + "." + type;
            Type componentType;

            if (!componentsFromLoadedLibraries.TryGetValue(key, out componentType))
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // If an assembly whose FullName equals dll is present while the key is not
                    // cached, creation stops with an exception instead of a second load.
                    if (assembly.FullName == dll)
                    {
                        throw new SimulationFrameworkException("Die Komponentenbiblothek " + assembly.FullName + " ist bereits geladen. Komponente " + type + " kann nicht hinzugefügt werden.");
                    }
                }
                Assembly componentLibrary = Assembly.Load(dll);

                foreach (Type t in componentLibrary.GetTypes())
                {
                    if (t.IsClass && t.IsSubclassOf(typeof(Component)))
                    {
                        // Add throws ArgumentException if a type with the same full name is
                        // already registered from another library.
                        componentsFromLoadedLibraries.Add(t.FullName, t);
                    }
                    if (t.IsClass && t.IsSubclassOf(typeof(SubComponent)))
                    {
                        subComponentsFromLoadedLibraries.Add(t.FullName, t);
                    }
                }
                if (!componentsFromLoadedLibraries.TryGetValue(key, out componentType))
                {
                    throw new SimulationFrameworkException("Die Komponente " + key + " konnte nicht geladen werden (nicht Teil der Componenten Bibliothek).");
                }
            }

            // For dll Lib and type Pump the key is Lib.Pump. The type needs a public (string,
            // SimulationInfo) constructor; without one, GetConstructor returns null and Invoke
            // throws NullReferenceException.
            return (Component)componentType.GetConstructor(new[] { typeof(string), typeof(SimulationInfo) }).Invoke(new object[] { name, info });
        }

        public SubComponent CreateSubComponent(Component parent, string name, string type)
        {
            // A subcomponent type must live in "<parent namespace>" and take a
            // (Component, string) constructor. It is found only after its library was loaded by
            // CreateComponent.
            string key = parent.GetType().Namespace + "." + type;
            Type subComponentType;

            if (!subComponentsFromLoadedLibraries.TryGetValue(key, out subComponentType))
            {
                throw new SimulationFrameworkException("Die Unterkomponente " + key + " konnte nicht geladen werden (nicht Teil der Componenten Bibliothek).");
            }

            return (SubComponent)subComponentType.GetConstructor(new[] { typeof(Component), typeof(string) }).Invoke(new object[] { parent, name });
        }
    }
}
