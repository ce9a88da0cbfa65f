/*
 * Models one node in a tree of report content items, where Data holds the item's Id, its Checked
 * state and a list of child models, and only Data is serialized through Newtonsoft's opt-in mode.
 * Page-break, heading, option-visibility and restriction settings are not stored on the instance.
 * They are read by reflection from a ReportContentItemSettingsAttribute on the ReportContentItemId
 * enum member that matches Data.Id, and the lookup is repeated on every access. GuiText maps each
 * Id to localized resource strings, and RestrictionText turns the restriction bits into one
 * localized sentence. DeepCopyTo copies a whole subtree into an existing target model.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Resources.CountryNames;

namespace BravoMex.PV.Models
{
   /// <summary>
   /// Represent an ReportContentItem
   /// </summary>
   [JsonObject(MemberSerialization.OptIn)]
   public class ReportContentItemModel
   {
      #region Properties

      /// <summary>
      /// Report persistence data.
      /// </summary>
      [JsonProperty]
      public ReportContentItemModelData Data { get; set; }

      #endregion

      /// <summary>
      /// New instance
      /// </summary>
      public ReportContentItemModel()
      {
         // Data is created here so it is set right after construction; DeepCopyTo depends on this
         // because it writes into copy.Data and its Childs list without creating them.
         Data = new ReportContentItemModelData();
      }

      /// <summary>
      /// Does a deep copy into target.
      /// </summary>
      public void DeepCopyTo(ReportContentItemModel copy)
      {
         // Only Id, Checked and the children are written, and they go into the target's existing
         // Data object rather than a new one.
         copy.Data.Id = Data.Id;
         copy.Data.Checked = Data.Checked;
         // The target's old children are removed first, so the copy ends up with exactly the
         // source's children instead of a merged list.
         copy.Data.Childs.Clear();
         foreach (var child in Data.Childs)
         {
            // Each child gets a new model and recurses depth-first, so the copy shares no child
            // model objects with the source at any depth.
            var childCopy = new ReportContentItemModel();
            child.DeepCopyTo(childCopy);
            copy.Data.Childs.Add(childCopy);
         }

      }

      /// <summary>
      /// Reads the attribute's flags each time it is accessed, so it throws the same exception as
      /// Settings when the enum member has no settings attribute.
      /// </summary>
      private ReportContentItemFlags Flags
      {
         get
         {
            return Settings.Flags;
         }
      }

      /// <summary>
      /// Like Flags, this goes through Settings on each access and carries the same reflection cost
      /// and the same exception.
      /// </summary>
      private ReportContentItemSystemRestriction Restrictions
      {
         get
         {
            return Settings.Restrictions;
         }
      }
      public bool ForcePageBreakBeforeHeading
      {
         get
         {
            // The page break applies when the ForcePageBreakBeforeHeading bit is set in the
            // attribute's flags.
            return ((Flags & ReportContentItemFlags.ForcePageBreakBeforeHeading) != 0);
         }
      }
      /// <summary>
      /// True if the report item creates a heading in print output.
      /// </summary>
      public bool CreateHeading
      {
         get
         {
            // The test is inverted: a heading is produced when the NoHeading bit is clear, so an
            // item with no flags set gets a heading.
            return ((Flags & ReportContentItemFlags.NoHeading) == 0);
         }
      }

      /// <summary>
      /// True if this item (and all its childs) should appear in user options
      /// </summary>
      public bool VisibleInOptions
      {
         get
         {
            // Inverted like CreateHeading: the item is visible unless the NotVisibleInOptions bit
            // is set.
            return ((Flags &ReportContentItemFlags.NotVisibleInOptions) == 0);
         }
      }

      /// <summary>
      /// True if this item is restricted to a certain project restriction.
      /// The mehtod checks only for one restriction. The item may have multiple restrictions set.
      /// </summary>
      public bool RestrictedTo(ReportContentItemSystemRestriction restriction)
      {
         // The bitwise AND is non-zero when any bit of the argument is also set in the item's
         // restrictions. If the argument combines several restrictions, one match is enough to
         // return true.
         return ((Restrictions & restriction) != 0);
      }

      public bool IsParentItemThatContainsDataItself
      {
         get
         {
            // True when the IsParentItemThatContainsDataItself bit is set in the attribute's
            // flags.
            return ((Flags & ReportContentItemFlags.IsParentItemThatContainsDataItself) != 0);
         }
      }

      /// <summary>
      /// The translated (local) gui text for this item.
      /// </summary>
      public string GuiText
      {
         get
         {
            // Each case returns a resource string read at call time. Combined labels join several
            // resources: Uebersicht_3DBild becomes RS_Uebersichtsbild, a space, then
            // RS_3D_Planung.
            switch (Data.Id)
            {
               case ReportContentItemId.Titelseite:
                  return Resources.RS_Titelblatt;

               case ReportContentItemId.Uebersicht:
                  return Resources.RS_Projektuebersicht;

               case ReportContentItemId.Uebersicht_3DBild:
                  return Resources.RS_Uebersichtsbild + " " + Resources.RS_3D_Planung;

               case ReportContentItemId.Uebersicht_PVSystem:
                  return Resources.RS_PVAnlage;

               case ReportContentItemId.Uebersicht_PVErtraege:
                  return Resources.RS_SolarErtrag;

               case ReportContentItemId.Uebersicht_ThermischesSystem:
                  return Resources.RS_ThermischesSystem;

               case ReportContentItemId.Uebersicht_Wirtschaftlichkeit:
                  return Resources.RS_Wirtschaftlichkeit;

               case ReportContentItemId.Uebersicht_FussnoteAbweichungen:
                  // The footnote item gets an empty label instead of a resource text.
                  return string.Empty;

               case ReportContentItemId.AufbauAnlage:
                  return Resources.RS_AufbauDerAnlage;

               case ReportContentItemId.AufbauAnlage_Ueberblick:
                  return Resources.RS_Ueberblick;

               case ReportContentItemId.AufbauAnlage_Ueberblick_Anlagendaten:
                  return Resources.RS_Anlagendaten;

               case ReportContentItemId.AufbauAnlage_Ueberblick_Anlagendaten_Inbetriebnahme:
                  return Resources.RS_DatumInbetriebnahme;

               case ReportContentItemId.AufbauAnlage_Ueberblick_Klimadaten:
                  return Resources.RS_Klimadaten;

               case ReportContentItemId.AufbauAnlage_Ueberblick_Verbrauch:
                  return Resources.RS_Verbrauch;

               case ReportContentItemId.AufbauAnlage_Ueberblick_Verbrauch_Verbrauchsgrafik:
                  return Resources.RS_Abbildung + " " + Resources.RS_Verbrauch;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen :
                  return Resources.RS_Modulflaechen;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_Daten:
                  return Resources.RS_Modulflaechendaten;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_BildDachplan:
                  // The three module-area pictures share one pattern: RS_Abbildung, a space,
                  // RS_Modulflaeche, ": ", then the plan type (roof plan, photo plan or 3D).
                  return Resources.RS_Abbildung + " " + Resources.RS_Modulflaeche + ": " + Resources.RS_Dachplan;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_BildPhotoPlan:
                  return Resources.RS_Abbildung + " " + Resources.RS_Modulflaeche + ": " + Resources.RS_Photoplan;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_Bild3D:
                  return Resources.RS_Abbildung + " " + Resources.RS_Modulflaeche + ": " + Resources.RS_3D_Planung;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_Degradation:
                  return Resources.rs_Moduldegradation;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationWert:
                  return Resources.RS_Wert;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationKennlinie:
                  // In the en-US UI culture only the text before the first space of RS_Kennlinie
                  // is used. Other cultures get the full text. If the resource has no space, Split
                  // returns the whole string, so the label is unchanged.
                  return Thread.CurrentThread.CurrentUICulture.Name == "en-US" ?
                     Resources.RS_Kennlinie.Split(' ')[0] : Resources.RS_Kennlinie;

               case ReportContentItemId.AufbauAnlage_ModulFlaechen_Verschattung:
                  return Resources.RS_Verschattung;

               case ReportContentItemId.AufbauAnlage_Horizont3D:
                  return Resources.RS_Horizontlinie + " " + Resources.RS_3D_Planung;

               case ReportContentItemId.AufbauAnlage_WechselrichterVerschaltung:
                  return Resources.RS_Wechselrichterverschaltung;

               case ReportContentItemId.AufbauAnlage_ThermischesSystem:
                  return Resources.RS_ThermischesSystem;

               case ReportContentItemId.AufbauAnlage_Netz:
                  return Resources.RS_AC_Netz;

               case ReportContentItemId.AufbauAnlage_BatterieSystem:
                  return Resources.RS_Batteriesysteme;

               case ReportContentItemId.AufbauAnlage_ElekroFahrzeug:
                  return Resources.RS_ElektroAutos;

               case ReportContentItemId.AufbauAnlage_Offgrid:
                  return Resources.RS_PVSOL_OffGridSystem;

               case ReportContentItemId.Ergebnisse:
                  return Resources.RS_Simulationsergebnisse;

               case ReportContentItemId.Ergebnisse_PvSystem:
                  // Combines the generic results text with the whole-system text, separated by a
                  // space.
                  return Resources.RS_Ergebnisse + " " + Resources.RSGesamtAnlage;

               case ReportContentItemId.Ergebnisse_ProFlaeche:
                  return Resources.RS_Ergebnisse_pro_Modulflaeche;

               case ReportContentItemId.Ergebnisse_Enev:
                  return Resources.RS_Energieertrag_für_EnEV;

               case ReportContentItemId.Ergebnisse_PvSystem_EnergieflussGrafik:
                  return Resources.RS_Abbildung + " " + Resources.RS_EnergieFluss;

               case ReportContentItemId.Ergebnisse_PvSystem_Grafiken1Ertragsprognose:
                  return Resources.RS_AbbildungErtragsprognose;

               case ReportContentItemId.Ergebnisse_PvSystem_Grafiken2NutzungPVEnergie:
                  return Resources.RS_AbbildungNutzungderPvEnergie;

               case ReportContentItemId.Ergebnisse_PvSystem_Grafiken3Verbrauchsdeckung:
                  return Resources.RS_AbbildungDeckungDesVerbrauchs;

               case ReportContentItemId.Ergebnisse_PvSystem_Grafiken4Gesamtverbrauch:
                  return Resources.RS_AbbildungDeckungDesGesamtverbrauchs;

               case ReportContentItemId.Ergebnisse_PvSystem_Grafiken5ThermischesSystem:
                  return Resources.RS_AbbildungThermischesSystem;

               case ReportContentItemId.Ergebnisse_PvSystem_GrafikenAusDiagrammeditor:
                  return Resources.rs_ErgebnisdiagrammeAusDiagrammeditor;

               case ReportContentItemId.Energiebilanz:
                  return Resources.RS_EnergieBilanz;

               case ReportContentItemId.Wirtschaftlichkeit:
                  return Resources.RS_Wirtschaftlichkeitsanalyse;

               case ReportContentItemId.Wirtschaftlichkeit_Ueberblick:
                  return Resources.RS_Ueberblick;

               case ReportContentItemId.Wirtschaftlichkeit_CashFlow:
                  return Resources.RS_Cashflow;

               case ReportContentItemId.Wirtschaftlichkeit_CashFlow_Tabelle:
                  return Resources.RS_Tabelle;

               case ReportContentItemId.Wirtschaftlichkeit_CashFlow_Diagramme:
                  return Resources.RS_Abbildung + " " + Resources.RS_KumulierterCashflow;

               case ReportContentItemId.Wirtschaftlichkeit_Energiekonto:
                  return Resources.RS_Energiekonto;

               case ReportContentItemId.Datenblaetter:
                  return Resources.RS_DatenblätterAnzeigen;

               case ReportContentItemId.DatenblattPv:
                  return Resources.RS_DatenblattPVModulAnzeigen;

               case ReportContentItemId.DatenblattInv:
                  return Resources.RS_DatenblattWechselrichterAnzeigen;

               case ReportContentItemId.DatenblattZusatzGenerator:
                  return Resources.RS_DatenblattZusatzgen;

               case ReportContentItemId.DatenblattLeistungsoptimierer:
                  return Resources.RS_DatenblattLeistungsoptimierer;

               case ReportContentItemId.DatenblattBatterie:
                  return Resources.RS_DatenblattBatterie;

               case ReportContentItemId.DatenblattBatterieSystem:
                  return Resources.RS_DatenblattBatterieSystem;

               case ReportContentItemId.DatenblattBatterieWr:
                  return Resources.RS_DatenblattBatterieWR;

               case ReportContentItemId.DatenblattElektroFahrzeug:
                  return Resources.RS_DatenblattElektrofahrzeug;

               case ReportContentItemId.Plaene:
                  return Resources.RS_PläneUStueckliste;

               case ReportContentItemId.Photoplan:
                  return Resources.RS_PhotoplanPBAnzeigen;

               case ReportContentItemId.DachplanImAnhang:
                  return Resources.RS_Dachplan;

               case ReportContentItemId.Schaltplan:
                  return Resources.RS_Schaltplan;

               case ReportContentItemId.Uebersichtsplan:
                  return Resources.RS_Uebersichtsplan;

               case ReportContentItemId.Bemassungsplan:
                  return Resources.RS_Bemassungsplan;

               case ReportContentItemId.Strangplan:
                  return Resources.RS_Strangplan;

               case ReportContentItemId.Kabelplan:
                  return Resources.RS_Kabelplan;

               case ReportContentItemId.Stueckliste:
                  return Resources.RS_Stueckliste;

               case ReportContentItemId.Screenshots:
                  return Resources.RS_Screenshots + " " + Resources.RS_3D_Planung;

               case ReportContentItemId.WeitereAbbildungen:
                  return Resources.RS_WeitereBilder;

               default:
                  // Any Id without a case here throws, so each ReportContentItemId member that can
                  // appear in a model needs a label in this switch.
                  throw new ArgumentOutOfRangeException("Data.Id", Data.Id, null);
            }
         }
      }

      /// <summary>
      /// The translated (local) text that describes the restrictions for this item.
      /// </summary>
      public string RestrictionText
      {
         get
         {
            // The prefix gets a trailing space so the first restriction text can follow it
            // directly. A copy is kept to tell at the end whether anything was appended.
            var restricionText = Resources.RS_Nur_bei + " ";
            var originalText = restricionText;
            // i counts the restriction texts already appended, so ", " goes only between entries
            // and never before the first one.
            int i = 0;
            // Enum.GetValues returns the defined values sorted by their underlying value, so the
            // parts appear in that numeric order, not in the order of the switch below.
            foreach (var flag in Enum.GetValues(typeof(ReportContentItemSystemRestriction)).Cast<ReportContentItemSystemRestriction>())
            {
               // None is skipped so that it never adds a text and is never tested with
               // RestrictedTo.
               if (flag == ReportContentItemSystemRestriction.None)
                  continue;

               if (RestrictedTo(flag))
               {
                  if (i > 0)
                     restricionText += ", ";
                  // A defined restriction with no case here only throws when RestrictedTo reports
                  // it for this item, so a missing case can stay hidden until an item uses that
                  // restriction.
                  switch (flag)
                  {
                     case ReportContentItemSystemRestriction.TwoD:
                        restricionText += Resources.RS_2D_Planung;
                        break;
                     case ReportContentItemSystemRestriction.ThreeD:
                        restricionText += Resources.RS_3D_Planung;
                        break;
                     case ReportContentItemSystemRestriction.RoofPlan:
                        restricionText += Resources.RS_Planungsart + " " + Resources.RS_Dachplan;
                        break;
                     case ReportContentItemSystemRestriction.PhotoPlan:
                        restricionText += Resources.RS_Planungsart + " " + Resources.RS_Photoplan;
                        break;
                     case ReportContentItemSystemRestriction.OffGrid:
                        restricionText += Resources.RS_PVSOL_OffGridSystem;
                        break;
                     case ReportContentItemSystemRestriction.OnGrid:
                        restricionText += Resources.RS_PVSOL_OnGrid_System;
                        break;
                     case ReportContentItemSystemRestriction.ElectricVehicle:
                        restricionText += Resources.RS_PVAnlage + " " + Resources.RS_Mit + " " + Resources.RS_ElektroAuto;
                        break;
                     case ReportContentItemSystemRestriction.BackupGenerator:
                        restricionText += Resources.RS_PVSOL_OffGridSystemZusatzgenerator;
                        break;
                     case ReportContentItemSystemRestriction.Battery:
                        restricionText += Resources.RS_PVAnlage + " " + Resources.RS_Mit + " " + Resources.RS_Batterie;
                        break;
                     case ReportContentItemSystemRestriction.Enev:
                        // The Enev restriction reads as the on-grid system text followed by the
                        // localized country name from CountryNames.
                        restricionText += Resources.RS_PVSOL_OnGrid_System + " " + CountryNames.RS_Deutschland;
                        break;
                     case ReportContentItemSystemRestriction.BatterySystem:
                        restricionText += Resources.RS_PVSOL_OnGrid_System + " " + Resources.RS_Mit + " " + Resources.RS_Batteriesystem;
                        break;
                     case ReportContentItemSystemRestriction.Netmetering:
                        restricionText += Resources.RS_Bilanzierung_Einspeisekonzept + " " + Resources.RS_NetMetering;
                        break;
                     case ReportContentItemSystemRestriction.HasThreeDScreenshots:
                        restricionText += Resources.RS_Screenshots + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.HasDimensioningPlan:
                        restricionText += Resources.RS_Bemassungsplan + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.HasStringPlan:
                        restricionText += Resources.RS_Strangplan + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.HasCablePlan:
                        restricionText += Resources.RS_Kabelplan + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.NoPolystring:
                        restricionText += Resources.RS_Keine + " " + Resources.RS_Polystring_Verschaltung;
                        break;
                     case ReportContentItemSystemRestriction.Consumption:
                        restricionText += Resources.RS_PVAnlage + " " + Resources.RS_Mit + " " + Resources.RS_Verbraucher;
                        break;
                     case ReportContentItemSystemRestriction.ThermalSystem:
                        restricionText += Resources.RS_PVAnlage + " " + Resources.RS_ThermischesSystem + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.HasResultDiagramsOfDiagramEditor:
                        restricionText += Resources.rs_ErgebnisdiagrammeAusDiagrammeditor + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.HasFurtherPictures:
                        restricionText += Resources.RS_WeitereBilder + " " + Resources.RS_vorhanden;
                        break;
                     case ReportContentItemSystemRestriction.HasPowerOptimizer:
                        restricionText += Resources.RS_ModulflaecheMitLeistungsoptimierer;
                        break;
                     case ReportContentItemSystemRestriction.HasOverviewPlan:
                        restricionText += Resources.RS_Uebersichtsplan + " " + Resources.RS_vorhanden;
                        break;
                     default:
                        throw new ArgumentOutOfRangeException("flag", flag, null);
                  }
                  // The counter is raised only after a text was appended, which keeps the
                  // separator logic correct when restrictions are skipped.
                  i++;
               }
            }
            // With no restriction set, the text still equals the prefix alone and an empty string
            // is returned. Example: with TwoD and Battery set, the result is the prefix, then
            // RS_2D_Planung, ", ", then RS_PVAnlage, RS_Mit and RS_Batterie joined by spaces.
            return restricionText == originalText ? string.Empty : restricionText;
         }
      }


      /// <summary>
      /// The ReportContentItemSettingsAttribute for this item
      /// </summary>
      private ReportContentItemSettingsAttribute Settings
      {
         get
         {
            // The enum member is found by the name that ToString returns. If Data.Id holds a value
            // with no named member, ToString returns the number, GetMember finds nothing, and
            // member becomes null.
            var member = Data.Id.GetType().GetMember(Data.Id.ToString()).FirstOrDefault();
            // Inherited attributes are not searched, and the null-conditional operator turns a
            // missing member into a null attribute, so both cases reach the check below.
            var attr = member?.GetCustomAttribute<ReportContentItemSettingsAttribute>(false);

            // A missing attribute throws CustomAttributeFormatException instead of returning
            // defaults. Because of this, Flags, Restrictions and every property built on them fail
            // for such an Id.
            if (attr == null)
               throw new CustomAttributeFormatException("ReportContentItemSettingsAttribute must be set in ReportContentItemId enum");
            return attr;
         }
      }


   }
}
