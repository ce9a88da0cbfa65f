/*
 * Public fields bundle one surface's settings for a meteo calculation: number, IAM, Albedo array,
 * angles in radians, a sorted shading table, tracking options, transposition and backside model
 * choices, mounting-structure geometry, and references to EnergieBilanz and BilanzzoneMeteo. The
 * constructor sets defaults, and Equals compares a subset of the fields.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Models
{
    public class MeteoDTO
    {
        public string ModelflaechenNr;

        public double IAM;
        public double[] Albedo;
        public SortedList<double, double> Verschattung360Grad;
        public double NeigungRad;
        public double AusrichtungRad;
        public bool DiffuseOnly;
        public double VerschattungProzent;
        public bool IsHorizontVerschattung;
        public int KindOfTracking;
        public bool Backtracking;
        public double GroundUtilization;
        public double RotationLimitOne;
        public double RotationLimitTwo;
        public EnergieBilanz EBilanz;
        public BilanzzoneMeteo EBilanzMeteo;
        public TranspositionModelType TranspositionModel;
        public string BacksideIrradianceModel;
        public double ShadingByMountingStructure;
        public double HeightFromGroundOfMountingStructure;
        public double RowDistanceOfMountingStructure;
        public double WidthOfMountingStructure;

        /// <summary>
        /// Albedo and Verschattung360Grad stay null here, so a caller must assign
        /// Verschattung360Grad before Equals is used. BacksideIrradianceModel stores the ViewFactor
        /// enum name as a string.
        /// </summary>
        public MeteoDTO()
        {
            ModelflaechenNr = string.Empty;
            DiffuseOnly = false;
            EBilanz = null;
            EBilanzMeteo = null;
            TranspositionModel = TranspositionModelType.Perez;
            BacksideIrradianceModel = MeteoBacksideIrradianceModelType.ViewFactor.ToString();
            ShadingByMountingStructure = 0.1;
            HeightFromGroundOfMountingStructure = 1;
            RowDistanceOfMountingStructure = 3;
            WidthOfMountingStructure = 2;
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals. It leaves out EBilanz,
        /// EBilanzMeteo, BacksideIrradianceModel and the four mounting-structure fields, so two
        /// objects that differ only there count as equal. A null obj throws.
        /// </summary>
        public bool Equals(MeteoDTO obj)
        {
            var istGleich = true;
            istGleich &= (ModelflaechenNr == obj.ModelflaechenNr);
            istGleich &= (IAM == obj.IAM);
            // Two Albedo arrays match when they are the same reference, including both null, or
            // when both are non-null and equal element by element.
            istGleich &= (Albedo == obj.Albedo || (Albedo != null && obj.Albedo != null && Albedo.SequenceEqual(obj.Albedo)));
            istGleich &= (NeigungRad == obj.NeigungRad);
            istGleich &= (AusrichtungRad == obj.AusrichtungRad);
            istGleich &= (DiffuseOnly == obj.DiffuseOnly);
            istGleich &= (KindOfTracking == obj.KindOfTracking);
            istGleich &= (Backtracking == obj.Backtracking);
            istGleich &= GroundUtilization == obj.GroundUtilization;
            istGleich &= RotationLimitOne == obj.RotationLimitOne;
            istGleich &= RotationLimitTwo == obj.RotationLimitTwo;

            istGleich &= (VerschattungProzent == obj.VerschattungProzent);

            istGleich &= (IsHorizontVerschattung == obj.IsHorizontVerschattung);
            // Only the counts are checked here; both lists must be non-null, or Count throws.
            istGleich &= (Verschattung360Grad.Count == obj.Verschattung360Grad.Count);
            
            istGleich &= TranspositionModel == obj.TranspositionModel;
            // Returning early when counts differ keeps the ElementAt calls below within range for
            // both lists.
            if (!istGleich)
                return istGleich;

            // Both lists are SortedLists, so matching by position compares entries in key order.
            // For example, {0:5, 90:10} against {0:5, 90:12} passes index 0 and fails at index 1
            // on the value.
            for (var i = 0; i < Verschattung360Grad.Count; i++)
            {
                var e = Verschattung360Grad.ElementAt(i);
                var c = obj.Verschattung360Grad.ElementAt(i);

                // Key and value use Equals rather than ==, so NaN matches NaN here, unlike the ==
                // checks above.
                istGleich = istGleich && (e.Key.Equals(c.Key));
                istGleich = istGleich && (e.Value.Equals(c.Value));
            }

            return istGleich;
        }

    }
}
