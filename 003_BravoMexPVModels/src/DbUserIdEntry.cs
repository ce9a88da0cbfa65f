/*
 * Holds an Id string with an optional Name; the one-argument and empty constructors leave Name, or
 * both, null.
 */
namespace BravoMex.PV.Models
{
  public class DbUserIdEntry
  {
    public DbUserIdEntry(string id, string name)
    {
      Id = id;
      Name = name;
    }

    public DbUserIdEntry(string id)
    {
      Id = id;
    }

    /// <summary>
    /// Leerer Konstruktor.
    /// </summary>
    public DbUserIdEntry()
    {
    }

    public string Id { get; set; }

    public string Name { get; set; }
  }
}
