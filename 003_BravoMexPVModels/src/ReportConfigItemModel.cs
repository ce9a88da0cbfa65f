/*
 * Builds one node of a report-configuration tree and the labels the options screen shows for it.
 * The constructor looks up the enum member of the item id by reflection and reads two attributes
 * from it: a restriction bit mask, kept for IsDependingOn and RestrictionText, and a list of
 * presets for which the item starts unchecked, used for the initial show flag in Data. Data is the
 * only serialized state and holds the children, which AddChild creates with the parent's preset
 * type. GuiText and RestrictionText turn the id and the restriction bits into localized text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Restrictions;

namespace BravoMex.PV.Models
{
   /// <summary>
   /// OptIn means Json.NET writes only members marked JsonProperty, so only Data is serialized; Id,
   /// the flags, the preset type and the restriction mask are not written.
   /// </summary>
   [JsonObject(memberSerialization: MemberSerialization.OptIn)]
   public class ReportConfigItemModel
   {
      /// <summary>
      /// Json.NET uses this constructor when deserializing. Data has a public setter, so a
      /// deserialized value can replace the one built here.
      /// </summary>
      [JsonConstructor]
      public ReportConfigItemModel(ReportPresetType reportPresetType, ReportConfigItemId itemId,
         ReportConfigItemFlags itemflags = ReportConfigItemFlags.None)
      {
         // Id must be set first, because the attribute lookups below read it.
         this.Id = itemId;
         this.reportPresetType = reportPresetType;
         this.itemFlags = itemflags;

         // Throws CustomAttributeFormatException if the enum member lacks the restriction
         // attribute, so every ReportConfigItemId used here must carry one.
         this.restriction = this.GetIdRestriction(this.Id);
         var itemIdString = EnumIdStringAttribute.GetIdStringByEnumValue(this.Id);
         // The item starts unchecked only when the current preset is in the member's list.
         // Example: if the attribute lists presets A and B and the item is built for B, bShow is
         // false; built for any other preset, bShow is true.
         var bShow = !this.GetNotCheckedForPresets(this.Id).Contains(this.reportPresetType);
         this.Data = new ReportConfigItemModelData(itemIdString, bShow);
      }

      [JsonProperty]
      public ReportConfigItemModelData Data { get; set; }

      /// <summary>
      /// Passed on unchanged to every child created by AddChild.
      /// </summary>
      private readonly ReportPresetType reportPresetType;
      /// <summary>
      /// Flags for this node only; children get their own flags from AddChild and do not inherit
      /// these.
      /// </summary>
      private readonly ReportConfigItemFlags itemFlags;

      /// <summary>
      /// The child gets the parent's preset type, so its show flag is decided against the same
      /// preset. The child is returned so callers can add grandchildren to it.
      /// </summary>
      internal ReportConfigItemModel AddChild(ReportConfigItemId childNodeId,
         ReportConfigItemFlags childNodeFlags = ReportConfigItemFlags.None)
      {
         var child = new ReportConfigItemModel(this.reportPresetType, childNodeId, childNodeFlags);
         this.Data.Childs.Add(child);

         return child;
      }

      /// <summary>
      /// Set only in the constructor and not serialized.
      /// </summary>
      public ReportConfigItemId Id { get; }

      /// <summary>
      /// Bit test: true unless NoHeading is set. Example: with flags NoHeading and
      /// NotVisibleInOptions, both CreateHeading and IsVisibleInOptions are false.
      /// </summary>
      public bool CreateHeading => (this.itemFlags & ReportConfigItemFlags.NoHeading) == 0;
      internal bool IsVisibleInOptions => (this.itemFlags & ReportConfigItemFlags.NotVisibleInOptions) == 0;

      /// <summary>
      /// True when any bit of the argument is also in this item's mask. A combined argument
      /// therefore matches if one of its bits matches, not only if all of them do.
      /// </summary>
      internal bool IsDependingOn(ReportConfigItemSystemRestriction restriction)
      {
         return (this.restriction & restriction) != 0;
      }

      /// <summary>
      /// Computed once in the constructor from the enum attribute.
      /// </summary>
      private readonly ReportConfigItemSystemRestriction restriction;

      /// <summary>
      /// Maps each id to a localized label. Some labels join two resource strings with a single
      /// space. An id with no case throws ArgumentOutOfRangeException, so every new
      /// ReportConfigItemId member needs a case here.
      /// </summary>
      public string GuiText
      {
         get
         {
            switch (this.Id)
            {
               case ReportConfigItemId.Titelseite:
                  return Resources.RS_Titelblatt;
               case ReportConfigItemId.Uebersicht:
                  return Resources.RS_Projektuebersicht;
               case ReportConfigItemId.Uebersicht_3DBild:
                  return Resources.RS_Uebersichtsbild + " " + Resources.RS_3D_Planung;
               case ReportConfigItemId.Uebersicht_PVSystem:
                  return Resources.RS_PVAnlage;
               case ReportConfigItemId.Uebersicht_PVErtraege:
                  return Resources.RS_DerErtrag;
               case ReportConfigItemId.Uebersicht_Wirtschaftlichkeit:
                  return Resources.RS_Wirtschaftlichkeit;
               case ReportConfigItemId.Uebersicht_FussnoteAbweichungen:
                  // This item gets an empty label.
                  return "";
               case ReportConfigItemId.AufbauAnlage:
                  return Resources.RS_AufbauDerAnlage;
               case ReportConfigItemId.AufbauAnlage_Ueberblick:
                  return Resources.RS_Ueberblick;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen:
                  return Resources.RS_Modulflaechen;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_Daten:
                  return Resources.RS_Modulflaechendaten;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_BildDachplan:
                  return Resources.RS_Modulflaechenbild + " " + Resources.RS_Dachplan;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_BildPhotoPlan:
                  return Resources.RS_Modulflaechenbild + " " + Resources.RS_Photoplan;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_Bild3D:
                  return Resources.RS_Modulflaechenbild + " " + Resources.RS_3D_Planung;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_Degradation:
                  return Resources.rs_Moduldegradation;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_DegradationWert:
                  return Resources.RS_Wert;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_DegradationKennlinie:
                  return Resources.RS_Kennlinie;
               case ReportConfigItemId.AufbauAnlage_ModulFlaechen_Verschattung:
                  return Resources.RS_Verschattung;
               case ReportConfigItemId.AufbauAnlage_Horizont3D:
                  return Resources.RS_Horizontlinie + " " + Resources.RS_3D_Planung;
               case ReportConfigItemId.AufbauAnlage_WechselrichterVerschaltung:
                  return Resources.RS_Wechselrichterverschaltung;
               case ReportConfigItemId.AufbauAnlage_Netz:
                  return Resources.RS_AC_Netz;
               case ReportConfigItemId.AufbauAnlage_BatterieSystem:
                  return Resources.RS_Batteriesysteme;
               case ReportConfigItemId.AufbauAnlage_ElekroFahrzeug:
                  return Resources.RS_ElektroAutos;
               case ReportConfigItemId.AufbauAnlage_Offgrid:
                  return Resources.RS_PVSOL_OffGridSystem;
               case ReportConfigItemId.Ergebnisse:
                  return Resources.RS_Simulationsergebnisse;
               case ReportConfigItemId.Ergebnisse_PvSystem:
                  return Resources.RS_Ergebnisse + " " + Resources.RSGesamtAnlage;
               case ReportConfigItemId.Ergebnisse_ProFlaeche:
                  return Resources.RS_Ergebnisse_pro_Modulflaeche;
               case ReportConfigItemId.Ergebnisse_Enev:
                  return Resources.RS_Energieertrag_für_EnEV;
               case ReportConfigItemId.Ergebnisse_PvSystem_EnergieflussGrafik:
                  return Resources.RS_EnergieFlussGrafik;
               case ReportConfigItemId.Ergebnisse_PvSystem_Grafiken1Ertragsprognose:
                  return Resources.rs_Grafik_Ertragsprognose;
               case ReportConfigItemId.Ergebnisse_PvSystem_Grafiken2NutzungPVEnergie:
                  return Resources.rs_Grafik_Nutzung_der_PV_Energie;
               case ReportConfigItemId.Ergebnisse_PvSystem_Grafiken3Verbrauchsdeckung:
                  return Resources.rs_Grafik_Deckung_des_Verbrauchs;
               case ReportConfigItemId.Ergebnisse_PvSystem_Grafiken4Gesamtverbrauch:
                  return Resources.rs_Grafik_Deckung_des_Gesamtverbrauchs;
               case ReportConfigItemId.Energiebilanz:
                  return Resources.RS_EnergieBilanz;
               case ReportConfigItemId.Wirtschaftlichkeit:
                  return Resources.RS_Wirtschaftlichkeitsanalyse;
               case ReportConfigItemId.Wirtschaftlichkeit_Ueberblick:
                  return Resources.RS_Ueberblick;
               case ReportConfigItemId.Wirtschaftlichkeit_CashFlow:
                  return Resources.RS_Cashflow;
               case ReportConfigItemId.Wirtschaftlichkeit_CashFlow_Tabelle:
                  return Resources.RS_Tabelle;
               case ReportConfigItemId.Wirtschaftlichkeit_CashFlow_Diagramme:
                  return Resources.RS_Diagramm + " " + Resources.RS_KumulierterCashflow;
               case ReportConfigItemId.Wirtschaftlichkeit_Energiekonto:
                  return Resources.RS_Energiekonto;
               case ReportConfigItemId.Datenblaetter:
                  return Resources.RS_DatenblätterAnzeigen;
               case ReportConfigItemId.DatenblattPv:
                  return Resources.RS_DatenblattPVModulAnzeigen;
               case ReportConfigItemId.DatenblattInv:
                  return Resources.RS_DatenblattWechselrichterAnzeigen;
               case ReportConfigItemId.DatenblattZusatzGenerator:
                  return Resources.RS_DatenblattZusatzgen;
               case ReportConfigItemId.DatenblattBatterie:
                  return Resources.RS_DatenblattBatterie;
               case ReportConfigItemId.DatenblattBatterieSystem:
                  return Resources.RS_DatenblattBatterieSystem;
               case ReportConfigItemId.DatenblattBatterieWr:
                  return Resources.RS_DatenblattBatterieWR;
               case ReportConfigItemId.DatenblattElektroFahrzeug:
                  return Resources.RS_DatenblattElektrofahrzeug;
               case ReportConfigItemId.Plaene:
                  return Resources.RS_PläneUStueckliste;
               case ReportConfigItemId.Photoplan:
                  return Resources.RS_PhotoplanPBAnzeigen;
               case ReportConfigItemId.DachplanImAnhang:
                  return Resources.RS_Dachplan;
               case ReportConfigItemId.Schaltplan:
                  return Resources.RS_Schaltplan;
               case ReportConfigItemId.Bemassungsplan:
                  return Resources.RS_Bemassungsplan;
               case ReportConfigItemId.Strangplan:
                  return Resources.RS_Strangplan;
               case ReportConfigItemId.Kabelplan:
                  return Resources.RS_Kabelplan;
               case ReportConfigItemId.Stueckliste:
                  return Resources.RS_Stueckliste;
               case ReportConfigItemId.Screenshots:
                  return Resources.RS_Screenshots + " " + Resources.RS_3D_Planung;
               default:
                  // Reached for any id value without a case above, including values not declared
                  // in the enum.
                  throw new ArgumentOutOfRangeException(nameof(this.Id), this.Id, null);
            }
         }
      }

      /// <summary>
      /// Builds the prefix RS_Nur_bei, then a comma-separated label for each restriction bit this
      /// item depends on, in the order Enum.GetValues returns the values (ascending by value).
      /// Example: an item depending on TwoD and Battery gives prefix, 2D label, ", ", then PV
      /// label, "Mit" and battery label joined by spaces. If no bit matches, the result is an empty
      /// string, not the bare prefix.
      /// </summary>
      public string RestrictionText
      {
         get
         {
            var retVal = Resources.RS_Nur_bei + " ";
            var firstDone = false;
            foreach (ReportConfigItemSystemRestriction restr in Enum.GetValues(typeof(ReportConfigItemSystemRestriction)))
            {
               // None is excluded, so it never adds a label.
               if (restr != ReportConfigItemSystemRestriction.None && this.IsDependingOn(restr))
               {
                  // A separator goes before every entry except the first.
                  if (firstDone)
                  {
                     retVal += ", ";
                  }

                  switch (restr)
                  {
                     case ReportConfigItemSystemRestriction.TwoD:
                        retVal += Resources.RS_2D_Planung;
                        break;
                     case ReportConfigItemSystemRestriction.ThreeD:
                        retVal += Resources.RS_3D_Planung;
                        break;
                     case ReportConfigItemSystemRestriction.RoofPlan:
                        retVal += Resources.RS_Planungsart + " " + Resources.RS_Dachplan;
                        break;
                     case ReportConfigItemSystemRestriction.PhotoPlan:
                        retVal += Resources.RS_Planungsart + " " + Resources.RS_Photoplan;
                        break;
                     case ReportConfigItemSystemRestriction.OffGrid:
                        retVal += Resources.RS_PVSOL_OffGridSystem;
                        break;
                     case ReportConfigItemSystemRestriction.OnGrid:
                        retVal += Resources.RS_PVSOL_OnGrid_System;
                        break;
                     case ReportConfigItemSystemRestriction.ElectricVehicle:
                        retVal += Resources.RS_PVAnlage + " " + Resources.RS_Mit + " " + Resources.RS_ElektroAuto;
                        break;
                     case ReportConfigItemSystemRestriction.BackupGenerator:
                        retVal += Resources.RS_PVSOL_OffGridSystemZusatzgenerator;
                        break;
                     case ReportConfigItemSystemRestriction.Battery:
                        retVal += Resources.RS_PVAnlage + " " + Resources.RS_Mit + " " + Resources.RS_Batterie;
                        break;
                     case ReportConfigItemSystemRestriction.Enev:
                        retVal += Resources.RS_PVSOL_OnGrid_System + " " + Resources.RS_Deutschland;
                        break;
                     case ReportConfigItemSystemRestriction.BatterySystem:
                        retVal += Resources.RS_PVSOL_OnGrid_System + " " + Resources.RS_Mit + " " + Resources.RS_Batteriesystem;
                        break;
                     case ReportConfigItemSystemRestriction.Netmetering:
                        retVal += Resources.RS_Bilanzierung_Einspeisekonzept + " " + Resources.RS_NetMetering;
                        break;
                     case ReportConfigItemSystemRestriction.ThreeDScreenshot:
                        retVal += Resources.RS_Screenshots + " " + Resources.RS_vorhanden;
                        break;
                     case ReportConfigItemSystemRestriction.DimensioningPlan:
                        retVal += Resources.RS_Bemassungsplan + " " + Resources.RS_vorhanden;
                        break;
                     case ReportConfigItemSystemRestriction.StringPlan:
                        retVal += Resources.RS_Strangplan + " " + Resources.RS_vorhanden;
                        break;
                     case ReportConfigItemSystemRestriction.CablePlan:
                        retVal += Resources.RS_Kabelplan + " " + Resources.RS_vorhanden;
                        break;
                     case ReportConfigItemSystemRestriction.NoPolystring:
                        retVal += Resources.RS_Keine + " " + Resources.RS_Polystring_Verschaltung;
                        break;
                     default:
                        // Any restriction value that the item depends on but that has no case
                        // throws, so new restriction members need an entry here.
                        throw new ArgumentOutOfRangeException(nameof(restr), restr, null);
                  }

                  // Set only after an entry has been appended, so the next match gets a comma.
                  firstDone = true;
               }
            }

            // If the text still equals the prefix, no entry was added and an empty string is
            // returned.
            return retVal != (Resources.RS_Nur_bei + " ") ? retVal : string.Empty;
         }
      }

      /// <summary>
      /// Reads the enum member's metadata by name and returns the mask from the first
      /// ReportConfigItemSystemRestrictionAttribute on it. Inherited attributes are not searched.
      /// An id value not declared in the enum has no name, so this lookup cannot succeed for it.
      /// </summary>
      private ReportConfigItemSystemRestriction GetIdRestriction(ReportConfigItemId id)
      {
         var enumType = id.GetType();

         // Takes the first member with that name; GetCustomAttributes returns an empty array when
         // the attribute is absent, which the check below turns into an exception.
         var attributeArray = enumType.GetMember(enumType.GetEnumName(id))[0].GetCustomAttributes(typeof(ReportConfigItemSystemRestrictionAttribute), false);

         if (attributeArray.Length == 0)
         {
            throw new System.Reflection.CustomAttributeFormatException("Kein ReportConfigItemSystemRestrictionAttribute-Attribut für diese Einstellung vorhanden!");
         }

         return ((ReportConfigItemSystemRestrictionAttribute) attributeArray[0]).GetRestrictions();
      }

      /// <summary>
      /// Same reflection pattern as GetIdRestriction, but for
      /// ReportConfigItemNotCheckedForPresetAttribute. A missing attribute also throws, so each id
      /// needs both attributes even if its preset list is empty.
      /// </summary>
      private List<ReportPresetType> GetNotCheckedForPresets(ReportConfigItemId id)
      {
         var enumType = id.GetType();

         var attributeArray = enumType.GetMember(enumType.GetEnumName(id))[0].GetCustomAttributes(typeof(ReportConfigItemNotCheckedForPresetAttribute), false);

         if (attributeArray.Length == 0)
         {
            throw new System.Reflection.CustomAttributeFormatException("Kein ReportConfigItemNotCheckedForPresetAttribute-Attribut für diese Einstellung vorhanden!");
         }

         // Returns the list stored in the attribute instance itself, not a copy.
         return ((ReportConfigItemNotCheckedForPresetAttribute)attributeArray[0]).GetNotCheckedForPresets();
      }
   }

   /// <summary>
   /// Placed on ReportConfigItemId members to name the presets for which an item starts unchecked.
   /// It has no access modifier, so it is internal to this assembly.
   /// </summary>
   class ReportConfigItemNotCheckedForPresetAttribute:Attribute
   {
      /// <summary>
      /// params lets the attribute be written with no arguments; that gives an empty list, and the
      /// item then starts checked for every preset.
      /// </summary>
      public ReportConfigItemNotCheckedForPresetAttribute(params ReportPresetType[] notCheckedForPreset)
      {
         // ToList copies the params array into a new list owned by this attribute.
         this.nicht =notCheckedForPreset.ToList();
      }

      private readonly List<ReportPresetType> nicht;
      /// <summary>
      /// Returns the stored list itself, so a caller that changes it changes what later calls see;
      /// the constructor above only calls Contains on it.
      /// </summary>
      public List<ReportPresetType> GetNotCheckedForPresets()
      {
         return this.nicht;
      }
   }
}
