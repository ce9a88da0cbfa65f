/*
 * Holds a loan's parameters in a data object that is serialized as the model's only opt-in member.
 * The model derives the borrowed amount and a localized repayment-interval label from those
 * values.
 */
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models;

[JsonObject(MemberSerialization.OptIn)]
public class CreditModel
{
    public CreditModel()
    {
        Data = new CreditModelData();
    }

    [JsonProperty]
    public CreditModelData Data;

    public double GetFremdkapital(double gesamtInvestionskosten)
    {
        // Fremdkapitalspezifisch acts as a switch: below 0.01, including the default 0,
        // Fremdkapital is an absolute amount; otherwise Fremdkapital is a share of the total
        // investment, e.g. 0.6 × 20000 = 12000.
        if (Data.Fremdkapitalspezifisch < 0.01)
        {
            return Data.Fremdkapital;
        }
        else
        {
            return Data.Fremdkapital * gesamtInvestionskosten;
        }
    }

    public string GetTilgungsfristString()
    {
        // The double is truncated to int before matching, so 2.7 compares as 2; any value that
        // matches no case, including negatives, yields the yearly text.
        switch ((int)Data.Tilgungsfrist)
        {
            case (int)TilgungsfristeEnum.Monatlich:
                return Resources.RS_monatlich_klein;
            case (int)TilgungsfristeEnum.Vierteljährlich:
                return Resources.RS_vierteljaehrlich;
            case (int)TilgungsfristeEnum.Halbjährlich:
                return Resources.RS_halbjährlich;
            default:
                return Resources.RS_jährlich;
        }
    }
}

public class CreditModelData
{
    internal CreditModelData()
    {
        Kreditname = string.Empty;
        Kreditsumme = 0;
        Kreditzins = 0;
        KreditLaufzeit = 0;
        Fremdkapital = 0;
        Auszahlungsrate = 0;
        Fremdkapitalspezifisch = 0;
        AnnuitaetenKredit = false;
        Anlaufjahre = 0;
        Tilgungsfrist = 0; //monatlich
    }

    public double Anlaufjahre { get; set; }

    public bool AnnuitaetenKredit { get; set; }

    public double Auszahlungsrate { get; set; }

    public double Fremdkapital { get; set; }

    public double Fremdkapitalspezifisch { get; set; }

    public double KreditLaufzeit { get; set; }

    public string Kreditname { get; set; }

    public double Kreditsumme { get; set; }

    public double Kreditzins { get; set; }

    public double Tilgungsfrist { get; set; }
}
