/*
 * Declares the handler delegates and two event-argument types that carry messages and identifiers
 * from an event raiser to its subscribers. AlsavexEventArgs copies the caller's message list when
 * it is built, and ToString joins the messages into one text. AlsavexUpdateEventArgs only holds
 * settable values, so the raiser must fill every field it needs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace QuareTix.PV.Contracts
{
  public delegate void AlsavexUpdateEventHandler(object sender, AlsavexUpdateEventArgs ve);
  public delegate void AlsavexEventHandler(object sender, AlsavexEventArgs ve);

  /// <summary>
  /// Because cancelAction is passed by ref, every handler in a multicast invocation works on the
  /// same variable. A later handler sees, and can overwrite, what an earlier one set, and the
  /// raiser reads the final value after the call.
  /// </summary>
  public delegate void AlsavexEventHandlerWithConfirmation(object sender, AlsavexEventArgs ve, ref bool cancelAction);

  public delegate void AlsavexShowHelp(object sender);

  public class AlsavexEventArgs : EventArgs
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AlsavexEventArgs(List<string> messages)
    {
      // Builds a new list so that later changes to the caller's list do not show here. AddRange
      // throws ArgumentNullException if messages is null.
      Messages = new List<string>();
      Messages.AddRange(messages);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      // An empty list gives an empty string. Two messages "a" and "b" give "a\r\nb".
      return string.Join("\r\n", Messages.ToArray());
    }

    private List<string> _Messages = null;

    public List<string> Messages
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _Messages; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _Messages = value; }
    }
  }

  public class AlsavexUpdateEventArgs : EventArgs
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AlsavexUpdateEventArgs() { }
		
    private Guid _CompanyID;
    /// <summary>
    /// Stays null until a raiser assigns it, because the constructor sets nothing.
    /// </summary>
    private List<string> _Messages = null;
    private Guid _ProductID;
    private Guid _ProductTypeID;
    private bool _IsUserDefined;

    public Guid CompanyID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _CompanyID; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _CompanyID = value; }
    }

    public List<string> Messages
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _Messages; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _Messages = value; }
    }
		
    public Guid ProductID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _ProductID; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _ProductID = value; }
    }
	
    public Guid ProductTypeID
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _ProductTypeID; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _ProductTypeID = value; }
    }
	
    public bool IsUserDefined
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return _IsUserDefined; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { _IsUserDefined = value; }
    }
  }
}
