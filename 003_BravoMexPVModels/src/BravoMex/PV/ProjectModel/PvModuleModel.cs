using QuareTix.Common;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.ProjectModel;

[JsonObject(MemberSerialization.OptIn)]
public class PvModuleModel
{
    [JsonProperty]
    public ProductsPVModule Data { get; set; }


    public PvModuleModel()
    {
        Data = new ProductsPVModule();
    }

    public double CalcGeneratorleistung(int anzahl)
    {
        // Module count times rated power in kW, e.g. 20 modules at 400 W give 8.0.
        return anzahl * NennleistungInKw();
    }

    public double CalcGeneratorleistungUI(int anzahl)
    {
        // Uses MPP voltage times MPP current instead of rated power, e.g. 10 modules at 40 V and
        // 10 A give 10 * 400 / 1000 = 4.0.
        return anzahl * SpannungImMpp() * StromImMpp() / 1000;
    }

    /// <summary>
    /// Returnt die Systemspannungserhöhung.
    /// siehe "Systemspannungserhöhungen" Seite111 aus "DIN EN 62548 (VDE 0126-23): 2017-09", Quelle: "http://vde-verlag.de"
    /// </summary>
    /// <returns></returns>
    public double ErhoehungU0()
    {
        return Data.IncreaseU0;
    }

    /// <summary>
    /// Fläche des Moduls in m²
    /// </summary>
    /// <returns></returns>
    public double Flaeche()
    {
        // Height and width are stored in millimetres; 1700 by 1000 gives 1.7 m².
        return Data.Height / 1000.0 * Data.Width / 1000.0;
    }

    /// <summary>
    /// Returnt: s. Resources "Nennleistung: xxx kWpk"
    /// </summary>
    public string LeistungsText()
    {
        // Converts the rated power to kW and rounds it before adding the peak unit text.
        return Resources.RS_Nennleistung + $" {NennleistungInKw().Round(4)} {Resources.RS_KW_Peak}";
    }

    /// <summary>
    /// Returnt die maximale Systemspannung.
    /// </summary>
    /// <returns></returns>
    public double MaxSystemspannung()
    {
        return Data.MaxSysVoltage;
    }

    public bool NeedsTrafoWr()
    {
        return Data.OnlyTransformerInverter;
    }

    /// <summary>
    /// Nennleistung des Moduls in kWp
    /// </summary>
    public double NennleistungInKw()
    {
        // Rated power is stored in watts, so 400 becomes 0.4.
        return Data.SpecifiedOutputPower / 1000.0;
    }

    /// <summary>
    /// Höhe des Modules in m
    /// </summary>
    /// <returns></returns>
    public double HoeheInMetern()
    {
        return Data.Height / 1000.0;
    }

    /// <summary>
    /// Breite des Moduls in m
    /// </summary>
    /// <returns></returns>
    public double BreiteInMetern()
    {
        return Data.Width / 1000.0;
    }

    public double SpannungImMpp()
    {
        return Data.MPP_Voltage;
    }

    public double LeerlaufSpannung()
    {
        return Data.OpenCircuitVoltage;
    }

    public double StromImMpp()
    {
        return Data.MPP_Current;
    }

    public double Strom_KurzSchluss()
    {
        return Data.ShortCircuitCurrent;
    }

    /// <summary>
    /// Returnt: s. Resources "Modell: xxx"
    /// </summary>
    public string TypenText()
    {
        return Resources.RS_Modell + $" {Data.Name}";
    }
}
