using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation {
  /// <summary>
  /// <para> Factory for components. Components are loaded by means of c# reflection.</para>
  /// </summary>
  public class ComponentFactory {
    /// <summary>
    /// Dictionary of all components that have been loaded from libraries.
    /// </summary>
    public static Dictionary<string, Type> componentsFromLoadedLibraries = new Dictionary<string, Type> ();

    /// <summary>
    /// Dictionary of all sub components that have been loaded from libraries.
    /// </summary>
    public static Dictionary<string, Type> subComponentsFromLoadedLibraries = new Dictionary<string, Type> ();

    /// <summary>
    /// Creates a <see cref="Component"/> and fully qualifies input parameters as necessary.
    /// </summary>
    /// <param name="name">Name of the component.</param>
    /// <param name="type">Type of the component.</param>
    /// <param name="dll">Library from where the component must be reachable.</param>
    /// <param name="info">Information on the simulator the component is created in.</param>
    /// <returns>Created component.</returns>
    /// <exception cref="SimulationFrameworkException">Thrown if the component library is already loaded but the component type is not yet known.</exception>
    /// <exception cref="SimulationFrameworkException">Thrown if the component dll could be found, but the component dll does not contain the component type.</exception>
    [MethodImpl (MethodImplOptions.NoInlining)]
    public Component CreateComponent (string name, string type, string dll, SimulationInfo info) {
      // PUBLIC DOC: name is the name of the component (not fully qualified), type is the type of the component
      //             to be created (not fully qualified) and dll is the library from which the component must
      //             be reachable.

      // Check if the component was already loaded.
      string fullType = dll + "." + type;
      // The key joins the library name and the type name with a dot, so it matches a loaded type's
      // full name only when the type's namespace equals the library name. For example, dll "Net"
      // and type "Router" give "Net.Router".
      Type t;
      if (!componentsFromLoadedLibraries.TryGetValue (fullType, out t)) {
        // Refuse a library that is already loaded in the application domain.
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
          // FullName is the assembly's display name, including version and culture, so a plain
          // library name compared here rarely equals it.
          if (assembly.FullName == dll)
            throw new SimulationFrameworkException ("Component library '" + assembly.FullName + "' already present. Cannot reattach designation for " + type + ".");
        }

        // Load types
        Type[] types = Assembly.Load (dll).GetTypes ();
        // Every type in the library is registered at once, so later components from the same
        // library are resolved through the dictionary without loading it again.
        foreach (Type tp in types) {
          if (!tp.IsClass) continue;
          // A class can be a subclass of both base types. It is then registered in both
          // dictionaries.
          if (tp.IsSubclassOf (typeof (Component)))
            componentsFromLoadedLibraries.Add (tp.FullName, tp);
          if (tp.IsSubclassOf (typeof (SubComponent)))
            subComponentsFromLoadedLibraries.Add (tp.FullName, tp);
        }
        // The library may load fine and still lack the requested type. Its other types stay
        // registered even when this throws.
        if (!componentsFromLoadedLibraries.TryGetValue (fullType, out t))
          throw new SimulationFrameworkException ("Could not find component of type '" + fullType + "'.");
      }

      // Create Component
      return (Component)t.GetConstructor (new Type[] { typeof (string), typeof (SimulationInfo) }).Invoke (new object[] { name, info });
    }

    /// <summary>
    /// Creates a sub-<see cref="Component"/> and fully qualifies input parameters as necessary.
    /// </summary>
    /// <param name="parent">Parent component.</param>
    /// <param name="name">Name of the component.</param>
    /// <param name="type">Type of the component.</param>
    /// <returns>Created sub component.</returns>
    /// <exception cref="SimulationFrameworkException">Thrown if the sub-component type is not actually present in the library.</exception>
    [MethodImpl (MethodImplOptions.NoInlining)]
    public SubComponent CreateSubComponent (Component parent, string name, string type) {
      // PUBLIC DOC: name is the name of the sub component and type is the type of the sub component to be
      //             created (not fully qualified).

      // Check if the sub component was already loaded. Sub-components are looked up in the namespace of
      // the parent component.
      string fullType = parent.GetType ().Namespace + "." + type;
      // Sub-components are never loaded here. Their type must already have come in with some
      // component's library, so CreateComponent has to run first.
      Type t;
      // The parent's namespace is prepended to the type name. For example, a parent in "Net" with
      // type "Port" gives "Net.Port".
      if (!subComponentsFromLoadedLibraries.TryGetValue (fullType, out t))
        throw new SimulationFrameworkException ("Could not find sub component of type '" + fullType + "'.");

      // Create Sub component
      return (SubComponent)t.GetConstructor (new Type[] { typeof (Component), typeof (string) }).Invoke (new object[] { parent, name });
    }
  }
}
