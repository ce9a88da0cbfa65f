/*
 * Converts an EconomyModel and several hourly energy series to and from XML files using
 * XmlSerializer and the QuareTix.PV.Serialization types. Save copies the model's values, mostly as
 * strings, into a newly built PVEconomyExtended graph and writes it to a file. Load reads such a
 * file and writes the parsed values back into the same EconomyModel and hourly lists, one section
 * at a time. LoadOldEconomy maps the older PVEconomy format onto the current model and fills the
 * fields that format lacks with fixed defaults. SaveAsZahlungsfolge and LoadPaymentSequence
 * convert payment sequences for Save and Load. EconomyModel must be assigned before any call, and
 * the OneYearHasBeenremoved flag carries state from a Save to a later Load on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using QuareTix.Common;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
	/// <summary>
	/// Holds the model being persisted together with data the model does not carry: directory
	/// settings, the feed-in concept text and hourly series. The load methods change this
	/// instance's EconomyModel and lists in place and do not build a separate model. Callers
	/// holding references to these objects therefore see the loaded values directly.
	/// </summary>
	public class EconomyPersistierung
	{
		#region Public properties

        /// <summary>
        /// Save reads from this model and both load methods write into it. Every method
        /// dereferences it and its Data without a null check, so it has to be set first. Load
        /// replaces several sub-models with new instances (credits, taxes, depreciation, P90,
        /// results) instead of editing the existing ones, so references to the old sub-models stop
        /// tracking the model after a load.
        /// </summary>
        public EconomyModel EconomyModel { get; set; }
        /// <summary>Gets or sets a value indicating whether [add one year to cash flow].</summary>
        public bool AddOneYearToCashFlow { get; set; }
        /// <summary>
        /// Save copies this text into the Model section. Load overwrites it only when the file
        /// contains a value, so a file without it keeps the current setting.
        /// </summary>
        public string Einspeisekonzept { get; set; }
        /// <summary>
        /// Grid draw per hour. Its null state gates all hourly output in Save: when it is null,
        /// none of the hourly series is written, even if the other lists hold data.
        /// </summary>
        public List<double> NetzbezugHourly { get; set; }
        /// <summary>
        /// When NetzbezugHourly is set, Save iterates this list, OwnConsumptionHourly and
        /// pVErzeugungHourly without their own null checks, so all three must then be non-null.
        /// </summary>
        public List<double> PowerConsumptionHourly { get; set; }
        public List<double> OwnConsumptionHourly { get; set; }
        public List<double> pVErzeugungHourly { get; set; }
		/// <summary>
		/// AutoladungNetzHourly, AutoladungPVHourly and AutoDischargeHourly are optional in Save.
		/// Each is skipped when null, and its 8760-slot array stays unfilled.
		/// </summary>
		public List<double> AutoladungNetzHourly { get; set; }
		public List<double> AutoladungPVHourly { get; set; }
        /// <summary>
        /// After a Load whose file has a Model section, this list is non-null even when the file
        /// lacks the series, because Load creates an empty list for it. The other series are left
        /// untouched in that case.
        /// </summary>
        public List<double> AutoDischargeHourly { get; set; }
        public List<double> HeatpumpElectricalEnergyConsumption { get; set; }
        /// <summary>
        /// These directory and file settings are copied unchanged into the Configuration section by
        /// Save.
        /// </summary>
        public string DBDir      {get; set;}
		public string RootDir    {get; set;}
		public string ConfigDir  {get; set;}
		public string IniFileName{get; set;}
		public string ProjectDir {get; set;}
		public string TempDir    {get; set;}
		public string Helpfile   {get; set;}
		/// <summary>
		/// Save sets this when it stores the period one year shorter. The file does not record it,
		/// so Load adds the year back only if this instance still holds true at that point. For
		/// example, Save with a period of 20 writes 19, and a later Load on the same object
		/// restores 20.
		/// </summary>
		public bool OneYearHasBeenremoved { get; set; }

		#endregion Public properties


		#region Operations

		/// <summary>Saves the specified file name.</summary>
		/// <param name="fileName">Name of the file.</param>
		public void Save(string fileName, bool withGui = false)
        {
            // Builds a fresh serialization graph on every call. Nothing from a previously loaded
            // file is reused, so file content that has no model counterpart is not written back.
            var input = new QuareTix.PV.Serialization.PVEconomyExtended();
            input.Configuration = new QuareTix.PV.Serialization.PVEconomyExtendedConfiguration();
            input.Input = new QuareTix.PV.Serialization.PVEconomyExtendedInput();
            input.Results = new QuareTix.PV.Serialization.PVEconomyExtendedResults();
            input.OffgridData = new QuareTix.PV.Serialization.PVEconomyExtendedOffgridData();

            //Configuration
            input.Configuration.ConfigDir = ConfigDir;
            input.Configuration.DBDir = DBDir;
            input.Configuration.RootDir = RootDir;
            input.Configuration.IniFileName = IniFileName;
            input.Configuration.ProjectDir = ProjectDir;
            input.Configuration.TempDir = TempDir;
            input.Configuration.Helpfile = Helpfile;

            //Input
            var MonatlicheEinsparungen = new List<string>();
            // The output array is rebuilt from the growing list on each pass, so after the loop it
            // holds all values in list order. With an empty source list it is never assigned and
            // keeps whatever value the new input object gave it.
            foreach (var me in EconomyModel.Data.MonatlicheEinsparungen)
            {
                MonatlicheEinsparungen.Add(me.ToInvString());
                input.Input.MonatlicheEinsparungen = MonatlicheEinsparungen.ToArray();
            }
            var MonatlicheVerguetung = new List<string>();
            // Monthly tariff values follow the same pattern as the savings above: list order is
            // kept, and an empty list leaves the array unassigned.
            foreach (var mv in EconomyModel.Data.MonatlicheVerguetung)
            {
                MonatlicheVerguetung.Add(mv.ToInvString());
                input.Input.MonatlicheVerguetung = MonatlicheVerguetung.ToArray();
            }
            input.Input.PVLeistung = EconomyModel.Data.PVLeistung.ToInvString();
            input.Input.ErzeugterStrom = EconomyModel.Data.ErzeugterStrom.ToInvString();
            input.Input.Bruttoangaben = EconomyModel.Data.Bruttoangaben.ToInvString();
            input.Input.Kapitalzins = EconomyModel.Data.Kapitalzins.ToInvString();
            input.Input.Betrachtungszeitraum = EconomyModel.Data.Betrachtungszeitraum.ToInvString();
            // The cash-flow horizon is stored one year shorter only for non-GUI saves that add no
            // extra year. For example, 25 years is written as 24 and OneYearHasBeenremoved becomes
            // true. When withGui or AddOneYearToCashFlow is true, the value is written unchanged
            // and the flag is left as it was.
            if (!AddOneYearToCashFlow && !withGui)
            {
                OneYearHasBeenremoved = true;
                input.Input.Betrachtungszeitraum = (EconomyModel.Data.Betrachtungszeitraum - 1).ToInvString();
            }
            // The commissioning date is not taken from the model. A fixed date is converted to its
            // OLE Automation day number and then to text, so every file carries the same value
            // here.
            input.Input.Inbetriebnahme = new DateTime(2014,1,1).ToOADate().ToInvString();
            // Each payment sequence goes through SaveAsZahlungsfolge, which is the mirror of the
            // LoadPaymentSequence calls in Load. Field names in both directions therefore have to
            // stay in step.
            input.Input.Investitionen = SaveAsZahlungsfolge(this.EconomyModel.Data.Investitionen);
            input.Input.EinmaligeZahlungen = SaveAsZahlungsfolge(this.EconomyModel.Data.EinmaligeZahlungen);
            input.Input.Foerderungen = SaveAsZahlungsfolge(this.EconomyModel.Data.Foerderungen);
            input.Input.Betriebskosten = SaveAsZahlungsfolge(this.EconomyModel.Data.Betriebskosten);
            input.Input.VerbrauchsgebundeneKosten = SaveAsZahlungsfolge(this.EconomyModel.Data.VerbrauchsgebundeneKosten);
            input.Input.SonstigeKosten = SaveAsZahlungsfolge(this.EconomyModel.Data.SonstigeKosten);
            input.Input.SonstigeErloese = SaveAsZahlungsfolge(this.EconomyModel.Data.SonstigeErloese);
            // The credit array is sized to the model's credit count, so zero credits give an empty
            // array rather than a missing element. Load reads this array's Length directly, so it
            // depends on the array being present.
            input.Input.Kredite = new QuareTix.PV.Serialization.PVEconomyExtendedInputKredit[this.EconomyModel.Data.Kredite.Count];
            for (int i = 0; i < this.EconomyModel.Data.Kredite.Count; i++)
            {
                input.Input.Kredite[i] = new QuareTix.PV.Serialization.PVEconomyExtendedInputKredit();
                input.Input.Kredite[i].Anlaufjahre = this.EconomyModel.Data.Kredite[i].Data.Anlaufjahre.ToInvString();
                input.Input.Kredite[i].AnnuitaetenKredit = this.EconomyModel.Data.Kredite[i].Data.AnnuitaetenKredit.ToInvString();
                input.Input.Kredite[i].Auszahlungsrate = this.EconomyModel.Data.Kredite[i].Data.Auszahlungsrate.ToInvString();
                input.Input.Kredite[i].Fremdkapital = this.EconomyModel.Data.Kredite[i].Data.Fremdkapital.ToInvString();
                input.Input.Kredite[i].Fremdkapitalspezifisch = this.EconomyModel.Data.Kredite[i].Data.Fremdkapitalspezifisch.ToInvString();
                input.Input.Kredite[i].KreditLaufzeit = this.EconomyModel.Data.Kredite[i].Data.KreditLaufzeit.ToInvString();
                input.Input.Kredite[i].Kreditname = this.EconomyModel.Data.Kredite[i].Data.Kreditname;
                input.Input.Kredite[i].Kreditzins = this.EconomyModel.Data.Kredite[i].Data.Kreditzins.ToInvString();
                input.Input.Kredite[i].Tilgungsfrist = this.EconomyModel.Data.Kredite[i].Data.Tilgungsfrist.ToInvString();
            }
            // Taxes, depreciation and P90 each get their own sub-object. Load reads the Steuern
            // and Abschreibung sections without a null check but checks P90 first, so only P90 may
            // be absent from a file.
            input.Input.Steuern = new QuareTix.PV.Serialization.PVEconomyExtendedInputSteuern();
            input.Input.Steuern.Grenzsteuersatz1 = this.EconomyModel.Data.Steuern.Data.Grenzsteuersatz1.ToInvString();
            input.Input.Steuern.Grenzsteuersatz2 = this.EconomyModel.Data.Steuern.Data.Grenzsteuersatz2.ToInvString();
            input.Input.Steuern.Steuernberuecksichtigen = this.EconomyModel.Data.Steuern.Data.Steuernberuecksichtigen.ToInvString();
            input.Input.Steuern.SteuersatzAenderungszeitpunkt = this.EconomyModel.Data.Steuern.Data.SteuersatzAenderungszeitpunkt.ToInvString();
            input.Input.Steuern.Umsatzsteuerbefreiung = this.EconomyModel.Data.Steuern.Data.Umsatzsteuerbefreiung.ToInvString();
            input.Input.Steuern.Umsatzsteuersatz = this.EconomyModel.Data.Steuern.Data.Umsatzsteuersatz.ToInvString();
            input.Input.Steuern.ZweiterSteuersatz = this.EconomyModel.Data.Steuern.Data.ZweiterSteuersatz.ToInvString();
            input.Input.Abschreibung = new QuareTix.PV.Serialization.PVEconomyExtendedInputAbschreibung();
            // The depreciation type is written as its numeric text, and Load parses it back with
            // ToInt.
            input.Input.Abschreibung.Abschreibungsart = this.EconomyModel.Data.DepreciationModel.Data.DepreciationType.ToInvString();
            input.Input.Abschreibung.Abschreibungsdauer = this.EconomyModel.Data.DepreciationModel.Data.DepreciationDuration.ToInvString();
            input.Input.Abschreibung.Abschreibungsrate = this.EconomyModel.Data.DepreciationModel.Data.DepreciationRate.ToInvString();
            input.Input.P90 = new QuareTix.PV.Serialization.PVEconomyExtendedInputP90();
            input.Input.P90.VariabilitaetGlobalstrahlung = this.EconomyModel.Data.P90Model.Data.VariabilityGlobalIrradiation.ToInvString();
            input.Input.P90.VariabilitaetSimulation = this.EconomyModel.Data.P90Model.Data.VariabilitySimulation.ToInvString();
            input.Input.P90.P50P90PCustom = this.EconomyModel.Data.P90Model.Data.P50P90PCustom.ToInvString();
            input.Input.P90.P10MeteoNorm = this.EconomyModel.Data.P90Model.Data.P10MeteoNorm.ToInvString();
            input.Input.P90.P90MeteoNorm = this.EconomyModel.Data.P90Model.Data.P90MeteoNorm.ToInvString();
            
            //Results
            input.Results = new QuareTix.PV.Serialization.PVEconomyExtendedResults();
            // These are the last computed figures held by the model. Load restores them as stored
            // and does not recalculate them.
            input.Results.Kapitalwert = this.EconomyModel.Data.ResultsModel.Data.Kapitalwert.ToInvString();
            input.Results.Amortisationszeit = this.EconomyModel.Data.ResultsModel.Data.Amortisationszeit.ToInvString();
            input.Results.Mindestlaufzeit = this.EconomyModel.Data.ResultsModel.Data.Mindestlaufzeit.ToInvString();
            input.Results.Rendite = this.EconomyModel.Data.ResultsModel.Data.Rendite.ToInvString();
            input.Results.Stromgestehungskosten = this.EconomyModel.Data.ResultsModel.Data.Stromgestehungskosten.ToInvString();
            input.Results.CashFlow = new QuareTix.PV.Serialization.PVEconomyExtendedResultsCashFlow();
            input.Results.CashFlow.EigenfinanzierungGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.EigenfinanzierungGesamt.ToInvString();
            input.Results.CashFlow.EinspeiseverguetungGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.EinspeiseverguetungGesamt.ToInvString();
            input.Results.CashFlow.EinsparungenGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.EinsparungGesamt.ToInvString();
            input.Results.CashFlow.AbschreibungenGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.AbschreibungenGesamt.ToInvString();	
            input.Results.CashFlow.SummeInvestitionenGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeInvestitionenGesamt.ToInvString();
            input.Results.CashFlow.SummeFoerderungenGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeFoerderungenGesamt.ToInvString();
            input.Results.CashFlow.SummeKreditzahlungenGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeKreditzahlungenGesamt.ToInvString();
            input.Results.CashFlow.SummeKreditzinsenGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeKreditzinsenGesamt.ToInvString();
            input.Results.CashFlow.ErgebnisVorSteuernGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.ErgebnisVorSteuernGesamt.ToInvString();
            input.Results.CashFlow.SteuererstattungGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SteuererstattungGesamt.ToInvString();
            input.Results.CashFlow.ErgebnisNachSteuernGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.ErgebnisNachSteuernGesamt.ToInvString();
            input.Results.CashFlow.CashFlowNachSteuernGesamt = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.CashFlowNachSteuernGesamt.ToInvString();
            input.Results.CashFlow.ZahlungsfolgenVerzinsung = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.ZahlungsfolgenVerzinsung.ToInvString();
            // One entry per period, in list order. Periode is written here, but Load ignores it
            // and renumbers the entries from 1 by position.
            input.Results.CashFlow.PeriodenErgebnisse = new QuareTix.PV.Serialization.PVEconomyExtendedResultsCashFlowPeriodenErgebnisse[this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse.Count];	
            for (int i = 0; i < this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse.Count; i++)
            {
                input.Results.CashFlow.PeriodenErgebnisse[i] = new QuareTix.PV.Serialization.PVEconomyExtendedResultsCashFlowPeriodenErgebnisse();
                input.Results.CashFlow.PeriodenErgebnisse[i].Periode = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Periode.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Eigenfinanzierung = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Eigenfinanzierung.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Betriebskosten = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Betriebskosten.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Verbrauchskosten = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Verbrauchskosten.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].SonstigeKosten = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SonstigeKosten.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Einmalzahlungen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Einmalzahlungen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].SonstErloeseEinsparungen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SonstErloeseEinsparungen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Einspeiseverguetung = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Einspeiseverguetung.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Einsparung = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Einsparung.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Abschreibungen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Abschreibungen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].SummeInvestitionen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SummeInvestitionen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].SummeFoerderungen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SummeFoerderungen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].SummeKreditzahlungen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SummeKreditzahlungen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].SummeKreditzinsen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SummeKreditzinsen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].ErgebnisVorSteuern = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].ErgebnisVorSteuern.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].Steuererstattung = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Steuererstattung.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].AusstehendeKreditzahlungen = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].AusstehendeKreditzahlungen.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].ErgebnisNachSteuern = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].ErgebnisNachSteuern.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].CashFlowNachSteuern = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].CashFlowNachSteuern.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].KumulierterCashFlow = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].KumulierterCashFlow.ToInvString();
                input.Results.CashFlow.PeriodenErgebnisse[i].KumulierterCashFlowOhneKredite = this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].KumulierterCashFlowOhneKredite.ToInvString();
            }

            // The offgrid section is always written, even when the component list is empty, so
            // Load will clear the model's components on reading it back.
            input.OffgridData = new QuareTix.PV.Serialization.PVEconomyExtendedOffgridData();
            input.OffgridData.OffgridArbeitskosten = this.EconomyModel.Data.OffgridArbeitskosten.ToInvString();
            input.OffgridData.OffgridBrennstoffKosten = this.EconomyModel.Data.OffgridBrennstoffKosten.ToInvString();
            input.OffgridData.OffgridBrennstoffPreissteigerung = this.EconomyModel.Data.OffgridBrennstoffPreissteigerung.ToInvString();
            input.OffgridData.OffgridKabelkosten = this.EconomyModel.Data.OffgridKabelkosten.ToInvString();
            // Components are written in list order. Load clears the model's component list and
            // rebuilds it from this array in the same order.
            input.OffgridData.OffgridKomponent = new QuareTix.PV.Serialization.PVEconomyExtendedOffgridKomponent[this.EconomyModel.Data.OffgridKomponente.Count];
            for (int i = 0; i < this.EconomyModel.Data.OffgridKomponente.Count; i++)
            {
                input.OffgridData.OffgridKomponent[i] = new QuareTix.PV.Serialization.PVEconomyExtendedOffgridKomponent();
                input.OffgridData.OffgridKomponent[i].InstalledElements = this.EconomyModel.Data.OffgridKomponente[i].Data.InstalledElements.ToInvString();
                input.OffgridData.OffgridKomponent[i].Kosten = this.EconomyModel.Data.OffgridKomponente[i].Data.Kosten.ToInvString();
                input.OffgridData.OffgridKomponent[i].Lebensdauer = this.EconomyModel.Data.OffgridKomponente[i].Data.Lebensdauer.ToInvString();
                input.OffgridData.OffgridKomponent[i].ProductName = this.EconomyModel.Data.OffgridKomponente[i].Data.ProductName;
                // The product type is stored as the enum member name using ToString, not
                // ToInvString. Load compares against these exact names when mapping the value back
                // to the enum.
                input.OffgridData.OffgridKomponent[i].TypeOfProduct = this.EconomyModel.Data.OffgridKomponente[i].Data.TypeOfProduct.ToString();
            }

            // The Model section holds tariff factors, the feed-in concept and the hourly series.
            input.Model = new QuareTix.PV.Serialization.PVEconomyExtendedModel();
            input.Model.SolarElectricityMarketPrice = this.EconomyModel.Data.SolarElectricityMarketPrice.ToInvString();
            input.Model.ArbeitspreisWaerme = this.EconomyModel.Data.ArbeitspreisWaerme.ToInvString();
            input.Model.PreisaenderungsfaktorArbeitspreisWaerme = this.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaerme.ToInvString();
            // This value is assigned without a string conversion, so the serialization class keeps
            // the model's own type for this field, and Load copies it back the same way.
            input.Model.WaermepumpenTarifVorhanden = this.EconomyModel.Data.WaermepumpenTarifVorhanden;
            input.Model.ArbeitspreisWaermepumpenStrom = this.EconomyModel.Data.ArbeitspreisWaermepumpenStrom.ToInvString();
            input.Model.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom = this.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom.ToInvString();
            input.Model.StrompreisaenderungsFaktor = this.EconomyModel.Data.StrompreisaenderungsFaktor.ToInvString();
            input.Model.PreisaenderungsFaktorEinspeiseverguetung = this.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung.ToInvString();
            input.Model.PreisaenderungsFaktorEigenverbrauchsverguetung = this.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung.ToInvString();
            input.Model.PreisaenderungsFaktorGrundverguetung = this.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung.ToInvString();
            input.Model.SetTariffGueltigkeitAsInebtriebnahmeDatum = this.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum.ToInvString();
            // Written even when null. Load keeps its current value when the file has none.
            input.Model.Einspeisekonzept = this.Einspeisekonzept;
            // Hourly series are written only when grid draw data exists. Every target array is
            // allocated at 8760 slots, whether or not its source list is present.
            if (NetzbezugHourly != null)
            {
                input.Model.NetzbezugHourly = new object[8760];
                input.Model.PowerConsumptionHourly = new object[8760];
                input.Model.OwnConsumptionHourly = new object[8760];
                input.Model.pVErzeugungHourly = new object[8760];
                input.Model.AutoladungNetzHourly = new object[8760];
                input.Model.AutoladungPVHourly = new object[8760];
                input.Model.AutoDischargeHourly = new object[8760];
                // Each source list must hold at most 8760 values, since the arrays are fixed at
                // that size. A shorter list leaves the trailing slots null.
                for (int i = 0; i < NetzbezugHourly.Count; i++)
                {
                    // Each double is boxed into the object array. Load later unboxes it with a
                    // (double) cast, so the element type has to stay double.
                    input.Model.NetzbezugHourly[i] = NetzbezugHourly[i];
                }
                for (int i = 0; i < PowerConsumptionHourly.Count; i++)
                {
                    input.Model.PowerConsumptionHourly[i] = PowerConsumptionHourly[i];
                }
                for (int i = 0; i < OwnConsumptionHourly.Count; i++)
                {
                    input.Model.OwnConsumptionHourly[i] = OwnConsumptionHourly[i];
                }
                for (int i = 0; i < pVErzeugungHourly.Count; i++)
                {
                    input.Model.pVErzeugungHourly[i] = pVErzeugungHourly[i];
                }
                // The three vehicle-related series are optional. A null list leaves its array
                // allocated but with every slot null.
                if (AutoladungNetzHourly != null)
                {
                    for (int i = 0; i < AutoladungNetzHourly.Count; i++)
                    {
                        input.Model.AutoladungNetzHourly[i] = AutoladungNetzHourly[i];
                    }
                }
                if (AutoladungPVHourly != null)
                {
                    for (int i = 0; i < AutoladungPVHourly.Count; i++)
                    {
                        input.Model.AutoladungPVHourly[i] = AutoladungPVHourly[i];
                    }
                }
                if (AutoDischargeHourly != null)
                {
                    for (int i = 0; i < AutoDischargeHourly.Count; i++)
                    {
                        input.Model.AutoDischargeHourly[i] = AutoDischargeHourly[i];
                    }
                }
            }
            // Only the file write is guarded. Any failure to open the file or to serialize is
            // logged and then swallowed, so Save returns normally and the caller receives no
            // error.
            try
            {
                // StreamWriter creates the file or overwrites an existing one. The using block
                // flushes and closes it even when Serialize throws.
                using (TextWriter textWriter = new StreamWriter(fileName))
                {
                    // The serializer is built for the root type, so the element and attribute
                    // layout of the file follows that generated class.
                    var dataFileSerializer = new XmlSerializer(typeof(QuareTix.PV.Serialization.PVEconomyExtended));
                    dataFileSerializer.Serialize(textWriter, input);
                }
            }
            catch (Exception ex)
            {
                // Logged at Info level with the exception's stack trace appended to a fixed
                // message.
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<EconomyPersistierung>().Info("Failed to save economy: " + ex.StackTrace);
            }
		}

		/// <summary>Loads the specified file name.</summary>
		/// <param name="fileName">Name of the file.</param>
		/// <returns>PVEconomyExtended.</returns>
		public QuareTix.PV.Serialization.PVEconomyExtended Load(string fileName, bool withGui = false)
        {
            // This starting instance is replaced by the deserializer's result on the next step.
            var economyData = new QuareTix.PV.Serialization.PVEconomyExtended();
			// Unlike Save, there is no try block here. A missing file or malformed XML throws to
			// the caller before any model value is changed.
			using (TextReader textReader = new StreamReader(fileName))
			{
				var dataFileSerializer = new XmlSerializer(typeof(QuareTix.PV.Serialization.PVEconomyExtended));
				economyData = (QuareTix.PV.Serialization.PVEconomyExtended)dataFileSerializer.Deserialize(textReader);
			}

			// Each top-level section is applied only when it is present. A missing section leaves
			// the matching model values as they were before the call.
			if (economyData.Input != null)
			{
				List<double> monatlicheEinsparungen = new List<double>();
				// The model list is replaced only when the file holds at least one value, because
				// the assignment happens inside the loop. An empty or missing array keeps the
				// current list.
				if (economyData.Input.MonatlicheEinsparungen != null)
				{
					foreach (var me in economyData.Input.MonatlicheEinsparungen) 
					{
						monatlicheEinsparungen.Add(me.ToDouble());
						this.EconomyModel.Data.MonatlicheEinsparungen = monatlicheEinsparungen;
					}
				}
				List<double> monatlicheVerguetung = new List<double>();
				if (economyData.Input.MonatlicheVerguetung != null)
				{
					foreach (var mv in economyData.Input.MonatlicheVerguetung)
					{
						monatlicheVerguetung.Add(mv.ToDouble());
						this.EconomyModel.Data.MonatlicheVerguetung = monatlicheVerguetung;
					}
				}
				// PVLeistung, ErzeugterStrom, Bruttoangaben, Kapitalzins and Betrachtungszeitraum
				// are read directly from the Input section.
				this.EconomyModel.Data.PVLeistung = economyData.Input.PVLeistung.ToDouble();
				this.EconomyModel.Data.ErzeugterStrom = economyData.Input.ErzeugterStrom.ToDouble();
				this.EconomyModel.Data.Bruttoangaben = economyData.Input.Bruttoangaben.ToBool();
				this.EconomyModel.Data.Kapitalzins = economyData.Input.Kapitalzins.ToDouble();
				this.EconomyModel.Data.Betrachtungszeitraum = economyData.Input.Betrachtungszeitraum.ToDouble();
				// Undoes the shortening that Save applies, under the same flag conditions. For
				// example, a stored 19 becomes 20. The check needs OneYearHasBeenremoved to be
				// true on this instance, because the file does not record that a year was removed.
				if (!AddOneYearToCashFlow && OneYearHasBeenremoved && !withGui)
				{
					this.EconomyModel.Data.Betrachtungszeitraum = this.EconomyModel.Data.Betrachtungszeitraum + 1;
				}

				// LoadPaymentSequence returns a default PaymentSequenceModel when a sequence
				// element is missing, so older files without one of these sequences still load.
				this.EconomyModel.Data.Investitionen = LoadPaymentSequence(economyData.Input.Investitionen);
				this.EconomyModel.Data.EinmaligeZahlungen = LoadPaymentSequence(economyData.Input.EinmaligeZahlungen); 
				this.EconomyModel.Data.Foerderungen = LoadPaymentSequence(economyData.Input.Foerderungen);
				this.EconomyModel.Data.Betriebskosten = LoadPaymentSequence(economyData.Input.Betriebskosten);
				this.EconomyModel.Data.VerbrauchsgebundeneKosten = LoadPaymentSequence(economyData.Input.VerbrauchsgebundeneKosten);
				this.EconomyModel.Data.SonstigeKosten = LoadPaymentSequence(economyData.Input.SonstigeKosten);
				this.EconomyModel.Data.SonstigeErloese = LoadPaymentSequence(economyData.Input.SonstigeErloese);
				// Credits are rebuilt from scratch, and any credits already in the model are
				// discarded. The Kredite array must be present in the file, since its Length is
				// read directly. An empty array gives an empty list.
				this.EconomyModel.Data.Kredite = new List<CreditModel>();
				for (var i = 0; i < economyData.Input.Kredite.Length; i++)
				{
					var kredit = new CreditModel();
					kredit.Data.Anlaufjahre = economyData.Input.Kredite[i].Anlaufjahre.ToDouble();
					kredit.Data.AnnuitaetenKredit = economyData.Input.Kredite[i].AnnuitaetenKredit.ToBool();
					kredit.Data.Auszahlungsrate = economyData.Input.Kredite[i].Auszahlungsrate.ToDouble();
					kredit.Data.Fremdkapital = economyData.Input.Kredite[i].Fremdkapital.ToDouble();
					kredit.Data.Fremdkapitalspezifisch = economyData.Input.Kredite[i].Fremdkapitalspezifisch.ToDouble();
					kredit.Data.KreditLaufzeit = economyData.Input.Kredite[i].KreditLaufzeit.ToDouble();
					kredit.Data.Kreditname = economyData.Input.Kredite[i].Kreditname;
					kredit.Data.Kreditzins = economyData.Input.Kredite[i].Kreditzins.ToDouble();
					kredit.Data.Tilgungsfrist = economyData.Input.Kredite[i].Tilgungsfrist.ToDouble();
					this.EconomyModel.Data.Kredite.Add(kredit);
				}
				// Taxes and depreciation get new models. Any field not set below keeps the default
				// of the newly created model.
				this.EconomyModel.Data.Steuern = new TaxesModel();
				this.EconomyModel.Data.Steuern.Data.Grenzsteuersatz1 = economyData.Input.Steuern.Grenzsteuersatz1.ToDouble();
				this.EconomyModel.Data.Steuern.Data.Grenzsteuersatz2 = economyData.Input.Steuern.Grenzsteuersatz2.ToDouble();
				this.EconomyModel.Data.Steuern.Data.Steuernberuecksichtigen = economyData.Input.Steuern.Steuernberuecksichtigen.ToBool();
				this.EconomyModel.Data.Steuern.Data.SteuersatzAenderungszeitpunkt = economyData.Input.Steuern.SteuersatzAenderungszeitpunkt.ToDouble();
				this.EconomyModel.Data.Steuern.Data.Umsatzsteuerbefreiung = economyData.Input.Steuern.Umsatzsteuerbefreiung.ToBool();
				this.EconomyModel.Data.Steuern.Data.Umsatzsteuersatz = economyData.Input.Steuern.Umsatzsteuersatz.ToDouble();
				this.EconomyModel.Data.Steuern.Data.ZweiterSteuersatz = economyData.Input.Steuern.ZweiterSteuersatz.ToBool();
				this.EconomyModel.Data.DepreciationModel = new DepreciationModel();
				this.EconomyModel.Data.DepreciationModel.Data.DepreciationType = economyData.Input.Abschreibung.Abschreibungsart.ToInt();
				this.EconomyModel.Data.DepreciationModel.Data.DepreciationDuration = economyData.Input.Abschreibung.Abschreibungsdauer.ToDouble();
				// The depreciation rate is kept only when taxes are considered. If
				// Steuernberuecksichtigen is false, the stored rate is ignored and 0.0 is set. For
				// example, a file with rate 5 and taxes off loads a rate of 0.
				this.EconomyModel.Data.DepreciationModel.Data.DepreciationRate = economyData.Input.Steuern.Steuernberuecksichtigen.ToBool() ? economyData.Input.Abschreibung.Abschreibungsrate.ToDouble() : 0.0;
				// A fresh P90Model is created even when the file has no P90 section. In that case
				// these values reset to the new model's defaults rather than keeping the previous
				// ones.
				this.EconomyModel.Data.P90Model = new P90Model();
				if (economyData.Input.P90 != null)
				{
					this.EconomyModel.Data.P90Model.Data.VariabilityGlobalIrradiation = economyData.Input.P90.VariabilitaetGlobalstrahlung.ToDouble();
					this.EconomyModel.Data.P90Model.Data.VariabilitySimulation = economyData.Input.P90.VariabilitaetSimulation.ToDouble();
					this.EconomyModel.Data.P90Model.Data.P50P90PCustom = economyData.Input.P90.P50P90PCustom.ToDouble();
					this.EconomyModel.Data.P90Model.Data.P10MeteoNorm = economyData.Input.P90.P10MeteoNorm.ToDouble();
					this.EconomyModel.Data.P90Model.Data.P90MeteoNorm = economyData.Input.P90.P90MeteoNorm.ToDouble();
				}
			}

			if (economyData.Results != null)
			{
				// Results replace the previous results model entirely. CashFlowModel is always
				// recreated, so a file without a CashFlow section leaves every cash-flow total at
				// its default and PeriodenErgebnisse as the new model sets it.
				this.EconomyModel.Data.ResultsModel = new EconomyResultsModel();
				this.EconomyModel.Data.ResultsModel.Data.Kapitalwert = economyData.Results.Kapitalwert.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Amortisationszeit = economyData.Results.Amortisationszeit.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Mindestlaufzeit = economyData.Results.Mindestlaufzeit.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Rendite = economyData.Results.Rendite.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Stromgestehungskosten = economyData.Results.Stromgestehungskosten.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.CashFlowModel = new CashFlowModel();
				if (economyData.Results.CashFlow != null) 
				{ 
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.EigenfinanzierungGesamt = economyData.Results.CashFlow.EigenfinanzierungGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.EinspeiseverguetungGesamt = economyData.Results.CashFlow.EinspeiseverguetungGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.EinsparungGesamt = economyData.Results.CashFlow.EinsparungenGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.AbschreibungenGesamt = economyData.Results.CashFlow.AbschreibungenGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeInvestitionenGesamt = economyData.Results.CashFlow.SummeInvestitionenGesamt.ToDouble();	
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeFoerderungenGesamt = economyData.Results.CashFlow.SummeFoerderungenGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeKreditzahlungenGesamt = economyData.Results.CashFlow.SummeKreditzahlungenGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SummeKreditzinsenGesamt = economyData.Results.CashFlow.SummeKreditzinsenGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.ErgebnisVorSteuernGesamt = economyData.Results.CashFlow.ErgebnisVorSteuernGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.SteuererstattungGesamt = economyData.Results.CashFlow.SteuererstattungGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.ErgebnisNachSteuernGesamt = economyData.Results.CashFlow.ErgebnisNachSteuernGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.CashFlowNachSteuernGesamt = economyData.Results.CashFlow.CashFlowNachSteuernGesamt.ToDouble();
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.ZahlungsfolgenVerzinsung = economyData.Results.CashFlow.ZahlungsfolgenVerzinsung.ToDouble();
					// The period list starts empty and stays empty if the file has no period
					// entries.
					this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse = new List<PeriodResults>();
					if (economyData.Results.CashFlow.PeriodenErgebnisse != null)
					{
						for (var i = 0; i < economyData.Results.CashFlow.PeriodenErgebnisse.Length; i++)
						{
							var periodenErgebnis = new PeriodResults();
							// Period numbers come from the entry's position, not from the stored
							// Periode. The first entry becomes period 1 and the third becomes
							// period 3, even if the file holds other numbers.
							periodenErgebnis.Periode = (i + 1).ToDouble();
							periodenErgebnis.Eigenfinanzierung = economyData.Results.CashFlow.PeriodenErgebnisse[i].Eigenfinanzierung.ToDouble();
							periodenErgebnis.Betriebskosten = economyData.Results.CashFlow.PeriodenErgebnisse[i].Betriebskosten.ToDouble();
							periodenErgebnis.Verbrauchskosten = economyData.Results.CashFlow.PeriodenErgebnisse[i].Verbrauchskosten.ToDouble();
							periodenErgebnis.SonstigeKosten = economyData.Results.CashFlow.PeriodenErgebnisse[i].SonstigeKosten.ToDouble();
							periodenErgebnis.Einmalzahlungen = economyData.Results.CashFlow.PeriodenErgebnisse[i].Einmalzahlungen.ToDouble();
							periodenErgebnis.SonstErloeseEinsparungen = economyData.Results.CashFlow.PeriodenErgebnisse[i].SonstErloeseEinsparungen.ToDouble();
							periodenErgebnis.Einspeiseverguetung = economyData.Results.CashFlow.PeriodenErgebnisse[i].Einspeiseverguetung.ToDouble();
							periodenErgebnis.Einsparung = economyData.Results.CashFlow.PeriodenErgebnisse[i].Einsparung.ToDouble();
							periodenErgebnis.Abschreibungen = economyData.Results.CashFlow.PeriodenErgebnisse[i].Abschreibungen.ToDouble();
							periodenErgebnis.SummeInvestitionen = economyData.Results.CashFlow.PeriodenErgebnisse[i].SummeInvestitionen.ToDouble();
							periodenErgebnis.SummeFoerderungen = economyData.Results.CashFlow.PeriodenErgebnisse[i].SummeFoerderungen.ToDouble();
							periodenErgebnis.SummeKreditzahlungen = economyData.Results.CashFlow.PeriodenErgebnisse[i].SummeKreditzahlungen.ToDouble();
							periodenErgebnis.SummeKreditzinsen = economyData.Results.CashFlow.PeriodenErgebnisse[i].SummeKreditzinsen.ToDouble();
							periodenErgebnis.ErgebnisVorSteuern = economyData.Results.CashFlow.PeriodenErgebnisse[i].ErgebnisVorSteuern.ToDouble();
							periodenErgebnis.Steuererstattung = economyData.Results.CashFlow.PeriodenErgebnisse[i].Steuererstattung.ToDouble();
							periodenErgebnis.AusstehendeKreditzahlungen = economyData.Results.CashFlow.PeriodenErgebnisse[i].AusstehendeKreditzahlungen.ToDouble();
							periodenErgebnis.ErgebnisNachSteuern = economyData.Results.CashFlow.PeriodenErgebnisse[i].ErgebnisNachSteuern.ToDouble();
							periodenErgebnis.CashFlowNachSteuern = economyData.Results.CashFlow.PeriodenErgebnisse[i].CashFlowNachSteuern.ToDouble();
							periodenErgebnis.KumulierterCashFlow = economyData.Results.CashFlow.PeriodenErgebnisse[i].KumulierterCashFlow.ToDouble();
							periodenErgebnis.KumulierterCashFlowOhneKredite = economyData.Results.CashFlow.PeriodenErgebnisse[i].KumulierterCashFlowOhneKredite.ToDouble();
							this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse.Add(periodenErgebnis);
						}
					}
				}
			}

			if (economyData.OffgridData != null)
			{
				// Offgrid cost figures are taken directly from the file. They change only when the
				// file has an offgrid section.
				this.EconomyModel.Data.OffgridArbeitskosten = economyData.OffgridData.OffgridArbeitskosten.ToDouble();
				this.EconomyModel.Data.OffgridBrennstoffKosten = economyData.OffgridData.OffgridBrennstoffKosten.ToDouble();
				this.EconomyModel.Data.OffgridBrennstoffPreissteigerung = economyData.OffgridData.OffgridBrennstoffPreissteigerung.ToDouble();
				this.EconomyModel.Data.OffgridKabelkosten = economyData.OffgridData.OffgridKabelkosten.ToDouble();

				//offgridKomponentenModel aus der Persistierung zurücklesen; bisher aktive Komponenten in Konfigurator werden neu überschrieben
				this.EconomyModel.Data.OffgridKomponente.Clear();
				// Without a component array, the list stays empty after the Clear above.
				if (economyData.OffgridData.OffgridKomponent != null)
				{
					foreach (var komponente in economyData.OffgridData.OffgridKomponent)
					{
						// The product type was stored as the enum member name. A name that matches
						// none of the checks, including a renamed member, falls back to
						// Solarwechselrichter.
						var typeOfProduct = TypeOfProduct.Solarwechselrichter;
						// The string comparisons are ordinal and case-sensitive, so a stored name
						// that differs only in letter case also falls back to the default.
						if (komponente.TypeOfProduct == TypeOfProduct.PvModule.ToString())
						{
							typeOfProduct = TypeOfProduct.PvModule;
						}
						if (komponente.TypeOfProduct == TypeOfProduct.Solarwechselrichter.ToString())
						{
							typeOfProduct = TypeOfProduct.Solarwechselrichter;
						}
						if (komponente.TypeOfProduct == TypeOfProduct.Batteriewechselrichter.ToString())
						{
							typeOfProduct = TypeOfProduct.Batteriewechselrichter;
						}
						if (komponente.TypeOfProduct == TypeOfProduct.Batterie.ToString())
						{
							typeOfProduct = TypeOfProduct.Batterie;
						}
						if (komponente.TypeOfProduct == TypeOfProduct.Zusatzgenerator.ToString())
						{
							typeOfProduct = TypeOfProduct.Zusatzgenerator;
						}
						// Cost and lifetime are parsed as float for the component constructor.
						// InstalledElements is parsed as an integer and set afterwards on the
						// component's Data.
						var offgridComponentModel = new OffgridComponentModel(typeOfProduct, komponente.ProductName, komponente.Kosten.ToFloat(), komponente.Lebensdauer.ToFloat());
						offgridComponentModel.Data.InstalledElements = komponente.InstalledElements.ToInt();
						this.EconomyModel.Data.OffgridKomponente.Add(offgridComponentModel);
					}
				}
			}

			// Apart from the null-checked optional fields below, every value in the Model section
			// overwrites the current model value.
			if (economyData.Model != null)
			{
				//Model
				this.EconomyModel.Data.SolarElectricityMarketPrice = economyData.Model.SolarElectricityMarketPrice.ToDouble();
                // The price change factors are parsed one for one. They mirror the fields Save
                // writes to the Model section.
                this.EconomyModel.Data.StrompreisaenderungsFaktor = economyData.Model.StrompreisaenderungsFaktor.ToDouble();
				this.EconomyModel.Data.ArbeitspreisWaerme = economyData.Model.ArbeitspreisWaerme.ToDouble();
				this.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaerme = economyData.Model.PreisaenderungsfaktorArbeitspreisWaerme.ToDouble();
				this.EconomyModel.Data.WaermepumpenTarifVorhanden = economyData.Model.WaermepumpenTarifVorhanden;
				this.EconomyModel.Data.ArbeitspreisWaermepumpenStrom = economyData.Model.ArbeitspreisWaermepumpenStrom.ToDouble();
				this.EconomyModel.Data.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom = economyData.Model.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom.ToDouble();
				this.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung = economyData.Model.PreisaenderungsFaktorEinspeiseverguetung.ToDouble();
				this.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung = economyData.Model.PreisaenderungsFaktorEigenverbrauchsverguetung.ToDouble();
				this.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung = economyData.Model.PreisaenderungsFaktorGrundverguetung.ToDouble();
				// This field is checked for null, so a file that lacks it keeps the current model
				// value instead of being parsed.
				if (economyData.Model.SetTariffGueltigkeitAsInebtriebnahmeDatum != null)
				{
					this.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum = economyData.Model.SetTariffGueltigkeitAsInebtriebnahmeDatum.ToBool();
				}
				if (economyData.Model.Einspeisekonzept != null)
				{
					Einspeisekonzept = economyData.Model.Einspeisekonzept;
				}
				// Each hourly series is refilled in place. The list is created if needed, cleared,
				// and then appended to in file order, so its length matches the stored array. For
				// example, after a Save with full data the length is 8760.
				if (economyData.Model.NetzbezugHourly != null)
				{
					if (NetzbezugHourly == null)
					{
						NetzbezugHourly = new List<double>();
					}
					NetzbezugHourly.Clear();
					for (int i = 0; i < economyData.Model.NetzbezugHourly.GetLength(0); i++)
					{
						// The (double) cast is an unboxing conversion, so each element must be a
						// boxed double. Any other boxed type throws InvalidCastException.
						NetzbezugHourly.Add((double)economyData.Model.NetzbezugHourly[i]);
					}
				}
				if (economyData.Model.PowerConsumptionHourly != null)
				{
					if (PowerConsumptionHourly == null)
					{
						PowerConsumptionHourly = new List<double>();
					}
					PowerConsumptionHourly.Clear();
					for (int i = 0; i < economyData.Model.PowerConsumptionHourly.GetLength(0); i++)
					{
						PowerConsumptionHourly.Add((double)economyData.Model.PowerConsumptionHourly[i]);
					}
				}
				if (economyData.Model.OwnConsumptionHourly != null)
				{
					if (OwnConsumptionHourly == null)
					{
						OwnConsumptionHourly = new List<double>();
					}
					OwnConsumptionHourly.Clear();
					for (int i = 0; i < economyData.Model.OwnConsumptionHourly.GetLength(0); i++)
					{
						OwnConsumptionHourly.Add((double)economyData.Model.OwnConsumptionHourly[i]);
					}
				}
				if (economyData.Model.pVErzeugungHourly != null)
				{
					if (pVErzeugungHourly == null)
					{
						pVErzeugungHourly = new List<double>();
					}
					pVErzeugungHourly.Clear();
					for (int i = 0; i < economyData.Model.pVErzeugungHourly.GetLength(0); i++)
					{
						pVErzeugungHourly.Add((double)economyData.Model.pVErzeugungHourly[i]);
					}
				}
				if (economyData.Model.AutoladungNetzHourly != null)
				{
					if (AutoladungNetzHourly == null)
					{
						AutoladungNetzHourly = new List<double>();
					}
					AutoladungNetzHourly.Clear();
					for (int i = 0; i < economyData.Model.AutoladungNetzHourly.GetLength(0); i++)
					{
						AutoladungNetzHourly.Add((double)economyData.Model.AutoladungNetzHourly[i]);
					}
				}
				if (economyData.Model.AutoladungPVHourly != null)
				{
					if (AutoladungPVHourly == null)
					{
						AutoladungPVHourly = new List<double>();
					}
					AutoladungPVHourly.Clear();
					for (int i = 0; i < economyData.Model.AutoladungPVHourly.GetLength(0); i++)
					{
						AutoladungPVHourly.Add((double)economyData.Model.AutoladungPVHourly[i]);
					}
				}
				if (economyData.Model.AutoDischargeHourly != null)
				{
					if (AutoDischargeHourly == null)
					{
						AutoDischargeHourly = new List<double>();
					}
					AutoDischargeHourly.Clear();
					for (int i = 0; i < economyData.Model.AutoDischargeHourly.GetLength(0); i++)
					{
						AutoDischargeHourly.Add((double)economyData.Model.AutoDischargeHourly[i]);
					}
				}
				else
				{
					// When the file has no discharge series, this list is still created. After
					// such a load it is empty rather than null, while the other series keep
					// whatever they held.
					if (AutoDischargeHourly == null)
					{
						AutoDischargeHourly = new List<double>();
					}
				}
			}

            // Returns the raw deserialized file so callers can read content that is not mapped
            // into the model, such as the Configuration section.
            return economyData;
		}

		/// <summary>Loads the old economy.</summary>
		/// <param name="fileName">Name of the file.</param>
		public void LoadOldEconomy(String fileName)
		{
			// Reads the older PVEconomy format and maps it onto the current model. Fields that
			// format lacks are filled with fixed defaults, and each payment sequence gets a single
			// position. No period correction is applied here, unlike Load.
			var _Data = new QuareTix.PV.Serialization.PVEconomy();

			// As in Load, file and XML errors are not caught and propagate to the caller before
			// the model changes.
			using (TextReader textReader = new StreamReader(fileName))
			{
				var dataFileSerializer = new XmlSerializer(typeof(QuareTix.PV.Serialization.PVEconomy));
				_Data = (QuareTix.PV.Serialization.PVEconomy)dataFileSerializer.Deserialize(textReader);
			}

			if (_Data.Input != null)
			{
				// One list is reused for the monthly savings and then replaced by a new list for
				// the monthly tariff. This way the two model properties never share the same list
				// instance.
				var doubleList = new List<double>();

				//MonatlicheEinsparungen
				if (_Data.Input.MonatlicheEinsparungen != null)
				{ 
					doubleList.Clear();
					foreach (string s in _Data.Input.MonatlicheEinsparungen) 
					{
						doubleList.Add(s.ToDouble());
						// The assignment sits inside the loop, so an empty source array leaves the
						// model's previous list in place.
						this.EconomyModel.Data.MonatlicheEinsparungen = doubleList;
					}
				}
				//MonatlicheVerguetung
				if (_Data.Input.MonatlicheVerguetung != null)
				{
					doubleList = new List<double>();
					foreach (string s in _Data.Input.MonatlicheVerguetung)
					{
						doubleList.Add(s.ToDouble());
						this.EconomyModel.Data.MonatlicheVerguetung = doubleList;
					}
				}
				//PVLeistung
				this.EconomyModel.Data.PVLeistung = _Data.Input.PVLeistung.ToDouble();
				//ErzeugterStrom
				this.EconomyModel.Data.ErzeugterStrom = _Data.Input.StromEinspeisungHT.ToDouble();
				//Bruttoangaben
				this.EconomyModel.Data.Bruttoangaben = _Data.Input.Bruttoangaben.ToBool();
				//Kapitalzins
				this.EconomyModel.Data.Kapitalzins = _Data.Input.Kapitalzins.ToDouble();
				//Betrachtungszeitraum
				this.EconomyModel.Data.Betrachtungszeitraum = _Data.Input.Betrachtungszeitraum.ToDouble();
				//Investitionen
				this.EconomyModel.Data.Investitionen = new PaymentSequenceModel();
				// Old files carry only totals. Each of these sequences is therefore marked as not
				// detailed and given one position whose amount equals the total, with an empty
				// name and a price change factor of 0.
				this.EconomyModel.Data.Investitionen.Data.DetaillierteEingabe = false;
				this.EconomyModel.Data.Investitionen.Data.Summe = _Data.Input.Investitionskosten.ToDouble();
				this.EconomyModel.Data.Investitionen.Data.Spezifisch = Convert.ToInt32(_Data.Input.Investitionskostenspezifisch);
				this.EconomyModel.Data.Investitionen.Data.Positionen.Add(new PaymentPositionModel
				{
					Data =
						{
							Betrag = _Data.Input.Investitionskosten.ToDouble(),
							Positionsname = string.Empty,
							Preisaenderungsfaktor = 0
						}
				});
				// One-time payments, consumption costs, other costs and other revenues do not
				// exist in the old format. Each of these sequences gets one default position
				// added.
				this.EconomyModel.Data.EinmaligeZahlungen = new PaymentSequenceModel ();
				this.EconomyModel.Data.EinmaligeZahlungen.Data.Positionen.Add (new PaymentPositionModel());
				//Förderungen
				this.EconomyModel.Data.Foerderungen = new PaymentSequenceModel();
				this.EconomyModel.Data.Foerderungen.Data.DetaillierteEingabe = false;
				this.EconomyModel.Data.Foerderungen.Data.Summe = _Data.Input.Foerderungen.ToDouble();
				this.EconomyModel.Data.Foerderungen.Data.Spezifisch = Convert.ToInt32(_Data.Input.Foerderungenspezifisch);
				this.EconomyModel.Data.Foerderungen.Data.Positionen.Add(new PaymentPositionModel
				{
					Data =
						{
							Betrag = _Data.Input.Foerderungen.ToDouble(),
							Positionsname = string.Empty,
							Preisaenderungsfaktor = 0
						}
				});
				//Betriebskosten
				this.EconomyModel.Data.Betriebskosten = new PaymentSequenceModel();
				this.EconomyModel.Data.Betriebskosten.Data.DetaillierteEingabe = false;
				this.EconomyModel.Data.Betriebskosten.Data.Summe = _Data.Input.Betriebskosten.ToDouble();
				this.EconomyModel.Data.Betriebskosten.Data.Spezifisch = _Data.Input.Betriebskostenspezifisch.ToDouble();
				this.EconomyModel.Data.Betriebskosten.Data.Positionen.Add(new PaymentPositionModel
				{
					Data =
						{
							Betrag = _Data.Input.Betriebskosten.ToDouble(),
							Positionsname = string.Empty,
							Preisaenderungsfaktor = 0
						}
				});
				//Verbrauchsgebundene Kosten
				this.EconomyModel.Data.VerbrauchsgebundeneKosten = new PaymentSequenceModel();
				this.EconomyModel.Data.VerbrauchsgebundeneKosten.Data.Positionen.Add(new PaymentPositionModel());
				//Sonstige Kosten
				this.EconomyModel.Data.SonstigeKosten = new PaymentSequenceModel();
				this.EconomyModel.Data.SonstigeKosten.Data.Positionen.Add(new PaymentPositionModel());
				//Sonstige Erlöse
				this.EconomyModel.Data.SonstigeErloese = new PaymentSequenceModel();
				this.EconomyModel.Data.SonstigeErloese.Data.Positionen.Add(new PaymentPositionModel());
				//Kredit
				var kredit = new CreditModel();
				// The old format holds a single credit, so Kredite becomes a list with one
				// element. Kreditsumme is taken from Fremdkapital, and the specific value is set
				// to 0.
				kredit.Data.Anlaufjahre = _Data.Input.anlaufjahre.ToDouble();
				// AnnuitaetenKredit and Tilgungsfrist are assigned without conversion, so the old
				// serialization type already holds them in the model's types.
				kredit.Data.AnnuitaetenKredit = _Data.Input.AnnuitaetenKredit;
				kredit.Data.Auszahlungsrate = _Data.Input.Auszahlungsrate.ToDouble();
				kredit.Data.Fremdkapital = _Data.Input.Fremdkapital.ToDouble();
				kredit.Data.Fremdkapitalspezifisch = 0;
				kredit.Data.KreditLaufzeit = _Data.Input.KreditLaufzeit.ToDouble();
				kredit.Data.Kreditname = _Data.Input.Kreditname;
				kredit.Data.Kreditsumme = _Data.Input.Fremdkapital.ToDouble();
				kredit.Data.Kreditzins = _Data.Input.Kreditzins.ToDouble();
				kredit.Data.Tilgungsfrist = _Data.Input.Tilgungsfrist;
				this.EconomyModel.Data.Kredite = new List<CreditModel>();
				this.EconomyModel.Data.Kredite.Add(kredit);
				//Steuern
				this.EconomyModel.Data.Steuern = new TaxesModel();
				// The marginal tax rates, their change point and the VAT rate do not exist in the
				// old format and are set to 0. Only the three flags are read from the file.
				this.EconomyModel.Data.Steuern.Data.Grenzsteuersatz1 = 0;
				this.EconomyModel.Data.Steuern.Data.Grenzsteuersatz2 = 0;
				this.EconomyModel.Data.Steuern.Data.Steuernberuecksichtigen = _Data.Input.Steuernberuecksichtigen.ToBool();
				this.EconomyModel.Data.Steuern.Data.SteuersatzAenderungszeitpunkt = 0;
				this.EconomyModel.Data.Steuern.Data.Umsatzsteuerbefreiung = _Data.Input.Umsatzsteuerbefreiung.ToBool();
				this.EconomyModel.Data.Steuern.Data.Umsatzsteuersatz = 0;
				this.EconomyModel.Data.Steuern.Data.ZweiterSteuersatz = _Data.Input.ZweiterSteuersatz.ToBool();
				//Abschreibung
				this.EconomyModel.Data.DepreciationModel = new DepreciationModel();
				// The depreciation type is fixed at 0. Duration and rate come from the file, and
				// unlike Load, the rate is kept regardless of the tax flag.
				this.EconomyModel.Data.DepreciationModel.Data.DepreciationType = 0;
				this.EconomyModel.Data.DepreciationModel.Data.DepreciationDuration = _Data.Input.Abschreibungsdauer.ToDouble();
				this.EconomyModel.Data.DepreciationModel.Data.DepreciationRate = _Data.Input.Abschreibungsrate.ToDouble();
			}

			if (_Data.Results != null)
			{
				// Only the five key figures are restored. The cash flow gets a single empty period
				// entry, so PeriodenErgebnisse has one element rather than none.
				this.EconomyModel.Data.ResultsModel = new EconomyResultsModel();
				this.EconomyModel.Data.ResultsModel.Data.Kapitalwert = _Data.Results.Kapitalwert.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Amortisationszeit = _Data.Results.Amortisationszeit.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Mindestlaufzeit = _Data.Results.Mindestlaufzeit.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Rendite = _Data.Results.Rendite.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.Stromgestehungskosten = _Data.Results.Stromgestehungskosten.ToDouble();
				this.EconomyModel.Data.ResultsModel.Data.CashFlowModel = new CashFlowModel();
				this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse = new List<PeriodResults>();
				this.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse.Add(new PeriodResults());
			}

			if (_Data.Model != null)
			{
				// Only the market price is taken from the old Model section. All other Model
				// fields and the hourly series stay as they were.
				this.EconomyModel.Data.SolarElectricityMarketPrice = _Data.Model.SolarElectricityMarketPrice.ToDouble();
			}
		}

		/// <summary>Saves as zahlungsfolge.</summary>
		/// <param name="paymentSequenceModel">The payment sequence model.</param>
		/// <returns>Zahlungsfolge.</returns>
		public QuareTix.PV.Serialization.Zahlungsfolge SaveAsZahlungsfolge(PaymentSequenceModel paymentSequenceModel)
        {
			// Copies the header fields and then each position in order. The array is sized to the
			// position count, so an empty sequence gives an empty array. The sequence and its
			// Positionen are dereferenced directly, so both must be non-null.
			var zahl = new QuareTix.PV.Serialization.Zahlungsfolge();
			zahl.DetaillierteEingabe = paymentSequenceModel.Data.DetaillierteEingabe.ToInvString();
			zahl.Spezifisch = paymentSequenceModel.Data.Spezifisch.ToInvString();
            zahl.Summe = paymentSequenceModel.Data.Summe.ToInvString();
            zahl.Positionen = new QuareTix.PV.Serialization.Position[paymentSequenceModel.Data.Positionen.Count];
            for (int i = 0; i < paymentSequenceModel.Data.Positionen.Count; i++)
            {
                zahl.Positionen[i] = new QuareTix.PV.Serialization.Position();
                zahl.Positionen[i].Positionsname = paymentSequenceModel.Data.Positionen[i].Data.Positionsname;
				zahl.Positionen[i].Betrag = paymentSequenceModel.Data.Positionen[i].Data.Betrag.ToInvString();
                zahl.Positionen[i].NutzungsdauerInJahre = paymentSequenceModel.Data.Positionen[i].Data.NutzungsdauerInJahre.ToInvString();
                zahl.Positionen[i].Preisaenderungsfaktor = paymentSequenceModel.Data.Positionen[i].Data.Preisaenderungsfaktor.ToInvString();
            }
            return zahl;
        }

		/// <summary>Loads the payment sequence.</summary>
		/// <param name="zahlungsfolge">The zahlungsfolge.</param>
		/// <returns>PaymentSequenceModel.</returns>
		public PaymentSequenceModel LoadPaymentSequence(QuareTix.PV.Serialization.Zahlungsfolge zahlungsfolge)
        {
            // Starts from a default model, which is returned unchanged when the file has no
            // sequence element.
            var paymentSequenceModel = new PaymentSequenceModel();
            if (zahlungsfolge != null)
            { 
				paymentSequenceModel.Data.DetaillierteEingabe = zahlungsfolge.DetaillierteEingabe.ToBool();
				paymentSequenceModel.Data.Spezifisch = zahlungsfolge.Spezifisch.ToDouble();
                paymentSequenceModel.Data.Summe = zahlungsfolge.Summe.ToDouble();
                // Positionen is replaced before filling, so any positions the constructor created
                // are dropped and the result holds only the stored positions. If the stored array
                // is missing, the list stays empty.
                paymentSequenceModel.Data.Positionen = new List<PaymentPositionModel>();
			}
            // For example, a stored sequence with two positions yields a list of two
            // PaymentPositionModel objects in file order, each with its name, amount, useful life
            // and price change factor parsed.
            if (zahlungsfolge != null && zahlungsfolge.Positionen != null)
            {
                for (int i = 0; i < zahlungsfolge.Positionen.Length; i++)
                {
                    var position = new PaymentPositionModel();
                    position.Data.Positionsname = zahlungsfolge.Positionen[i].Positionsname;
                    position.Data.Betrag = zahlungsfolge.Positionen[i].Betrag.ToDouble();
                    position.Data.NutzungsdauerInJahre = zahlungsfolge.Positionen[i].NutzungsdauerInJahre.ToDouble();
                    position.Data.Preisaenderungsfaktor = zahlungsfolge.Positionen[i].Preisaenderungsfaktor.ToDouble();
                    paymentSequenceModel.Data.Positionen.Add(position);
                }
            }
            return paymentSequenceModel;
        }
		#endregion Operations
	}
}
