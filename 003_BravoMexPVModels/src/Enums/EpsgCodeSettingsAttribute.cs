using System;

namespace BravoMex.PV.Models.Enums;

/// <summary>
/// Attribut, welches Metadaten zu einem <see cref="EpsgCode"/> liefert.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class EpsgCodeSettingsAttribute : Attribute
{
    /// <summary>
    /// Readonly and set only in the constructor, so the code cannot change after the attribute is
    /// applied to an enum field.
    /// </summary>
    private readonly EpsgCode _epsgCode;

    /// <summary>
    /// Verwendeter <see cref="EpsgCode"/>.
    /// </summary>
    public EpsgCode EpsgCode
    {
        get { return _epsgCode; }
    }

    public EpsgCodeSettingsAttribute(EpsgCode code)
    {
        _epsgCode = code;
    }
}
