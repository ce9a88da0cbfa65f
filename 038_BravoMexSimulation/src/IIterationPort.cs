namespace BravoMex.Simulation {
  /// <summary>
  /// Provide methods for iterating ports to avoid infinite loops.
  /// </summary>
  public interface IIterationPort {
    /// <summary>
    /// Call this method to save local port value and create a new one.
    /// </summary>
    void PrepareConnectionForIteration();
  }
}
