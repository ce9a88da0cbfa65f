/*
 * Holds project header data as ValueForGui fields, each captioned through a lambda returning a
 * resource string, plus a CustomerModel and an AbbildungenModel. ProjectInfoModel owns one
 * ProjectInfoModelData and exposes it to Json.NET as its only serialized member. The data class
 * carries no Json attribute, so all of its public properties follow Json.NET's default opt-out
 * rules.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;


namespace BravoMex.PV.Models
{
  public class ProjectInfoModelData
  {
    /// <summary>
    /// Internal, so code outside this assembly cannot create the data directly. Every text field
    /// starts as an empty string rather than null.
    /// </summary>
    internal ProjectInfoModelData()
    {
      Projekttitel = new ValueForGui<string>(r => Resources.RS_Projekttitel) { Value = string.Empty };
      Projektnummer = new ValueForGui<string>(r => Resources.RS_Angebotsnummer) { Value = string.Empty };
      Bearbeiterin = new ValueForGui<string>(r => Resources.RS_BearbeiterIn) { Value = string.Empty };
      // Today's date at midnight, from one reading of the clock.
      InbetriebnahmeDatum = new ValueForGui<DateTime>(r => Resources.RS_DatumInbetriebnahme, r => Resources.RS_Inbetriebnahme) { Value = DateTime.Today };
      Projektbeschreibung = new ValueForGui<string>(r => Resources.RS_Projektbeschreibung) { Value = string.Empty };
      // The image gets a caption but no initial Value.
      Projektabbildung = new ValueForGui<Image>(r => Resources.RS_Projektabbildung);
      // Customer details and the AbbildungenModel start as freshly constructed models.
      CustomerDetails = new CustomerModel();
      AnlagenStandort = new ValueForGui<string>(r => Resources.RS_Anschrift) { Value = string.Empty };
      AbbildungenModel = new AbbildungenModel();
    }


    public ValueForGui<string> AnlagenStandort { get; set; }

    public ValueForGui<string> Bearbeiterin { get; set; }

    public CustomerModel CustomerDetails { get; set; }

    public ValueForGui<DateTime> InbetriebnahmeDatum { get; set; }

    public ValueForGui<Image> Projektabbildung { get; set; }

    public ValueForGui<string> Projektbeschreibung { get; set; }

    public ValueForGui<string> Projektnummer { get; set; }
    public ValueForGui<string> Projekttitel { get; set; }
    public AbbildungenModel AbbildungenModel { get; set; }
  }


  [JsonObject(MemberSerialization.OptIn)]
  public class ProjectInfoModel
  {
    public ProjectInfoModel()
    {
      Data = new ProjectInfoModelData();
    }


    [JsonProperty]
    public ProjectInfoModelData Data { get; set; }
  }
}
