using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
  /// <summary>
  ///   Helper class, that contains all information of a system for Data Serialization / Deserialization.
  /// </summary>
  public class SystemType
  {
    public SystemType(SystemTypeId id)
    {
      this.Id = id;
    }

    public SystemTypeId Id { get; set; }

    /// <summary>
    /// The image is left out of JSON, so after deserialization SystemImage is null until it is set
    /// again.
    /// </summary>
    [JsonIgnore]
    public Image SystemImage { get; set; }

    public string Name { get; set; }
  }

  /// <summary>
  ///   Helper class - EqualityComparer for SystemType.
  /// </summary>
  public class SystemTypeEqualityComparer : IEqualityComparer<SystemType>
  {
    /// <summary>
    /// Two system types are equal when their Id matches; Name and image are ignored. A null
    /// argument throws NullReferenceException.
    /// </summary>
    public bool Equals(SystemType s1, SystemType s2)
    {
      return s1.Id == s2.Id;
    }

    public int GetHashCode(SystemType s1)
    {
      return s1.Id.GetHashCode();
    }
  }
}
