using System;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation {
  /// <summary>
  /// Abstract type for parameters of components.
  /// </summary>
  public abstract class Parameter: IParameter {
    /// <summary>
    /// Abstract method that must parse <paramref name="textValue"/> string into parameter value.
    /// </summary>
    /// <param name="textValue">String value to parse.</param>
    public abstract void SetValueFromString (string textValue);

    /// <summary>
    /// Abstract method that must return the value of the parameter as a string.
    /// </summary>
    /// <returns>Value of the parameter as a string.</returns>
    protected internal abstract string ValueAsString ();

    /// <summary>
    /// This is the name of the owning component or sub-component, captured at construction. A later
    /// rename of the owner does not change FullName.
    /// </summary>
    private string parent;
    private string name;
    /// <summary>
    /// Context of the input file, i.e. initialization or checkpointing context.
    /// </summary>
    protected ContextType contextType;

    /// <summary>
    /// Context of the input file, i.e. initialization or checkpointing context.
    /// </summary>
    public ContextType Context {
      // The value is set only by derived classes through the protected field. The base
      // constructors leave it at its default.
      [MethodImpl (MethodImplOptions.NoInlining)]
      get { return contextType; }
    }

    /// <summary>
    /// Name of the parameter.
    /// </summary>
    public string Name {
      [MethodImpl (MethodImplOptions.NoInlining)]
      get { return name; }
    }

    /// <summary>
    /// Fully qualified name of the parameter.
    /// </summary>
    public string FullName {
      // For example, owner "Pump1" and name "Rate" give "Pump1.Rate".
      [MethodImpl (MethodImplOptions.NoInlining)]
      get { return parent + "." + name; }
    }

    /// <summary>
    /// Value of parameter as string. <see cref="ValueAsString"/>.
    /// </summary>
    public string ValueString {
      // Each read calls the derived class's formatting again, so the text always reflects the
      // current value.
      [MethodImpl (MethodImplOptions.NoInlining)]
      get { return ValueAsString (); }
    }

    /// <summary>
    /// Protected constructor for parameter. Sets parameter name to <paramref name="n"/> and adds parameter to
    /// parameter list of component <paramref name="c"/>.
    /// </summary>
    /// <param name="c">Component parent of the parameter.</param>
    /// <param name="n">Name of the parameter.</param>
    [MethodImpl (MethodImplOptions.NoInlining)]
    protected Parameter (Component c, string n) {
      this.parent = "";

      name = n;
      // The parameter registers itself with its owner while the derived constructor has not yet
      // run. Any code that reads the owner's parameter list at this point sees a partly built
      // parameter.
      c.Parameters.Add (this);
      this.parent = c.Name;
    }

    /// <summary>
    /// Protected constructor for parameter. Sets parameter name to <paramref name="n"/> and adds parameter to
    /// parameter list of sub-component <paramref name="c"/>.
    /// </summary>
    /// <param name="c">Sub-component parent of the parameter.</param>
    /// <param name="n">Name of the parameter.</param>
    [MethodImpl (MethodImplOptions.NoInlining)]
    protected Parameter (SubComponent c, string n) {
      this.parent = "";

      // This does the same as the component constructor, but takes the owner's name from the
      // sub-component.
      name = n;
      c.Parameters.Add (this);
      this.parent = c.Name;
    }
  }
}
