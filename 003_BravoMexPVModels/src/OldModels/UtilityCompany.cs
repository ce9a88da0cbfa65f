/*
 * Defines a data-contract model of a utility company, with id, country link, name, audit fields
 * and two nullable flags. It uses plain backing fields, and every setter stores its value with no
 * checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels;

/// <summary>
/// IsReference makes the serializer write a shared instance once and refer to it after that, which
/// also allows cyclic graphs.
/// </summary>
[DataContract(Namespace = "", IsReference = true)]
public class UtilityCompany
{
    private Guid _myId;
    private Guid _myCountryID;
    private string _myName;
    private string _myCreatedBy;
    /// <summary>
    /// Holds DateTime.MinValue until it is assigned.
    /// </summary>
    private DateTime _myCreatedAt;
    private string _myUpdatedBy;
    private DateTime _myUpdatedAt;
    /// <summary>
    /// A null value here means not set, which stays distinct from false.
    /// </summary>
    private bool? _myIsAvailable;
    private bool? _myIsUserDefined;
    private Country _myCountry;

    public UtilityCompany()
    {
    }

    [DataMember]
    public Guid ID
    {
        get { return _myId; }
        set { _myId = value; }
    }

    [DataMember]
    public Guid CountryID
    {
        get { return _myCountryID; }
        set { _myCountryID = value; }
    }

    /// <summary>
    /// The Required and StringLength limits apply only when a DataAnnotations validator runs,
    /// because the setter accepts any string.
    /// </summary>
    [Required]
    [DataMember]
    [StringLength(255)]
    public string Name
    {
        get { return _myName; }
        set { _myName = value; }
    }

    [DataMember]
    [StringLength(255)]
    public string CreatedBy
    {
        get { return _myCreatedBy; }
        set { _myCreatedBy = value; }
    }

    [DataMember]
    public DateTime CreatedAt
    {
        get { return _myCreatedAt; }
        set { _myCreatedAt = value; }
    }

    [DataMember]
    [StringLength(255)]
    public string UpdatedBy
    {
        get { return _myUpdatedBy; }
        set { _myUpdatedBy = value; }
    }

    [DataMember]
    public DateTime UpdatedAt
    {
        get { return _myUpdatedAt; }
        set { _myUpdatedAt = value; }
    }

    [DataMember]
    public bool? IsAvailable
    {
        get { return _myIsAvailable; }
        set { _myIsAvailable = value; }
    }

    [DataMember]
    public bool? IsUserDefined
    {
        get { return _myIsUserDefined; }
        set { _myIsUserDefined = value; }
    }

    /// <summary>
    /// This has no DataMember, so it is left out of serialization, and it is not kept in sync with
    /// CountryID.
    /// </summary>
    public virtual Country Country
    {
        get { return _myCountry; }
        set { _myCountry = value; }
    }
}
