namespace QuareTix.PV.Main.Serialization
{
  using System;

  /// <summary>
  /// Contains data for the after project load event.
  /// </summary>
  public class AfterProjectLoadEventArgs : EventArgs
  {
    /// <summary>
    /// Indicates if the project load was successful.
    /// </summary>
    private readonly bool loadProjectSucceeded;

    /// <summary>
    /// Indicates if the loaded project is empty.
    /// </summary>
    private readonly bool emptyProject;

    /// <summary>
    /// File version of the loaded project.
    /// </summary>
    private readonly double fileVersion;

    /// <summary>
    /// Initializes a new instance of the <see cref="AfterProjectLoadEventArgs"/> class.
    /// </summary>
    /// <param name="loadProjectSucceeded"> wasProjectLaoded.</param>
    /// <param name="emptyProject"> Kennwert leer.</param>
    /// <param name="fileVersion"> The file Version.</param>
    public AfterProjectLoadEventArgs(bool loadProjectSucceeded, bool emptyProject, double fileVersion)
    {
      // The three values are fixed at construction; handlers read them only through the getters
      // below and cannot change them.
      this.loadProjectSucceeded = loadProjectSucceeded;
      this.emptyProject = emptyProject;
      this.fileVersion = fileVersion;
    }

    /// <summary>
    /// Gets a value indicating whether [load project succeeded].
    /// </summary>
    /// <value>
    /// <c>true</c> if [load project succeeded]; otherwise, <c>false</c>.
    /// </value>
    public bool LoadProjectSucceeded
    {
      // Reports only the flag passed by the raiser; this class does not check the project itself.
      get { return this.loadProjectSucceeded; }
    }

    /// <summary>
    /// Gets a value indicating whether [empty project].
    /// </summary>
    /// <value>
    /// <c>true</c> if [empty project]; otherwise, <c>false</c>.
    /// </value>
    public bool EmptyProject
    {
      get { return this.emptyProject; }
    }

    /// <summary>
    /// Gets the file version.
    /// </summary>
    /// <value>
    /// The file version.
    /// </value>
    public double FileVersion
    {
      // Stored as a double so fractional file versions compare directly against numeric
      // thresholds.
      get { return this.fileVersion; }
    }
  }
}
