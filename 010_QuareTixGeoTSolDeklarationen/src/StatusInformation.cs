/*
 * Defines the message categories and message sources, plus a status message whose properties are
 * set once, in the constructor, after validation. The constructor checks each enum argument
 * against a set of accepted values. It forbids NoPage as either page for model-validation messages
 * and requires a non-empty short text. Only after all checks pass are the properties assigned.
 * Check appends the message itself to the list it is given.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Deklarationen
{
    /// <summary>
    /// Fehler is 0 and the rest follow implicitly, so Warnung is 1, Information 2 and Debug 3.
    /// </summary>
    public enum MessageCategory {Fehler=0, Warnung, Information, Debug};
    /// <summary>
    /// ModelValidation is 0 and the later sources count up to Startup at 3.
    /// </summary>
    public enum MessageSource {ModelValidation=0, Simulation, Wirtschaftlichkeit, Startup}

    public partial class StatusMessage : IModelCheckable
    {
        //annotations
        public MessageCategory Category {get; private set;}
        public MessageSource Origin { get; private set; }

        //modelvalidation
        public PageId SourcePage { get; private set; }
        public PageId TargetPage { get; private set; }

        //general part
        public string  ShortText { get; private set; }
        public string  HelpInfo { get; private set; }

        /// <summary>
        /// Joins every property except HelpInfo; e.g. Origin Simulation, Category Warnung and pages
        /// HeizungPageID to NoPage give "Quelle: Simulation, Kategorie: Warnung, Seiten:
        /// HeizungPageID -&gt; NoPage, Kurztext: " followed by the short text.
        /// </summary>
        public override string ToString()
        {
            return "Quelle: "+Origin+", Kategorie: "+Category+", Seiten: "+SourcePage+" -> "+TargetPage+", Kurztext: "+ShortText;
        }

        public StatusMessage(MessageCategory c, MessageSource o, PageId s, PageId t, string shortText, string helpInfo)
        {
            // The empty cases only let named values through; an out-of-range cast such as
            // (MessageCategory)7 reaches default and throws.
            switch (c)
            {
                case MessageCategory.Fehler:
                    break;
                case MessageCategory.Warnung:
                    break;
                case MessageCategory.Information:
                    break;
                case MessageCategory.Debug:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(c));
            }


            switch (o)
            {
                case MessageSource.ModelValidation:
                    break;
                case MessageSource.Simulation:
                    break;
                case MessageSource.Wirtschaftlichkeit:
                    break;
                case MessageSource.Startup:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(o));
            }

            // The source page must be one of the listed values; AnlagenauswahlPageID,
            // GraphViewerId and ProjektberichtPageID are not listed, so they reach default and
            // throw just like undefined values.
            switch (s)
            {
                case PageId.StartPageID:
                    break;
                case PageId.ProjektdatenPageID:
                    break;
                case PageId.HeizungPageID:
                    break;
                case PageId.TrinkwarmwasserPageID:
                    break;
                case PageId.WaermeerzeugerPageID:
                    break;
                case PageId.WaermequellePageID:
                    break;
                case PageId.SpeicherPageID:
                    break;
                case PageId.KollektorauswahlPageID:
                    break;
                case PageId.PhotovoltaikauswahlPageID:
                    break;
                case PageId.WirtschaftlichkeitPageID:
                    break;
                case PageId.SimulationsergebnisPageID:
                    break;
                case PageId.NoPage:
                    // NoPage is accepted only when the origin is not ModelValidation, so a
                    // Simulation message may have no page but a validation message may not.
                    if (MessageSource.ModelValidation == o)
                        throw new Exception("Eine Meldung der Modellvalitierung hat als Quelle NoPage; Zieldetail("+t+"), Category("+c+")");
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(s));
            }

            // The target page uses the same accepted set and the same NoPage rule as the source
            // page.
            switch (t)
            {
                case PageId.StartPageID:
                    break;
                case PageId.ProjektdatenPageID:
                    break;
                case PageId.HeizungPageID:
                    break;
                case PageId.TrinkwarmwasserPageID:
                    break;
                case PageId.WaermeerzeugerPageID:
                    break;
                case PageId.WaermequellePageID:
                    break;
                case PageId.SpeicherPageID:
                    break;
                case PageId.KollektorauswahlPageID:
                    break;
                case PageId.PhotovoltaikauswahlPageID:
                    break;
                case PageId.WirtschaftlichkeitPageID:
                    break;
                case PageId.SimulationsergebnisPageID:
                    break;
                case PageId.NoPage:
                    if (MessageSource.ModelValidation == o)
                        throw new Exception("Eine Meldung der Modellvalitierung hat als Ziel NoPage; Quelldetail("+s+"), Category("+c+")");
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(t));
            }

            // helpInfo gets no such check and may be null; a shortText made only of whitespace
            // also passes the empty-string test below.
            if (null==shortText)
                throw new ArgumentNullException("shortText");

            if(""==shortText)
                throw new ArgumentException("(shortText.Equals(\"\")=true");

            // Properties are assigned only after every check has passed, so a constructor that
            // throws leaves nothing half-set.
            Origin=o;
            Category=c;
            SourcePage=s;
            TargetPage=t;
            ShortText=shortText;
            HelpInfo=helpInfo;
        }

        /// <summary>
        /// Adds this same instance without copying it; calling Check twice with the same list adds
        /// the message twice.
        /// </summary>
        public void Check(List<StatusMessage> messages)
        {
            if (null == messages)
                throw new ArgumentNullException(nameof(messages));
            messages.Add(this);
        }
    }
}
