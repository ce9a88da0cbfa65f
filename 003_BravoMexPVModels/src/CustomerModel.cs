/*
 * Wraps the customer contact data for Json.NET, which serializes only Data, and formats contact
 * lines that collapse to an empty string when their value is empty.
 */
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;


namespace BravoMex.PV.Models
{
  [JsonObject(MemberSerialization.OptIn)]
  public class CustomerModel
  {
    public CustomerModel()
    {
      Data = new CustomerModelData();
    }


    [JsonProperty]
    public CustomerModelData Data { get; set; }

    public string TelefonText
    {
      // Only an exact empty string hides the line; a null Value is not equal to "" and reaches
      // GetCaptionAndValue.
      get { return Data.Telefon.Value == "" ? "" : Data.Telefon.GetCaptionAndValue(); }
    }

    public string FaxText
    {
      get { return Data.Telefax.Value == "" ? "" : Data.Telefax.GetCaptionAndValue(); }
    }

    public string MailText
    {
      get { return Data.Mail.Value == "" ? "" : Data.Mail.GetCaptionAndValue(); }
    }

    public string AnsprechpartnerText
    {
        // Returns just the label and colon, not the Ansprechpartner value itself.
        get { return Data.Ansprechpartner.Value == "" ? "" : Resources.RS_Ansprechpartner + @": "; }
    }
  }
}
