/*
 * Groups the customer contact fields for display, each wrapped in a ValueForGui<string> whose
 * label texts come from Resources and whose value starts empty. The constructor is internal, so
 * instances are created only from within this assembly. Every property starts non-null, but each
 * has a public setter that can replace it.
 */
using System.Linq.Expressions;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class CustomerModelData
    {
        internal CustomerModelData()
        {
            // Customer number, phone and fax pass a second resource text as a second lambda; the
            // other fields pass only one. Each Value starts as string.Empty rather than null.
            Kundennummer = new ValueForGui<string>(_ => Resources.RS_Kundennummer, _ => Resources.RS_Kundennr){Value = string.Empty};
            Ansprechpartner = new ValueForGui<string>(_ => Resources.RS_Ansprechpartner) { Value = string.Empty };
            Unternehmen = new ValueForGui<string>(_ => Resources.RS_Unternehmen) { Value = string.Empty };
            Telefon = new ValueForGui<string>(_ => Resources.RS_Telefon, _ => Resources.RS_Tel) { Value = string.Empty };
            Telefax = new ValueForGui<string>(_ => Resources.RS_Telefax, _ => Resources.RS_Fax) { Value = string.Empty };
            Mail = new ValueForGui<string>(_ => Resources.RS_Mail) { Value = string.Empty };
            KundenAdresse = new ValueForGui<string>(_ => Resources.RS_Anschrift) { Value = string.Empty };
        }

        public ValueForGui<string> Kundennummer { get; set; }
        public ValueForGui<string> Ansprechpartner { get; set; }
        public ValueForGui<string> Unternehmen { get; set; }
        public ValueForGui<string> Telefon { get; set; }
        public ValueForGui<string> Telefax { get; set; }
        public ValueForGui<string> Mail { get; set; }
        public ValueForGui<string> KundenAdresse { get; set; }
    }
}
