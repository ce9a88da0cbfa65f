/*
 * Wraps a ThermalModelData record and derives display values and flags from it: which heating and
 * hot-water parts the system type includes, yearly demands in kWh, specific demand and an
 * efficiency class, heating-rod and heat-pump text, and localized names for enum values and
 * profile names. Only Data is marked for JSON, so every derived property and the four E-global
 * arrays stay out of serialization. Nearly every member reads Data, so it must stay non-null; the
 * constructor creates it. SetCopFromHeatpumpType is the only method here that writes into Data.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ThermalModel
    {
        [JsonProperty]
        public ThermalModelData Data;

        public bool BoilerFuelTypeIsOil => Data.BoilerFuelType == BoilerFuelType.Oil;
        public bool BoilerFuelTypeIsGas => Data.BoilerFuelType == BoilerFuelType.Gas;
        public bool BoilerFuelTypeIsWood => Data.BoilerFuelType == BoilerFuelType.Wood;
        /// <summary>
        /// Gas gives 0.23 and oil 0.28; wood and any other fuel value fall through to 0.04, whereas
        /// BoilerFuelTypeString throws for unknown values.
        /// </summary>
        public double SpecificEmissionsOfBoilerFuel => BoilerFuelTypeIsGas ? 0.23 : (BoilerFuelTypeIsOil ? 0.28 : 0.04);

        /// <summary>
        /// Each of the six system types pairs one generator (rod or heat pump) with hot water,
        /// heating or both, so exactly one of HasHeizstab/HasWaermepumpe and at least one of
        /// HasWarmwasser/HasHeizung is true for any listed type.
        /// </summary>
        public bool HasHeizstab => Data.SystemType == ThermalSystemType.HeizstabNurHeizung || Data.SystemType == ThermalSystemType.HeizstabWarmwasserHeizung || Data.SystemType == ThermalSystemType.HeizstabNurWarmwasser;
        public bool HasWaermepumpe => Data.SystemType == ThermalSystemType.WaermepumpeNurWarmwasser || Data.SystemType == ThermalSystemType.WaermepumpeNurHeizung || Data.SystemType == ThermalSystemType.WaermepumpeWarmwasserHeizung;
        public bool HasWarmwasser => Data.SystemType == ThermalSystemType.HeizstabNurWarmwasser || Data.SystemType == ThermalSystemType.HeizstabWarmwasserHeizung || Data.SystemType == ThermalSystemType.WaermepumpeNurWarmwasser || Data.SystemType == ThermalSystemType.WaermepumpeWarmwasserHeizung;
        public bool HasHeizung => Data.SystemType == ThermalSystemType.HeizstabWarmwasserHeizung || Data.SystemType == ThermalSystemType.HeizstabNurHeizung || Data.SystemType == ThermalSystemType.WaermepumpeNurHeizung || Data.SystemType == ThermalSystemType.WaermepumpeWarmwasserHeizung;

        public ThermalModel()
        {
            Data = new ThermalModelData();
        }

        /// <summary>
        /// Dividing by 3 600 000, the number of joules in one kWh, turns the stored demands into
        /// kWh. Only the parts the system type covers are summed, and the sum is rounded once.
        /// Example: heating 36e9 and hot water 7.2e9 give 43.2e9 / 3.6e6 = 12000 kWh; a
        /// hot-water-only type gives 2000.
        /// </summary>
        public double GesamtWaermebedarfInKWh => Math.Round(((HasHeizung ? Data.HeatingProfileEHeatingTargetYear : 0)
                                                           + (HasWarmwasser ? Data.WarmWaterProfileYearlyEnergyDemand : 0)) / (3600 * 1000));
        public string GesamtWaermebedarfInKWhString => $"{GesamtWaermebedarfInKWh}";

        /// <summary>
        /// Both properties return the same rounded kWh per area. A zero area makes the double
        /// division produce infinity, or NaN when the demand is also zero, and that text is shown.
        /// </summary>
        public string SpezifischerWaermeBedarfInKwhm2String => $"{Math.Round(GesamtWaermebedarfInKWh / Data.HeatingProfileAreaEffective)}";
        public string SpezifischerWaermeBedarf => $"{Math.Round(GesamtWaermebedarfInKWh / Data.HeatingProfileAreaEffective)}";

        /// <summary>
        /// Unlike GesamtWaermebedarfInKWh, these ignore the system type and report the raw demand
        /// even when that part is not in use. Each pair of properties is identical.
        /// </summary>
        public string HeizbedarfInKWh => $"{Math.Round(Data.HeatingProfileEHeatingTargetYear / (3600 * 1000))}";
        public string Heizbedarf => $"{Math.Round(Data.HeatingProfileEHeatingTargetYear / (3600 * 1000))}";
        public string WarmwasserbedarfInKWh => $"{Math.Round(Data.WarmWaterProfileYearlyEnergyDemand / (3600 * 1000))}";
        public string Warmwasserbedarf => $"{Math.Round(Data.WarmWaterProfileYearlyEnergyDemand / (3600 * 1000))}";

        /// <summary>
        /// Last() throws on an empty array, so at least one step must exist. Taking the final step
        /// as the maximum is only correct if the steps are stored in ascending order.
        /// </summary>
        public double HeizstabMaxLeistung => Data.StorageTankHeatingRodPowerSteps.Last() / 1000.0;
        /// <summary>
        /// Two decimals in the current culture. Example: 8500 W gives "8.5 kW" under an English
        /// culture and "8,5 kW" under a German one. The property below drops the unit.
        /// </summary>
        public string WaermepumpenLeistungString => $"{Math.Round(Data.HeatPumpNominalPower / 1000.0, 2).ToString(System.Globalization.CultureInfo.CurrentCulture)} kW";
        public string WaermepumpenLeistung => $"{Math.Round(Data.HeatPumpNominalPower / 1000.0, 2).ToString(System.Globalization.CultureInfo.CurrentCulture)}";

        public string HeizstabInfoText
        {
            get
            {
                // A stepless rod is described by its maximum only. Otherwise every step is listed
                // in watts / 1000 at one decimal. Example: steps {2000, 4000, 6000} become the
                // Stufen label, then "2, 4, 6 kW".
                if (Data.StorageTankHasHeatingRodSteplessPowerOutput)
                {
                    return string.Format(Resources.RS_StufenlosVon0BisXkW, Math.Round(HeizstabMaxLeistung, 1).ToString(System.Globalization.CultureInfo.CurrentCulture));
                }
                else
                {
                    string text = Resources.RS_Stufen + " ";

                    for (int i = 0; i < Data.StorageTankHeatingRodPowerSteps.Length; i++)
                    {
                        text += Math.Round(Data.StorageTankHeatingRodPowerSteps[i] / 1000.0, 1).ToString(System.Globalization.CultureInfo.CurrentCulture);

                        // The separator is skipped after the last step, so no trailing comma
                        // appears before the unit.
                        if (i < Data.StorageTankHeatingRodPowerSteps.Length - 1)
                        {
                            text += ", ";
                        }
                    }
                    text += " kW";
                    return text;
                }
            }
        }
        public string EnergieEffizienzklasse
        {
            get
            {
                // Uses the already rounded total, so the class can differ from one based on
                // unrounded demand. Each threshold is an inclusive upper bound. Example: 12000 kWh
                // over 150 m² gives 80, which lands in "B". NaN from a zero area fails every
                // comparison and returns "G".
                var hmse = GesamtWaermebedarfInKWh / Data.HeatingProfileAreaEffective;

                if (hmse <= 25) return "A+2";
                else if (hmse <= 50) return "A+1";
                else if (hmse <= 75) return "A";
                else if (hmse <= 100) return "B";
                else if (hmse <= 130) return "C";
                else if (hmse <= 160) return "D";
                else if (hmse <= 200) return "E";
                else if (hmse <= 250) return "F";
                else return "G";
            }
        }
        /// <summary>
        /// The COP is printed unrounded in the current culture after the rounded power, e.g. "8.5
        /// kW, COP 3.8".
        /// </summary>
        public string WaermepumpeInfoText => WaermepumpenLeistungString + ", COP " + Data.HeatPumpNominalCOP.ToString(System.Globalization.CultureInfo.CurrentCulture);

        /// <summary>
        /// The four arrays are plain storage with no validation. They are not serialized, and no
        /// member of this class reads them, so callers must fill them again after loading from
        /// JSON.
        /// </summary>
        private double[] eGlobalNorth;
        private double[] eGlobalEast;
        private double[] eGlobalSouth;
        private double[] eGlobalWest;
        public double[] EGlobalNorth
        {
            get
            {
                return eGlobalNorth;
            }
            set
            {
                eGlobalNorth = value;
            }
        }
        public double[] EGlobalEast
        {
            get
            {
                return eGlobalEast;
            }
            set
            {
                eGlobalEast = value;
            }
        }
        public double[] EGlobalSouth
        {
            get
            {
                return eGlobalSouth;
            }
            set
            {
                eGlobalSouth = value;
            }
        }
        public double[] EGlobalWest
        {
            get
            {
                return eGlobalWest;
            }
            set
            {
                eGlobalWest = value;
            }
        }

        /// <summary>
        /// Instance shortcut for the static overload, using the model's current system type.
        /// </summary>
        public string GetSystemTypeString()
        {
            return GetSystemTypeString(Data.SystemType);
        }

        public static string GetSystemTypeString(ThermalSystemType thermalSystemType)
        {
            // The result joins the generator label and the usage label with " - ". Any value
            // outside the six handled cases throws rather than returning a fallback.
            switch (thermalSystemType)
            {
                case ThermalSystemType.HeizstabNurWarmwasser:
                    return $"{Resources.RS_Heizstab} - {Resources.RS_NurWarmwasser}";
                case ThermalSystemType.HeizstabNurHeizung:
                    return $"{Resources.RS_Heizstab} - {Resources.RS_NurHeizung}";
                case ThermalSystemType.HeizstabWarmwasserHeizung:
                    return $"{Resources.RS_Heizstab} - {Resources.RS_WarmwasserUndHeizung}";
                case ThermalSystemType.WaermepumpeNurWarmwasser:
                    return $"{Resources.RS_Wärmepumpe} - {Resources.RS_NurWarmwasser}";
                case ThermalSystemType.WaermepumpeNurHeizung:
                    return $"{Resources.RS_Wärmepumpe} - {Resources.RS_NurHeizung}";
                case ThermalSystemType.WaermepumpeWarmwasserHeizung:
                    return $"{Resources.RS_Wärmepumpe} - {Resources.RS_WarmwasserUndHeizung}";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #region Static functions

        public static string TranslateProfileName(string name)
        {
            // Matching is exact and case-sensitive on the stored profile name, including spaces
            // and hyphens. A name that does not match, including null, returns the "unknown"
            // resource instead of throwing.
            switch (name)
            {
                case @"1-Stunde-am-Tag":
                    return Resources.RS_WarmwasserProfil_1StundeamTag;
                case @"Behoerde":
                    return Resources.RS_WarmwasserProfil_Behoerde;
                case @"Buerogebaeude":
                    return Resources.RS_WarmwasserProfil_Buerogebaeude;
                case @"Einfamilienhaus_Abendspitze":
                    return Resources.RS_WarmwasserProfil_EinfamilienhausAbendspitze;
                case @"Einfamilienhaus_Morgenspitze":
                    return Resources.RS_WarmwasserProfil_EinfamilienhausMorgenspitze;
                case @"Einzelhandelsgeschaeft":
                    return Resources.RS_WarmwasserProfil_Einzelhandelsgeschaeft;
                case @"Ganzjahrescamping":
                    return Resources.RS_WarmwasserProfil_Ganzjahrescamping;
                case @"Hallenbad":
                    return Resources.RS_WarmwasserProfil_Hallenbad;
                case @"Hotel":
                    return Resources.RS_WarmwasserProfil_Hotel;
                case @"Jugendherberge":
                    return Resources.RS_WarmwasserProfil_Jugendherberge;
                case @"Kesselzusatzwasser":
                    return Resources.RS_WarmwasserProfil_Kesselzusatzwasser;
                case @"Konstanter Lastgang":
                    return Resources.RS_WarmwasserProfil_KonstanterLastgang;
                case @"Krankenhaus":
                    return Resources.RS_WarmwasserProfil_Krankenhaus;
                case @"Mehrfamilienhaus - VDI6002":
                    return Resources.RS_WarmwasserProfil_MehrfamilienhausVDI6002;
                case @"Mehrfamilienhaus":
                    return Resources.RS_WarmwasserProfil_Mehrfamilienhaus;
                case @"Seniorenwohnheim":
                    return Resources.RS_WarmwasserProfil_Seniorenwohnheim;
                case @"Sommercamping":
                    return Resources.RS_WarmwasserProfil_Sommercamping;
                case @"Studentenheim mit Mensa":
                    return Resources.RS_WarmwasserProfil_StudentenheimMitMensa;
                case @"Studentenheim ohne Mensa":
                    return Resources.RS_WarmwasserProfil_StudentenheimOhneMensa;
                case @"Verbrauch nur nachts":
                    return Resources.RS_WarmwasserProfil_VerbrauchNurNachts;
                default:
                    return Resources.RS_Unbekannt;
            }
        }

        #endregion

        /// <summary>
        /// Each supported type overwrites the nominal COP and the three COP fields for the fixed
        /// operating points together, so the values always come from one set. Only 1, 2 and 3 are
        /// accepted. Any other number throws before Data is touched, so the previous values are
        /// kept.
        /// </summary>
        public void SetCopFromHeatpumpType(int heatpumpType)
        {
            switch (heatpumpType)
            {
                case 1:
                    Data.HeatPumpNominalCOP = 3.1;
                    Data.HeatPumpCOP_Am7_W35 = 2.31;
                    Data.HeatPumpCOP_A10_W35 = 4.28;
                    Data.HeatPumpCOP_A7_W35 = 3.98;
                    break;
                case 2:
                    Data.HeatPumpNominalCOP = 3.8;
                    Data.HeatPumpCOP_Am7_W35 = 2.8;
                    Data.HeatPumpCOP_A10_W35 = 4.83;
                    Data.HeatPumpCOP_A7_W35 = 4.48;
                    break;
                case 3:
                    Data.HeatPumpNominalCOP = 4.4;
                    Data.HeatPumpCOP_Am7_W35 = 3.58;
                    Data.HeatPumpCOP_A10_W35 = 5.1;
                    Data.HeatPumpCOP_A7_W35 = 5.19;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public string BoilerFuelTypeString
        {
            get
            {
                // Strict counterpart to SpecificEmissionsOfBoilerFuel: an unknown fuel value
                // raises ArgumentOutOfRangeException here instead of being treated like wood.
                switch (Data.BoilerFuelType)
                {
                    case BoilerFuelType.Oil:
                        return Resources.RS_Oel;
                    case BoilerFuelType.Gas:
                        return Resources.RS_Gas;
                    case BoilerFuelType.Wood:
                        return Resources.RS_Holz;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
