/*
 * Checks one inverter wiring against the module areas it draws from. The constructor tallies, for
 * each area, how many modules the inverters wire compared with how many are placed. It stores that
 * tally in listFlaechen once, so later changes to the wiring do not show up until it is
 * recomputed. IsInTolerance and FehlerListe use the per-inverter validation from
 * ValidationFactory, limited to the areas each inverter is connected to. FehlerListe turns those
 * results and the area tallies into warnings and errors keyed by inverter.
 */
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.Tools.InverterConfiguration;
using ProjectModel = BravoMex.PV.Models.ProjectModel;

public class VerschaltungModuleAreaController
{
    private ModuleAreaList modulAreaList = null!;
    private WRVerschaltung wrVerschaltung;

    public List<ModulanzahlAufFlaechen> listFlaechen;
    public VerschaltungModuleAreaController(WRVerschaltung aWRVerschaltung, ModuleAreaList areaList)
    {
        WRVerschaltung = aWRVerschaltung;
        ModulAreaList = areaList;
        listFlaechen = AnzahlModuleProFlaecheKorrekt(WRVerschaltung);
    }

    /// <summary>
    /// Returns null when there are no inverters. Otherwise it gives one entry per area in
    /// ModulAreaList order, summing over every inverter the modules of its MPPs or strings on that
    /// area times its Quantity; e.g. MPPs with 5 and 3 modules and Quantity 2 add 16.
    /// </summary>
    public List<ModulanzahlAufFlaechen> AnzahlModuleProFlaecheKorrekt(WRVerschaltung WRListe)
    {
        if (WRListe == null || WRListe.Count == 0)
            return null;

        List<ModulanzahlAufFlaechen> list = new List<ModulanzahlAufFlaechen>();

        foreach (ModuleAreaModel bereich in ModulAreaList)
        {
            foreach (WrModel wattrechner in WRListe)
            {
                int verschaltungswert = wattrechner.GetMppOrStrangListe().Where(anMPP => anMPP.Data.ModuleAreaID == bereich.Data.Id).ToList().Sum(anMPP => anMPP.AnzahlModule) * wattrechner.Data.Quantity;
                // The area's entry exists after the first inverter, so later inverters only add to
                // it.
                ModulanzahlAufFlaechen hilfsstruct = list.FirstOrDefault(x => x.ID == bereich.Data.Id);
                if (hilfsstruct != null)
                {
                    hilfsstruct.VerschalteteAnzahlFleache += verschaltungswert;
                }
                else
                {
                    ModulanzahlAufFlaechen item = new ModulanzahlAufFlaechen
                    {
                        Bezeichner = bereich.Data.Name,
                        ModulanzahlFlaeche = bereich.UsedModulAnzahl,
                        VerschalteteAnzahlFleache = verschaltungswert,
                        ID = bereich.Data.Id
                    };
                    list.Add(item); 
                }
            }
        }
        return list;
    }

    /// <summary>
    /// True when no transformer inverter is needed, or when every inverter has a transformer, which
    /// also holds when there are none.
    /// </summary>
    public bool IsConsistenceTrafo
    {
        get
        {
            if (ModulAreaList.TrafoWRNecessary)
            {
                return WRVerschaltung.All(anWR => anWR.Data.Inverter.Data.DbInverter.WithTransformer);
            }
            return true;
        }
    }

    /// <summary>
    /// Takes the lowest tolerance result over all inverters; Enumerable.Min on ints throws when
    /// there are no inverters.
    /// </summary>
    public int IsInTolerance(ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
    {
        return WRVerschaltung.Min(aWR =>
        {
            var modelVal = ValidationFactory.GetValidationWr(aWR, ModulAreaList.AreaList(aWR.ConnectedModulAreaIDs), model);

            return modelVal.IsInTolerance(model, pruefstellenResultsDTO);
        });
    }

    public ModuleAreaList ModulAreaList
    {
        get { return modulAreaList; }
        set { modulAreaList = value; }
    }
    public WRVerschaltung WRVerschaltung
    {
        get { return wrVerschaltung; }
        set { wrVerschaltung = value; }
    }

    private Error errorType6(string m, string o)
    {
        return new Error(m + ": " + o, ErrorType.Warning);
    }
    private Error errorType4(string m, string o)
    {
        return new Error(m + ": " + o, ErrorType.Error);
    }

    /// <summary>
    /// theWrid is 1-based. Results come in a fixed order: area count warnings, the design range
    /// error, MPP warnings, MPP errors, inverter warnings, inverter errors. Entries with any other
    /// ErrorType are not carried over.
    /// </summary>
    public List<Error> FehlerListe(string bezeichner, int theWrid, ProjectModel model, Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResultsDTO)
    {
        WrModel aWR = WRVerschaltung[theWrid - 1];
        ValidationWr validationWr = ValidationFactory.GetValidationWr(aWR, ModulAreaList.AreaList(aWR.ConnectedModulAreaIDs), model);

        // An empty bezeichner adds no prefix; e.g. "Roof" and id 2 give "Roof: " followed by the
        // inverter label, a colon and 2.
        string keyWr = bezeichner == string.Empty ? bezeichner : bezeichner + ": ";
        keyWr += Resources.RS_Wechselrichter + ":" + theWrid;

        List<Error> listFehlerRueck = new List<Error>();
        // The area tally check runs only for an IsAnlagenWr inverter and only when the area list
        // matches the wiring's total module count; the inner if is the body of the outer one.
        if (aWR.IsAnlagenWr)
            if (ModulAreaList.IsEqual(WRVerschaltung.Modulanzahl))
            {
                foreach (ModulanzahlAufFlaechen flaeche in listFlaechen)
                {
                    if (flaeche.ModulanzahlFlaeche != flaeche.VerschalteteAnzahlFleache)
                    {
                        string fehler = string.Format(Resources.RS_ModulanzahlUngleichVerschalteterModulanzahl, flaeche.Bezeichner, flaeche.ModulanzahlFlaeche, flaeche.VerschalteteAnzahlFleache);
                        listFehlerRueck.Add(errorType6(modulAreaList.Bezeichnung, fehler));
                    }
                }
            }
        var mppValidListe = validationWr.MppValidListe(model, pruefstellenResultsDTO).ErrorStrings();
        // Either flag produces a single error stating the inverter has no fitting design range.
        if (mppValidListe.KeineModulanzahlInReiheMoeglich || mppValidListe.KeineStraengeMoeglich)
        {
            listFehlerRueck.Add(errorType4(keyWr, Resources.DerWechselrichterHatKeinenPassendenAuslegungsbereich));
        }
        listFehlerRueck.AddRange(mppValidListe.Where(x=> x.ErrorType == ErrorType.Warning).Select(error => errorType6(keyWr + ">" + error.MppBezeichner, error.Text)));
        listFehlerRueck.AddRange(mppValidListe.Where(x=> x.ErrorType == ErrorType.Error).Select(error => errorType4(keyWr + ">" + error.MppBezeichner, error.Text)));

        var inverterErrorListe = validationWr.ErrorStrings(model, pruefstellenResultsDTO, keyWr);
        listFehlerRueck.AddRange(inverterErrorListe.Where(x=> x.ErrorType == ErrorType.Warning).Select(error => errorType6(keyWr, error.Text)));
        listFehlerRueck.AddRange(inverterErrorListe.Where(x=> x.ErrorType == ErrorType.Error).Select(error => errorType4(keyWr, error.Text)));
        return listFehlerRueck;
    }
}
