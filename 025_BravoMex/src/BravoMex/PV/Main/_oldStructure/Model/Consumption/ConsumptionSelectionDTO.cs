namespace BravoMex.PV.Main._oldStructure.Model.Consumption
{
    using System;

    /// <summary>
    /// Verbrauchsprofilerstellungsentscheidung DTO
    /// </summary>
    public class ConsumptionSelectionDTO
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ConsumptionSelectionDTO"/> is new.
        /// </summary>
        /// <value>
        ///   <c>true</c> if new; otherwise, <c>false</c>.
        /// </value>
        public bool neu { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ConsumptionSelectionDTO"/> is is tageslastprofildialog.
        /// </summary>
        /// <value>
        ///   <c>true</c> if is tageslastprofildialog; otherwise, <c>false</c>.
        /// </value>
        public bool IsTageslastprofildialog { get; set; }

        /// <summary>
        /// Gets or sets the imported unique identifier.
        /// </summary>
        /// <value>
        /// The imported unique identifier.
        /// </value>
        public Guid ImportedGuid { get; set; }

        /// <summary>
        /// Gets or sets the jahresverbrauch importierte profil.
        /// </summary>
        /// <value>
        /// The jahresverbrauch importierte profil.
        /// </value>
        public double JahresverbrauchImportedProfile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ConsumptionSelectionDTO"/> is verschieben.
        /// </summary>
        /// <value>
        ///   <c>true</c> if is verschieben; otherwise, <c>false</c>.
        /// </value>
        public bool IsVerschieben { get; set; }

        /// <summary>
        /// Gets or sets the generated profil selected unique identifier.
        /// </summary>
        /// <value>
        /// The generated profil selected unique identifier.
        /// </value>
        public Guid GeneratedProfileSelectedGuid { get; set; }

        /// <summary>
        /// Gets or sets the stromverbrauch generated profil.
        /// </summary>
        /// <value>
        /// The stromverbrauch generated profil.
        /// </value>
        public double StrombedarfGeneratedProfile { get; set; }

        /// <summary>
        /// Gets or sets the einzelverbraucher unique identifier.
        /// </summary>
        /// <value>
        /// The einzelverbraucher unique identifier.
        /// </value>
        public Guid EinzelverbraucherGuid { get; set; }
    }
}
