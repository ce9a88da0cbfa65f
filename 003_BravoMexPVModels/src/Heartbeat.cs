namespace BravoMex.PV.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using QuareTix.Common;
    using BravoMex.Infrastructure.Resources.Properties;

    public class VerschaltungsKriterien
    {
        public VerschaltungsKriterien()
        {
            AnzahlWRTypen = new ValueForGui<int> (_ => Resources.RS_AnzahlUnterschiedlicherWechselrichtermodelle, _ => Resources.RS_AnzahlWRModelle)
                            {
                                Min = 1,
                                Max = 3,
                                Value = 2,
                            };

            IsMaxBelegen = false;
            IsFreeMPP = true;
        }

        public ValueForGui<int> AnzahlWRTypen { get; set; }

        public bool IsFreeMPP { get; set; }

        public bool IsMaxBelegen { get; set; }
    }

    public class WrBerechnung
    {
        /// <summary>
        ///   Maximale Anzahl Module aus der Leistungsgrenze
        /// </summary>
        private readonly int _maxModules;

        /// <summary>
        ///   Minimale Anzahl Module aus der Leistungsgrenze
        /// </summary>
        private readonly int _minModules;

        /// <summary>
        ///   Maximale Anzahl Strings aus der Stromgrenze
        /// </summary>
        private readonly int _maxStrings;

        /// <summary>
        ///   Optimale Anzahl Module in Reihe
        /// </summary>
        private int _optInReihe;

        /// <summary>
        ///   Resourcen-Dto für den AVS
        /// </summary>
        private readonly AutomaticVsDTO _input;

        /// <summary>
        ///   Grenzen die ein Wechselrichter allgemein haben muss
        /// </summary>
        private readonly WrGrenzen _grenzen;

        /// <summary>
        ///   Die Wechselrichter Parameter
        /// </summary>
        private readonly InverterWrapper _wr;

        /// <summary>
        ///   Die Mppliste(immer in der selben Reihenfolge)
        /// </summary>
        private readonly List<IndexObj> _indexListe;

        private long[] _inverseIndex;

        private int _indexSumme;

        private IndexObj _actIndexObj;

        /// <summary>
        ///   Liste mit ein zu setzenden Parrallelen Anzahl
        /// </summary>
        private readonly List<int> _listOfParallelEntries;

        private long _numEntries;

        /// <summary>
        ///   Anzahl der Mpps die geprüft werden sollen
        /// </summary>
        private readonly int _numberOfSimulatedMPPs;

        public bool NurDieWichtigsten;
        private readonly int _anzModule;
        private bool _isFixedVoltageInverter;
        private List<MPPTrackerConfiguration> _flattenedMppList;
        private List<MoeglicheVariationenProMpp> _possibleCombinations;

        /// <summary>
        ///   Verarbeitungsreihenfolge
        /// </summary>
        private int[] _indices;

        private List<long> _possibleValues;

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="WrBerechnung" /> -Klasse.
        /// </summary>
        /// <param name="wr"> </param>
        /// <param name="area">The area.</param>
        /// <param name="eintrag"> die Einträge mit MPPs die parallel geschaltet werden dürfen </param>
        /// <param name="input"> Resourcen-Dto für den AVS </param>
        /// <param name="nurDieWichtigstenMoeglich"> </param>
        /// <param name="limitDir"> The limit Dir. </param>
        public WrBerechnung (ProductsPVInverter wr, Area area, ParallelEintrag eintrag, AutomaticVsDTO input, bool nurDieWichtigstenMoeglich, int limitDir)
        {
            this._input = input;
            this._wr = new InverterWrapper (wr, eintrag);
            this._possibleCombinations = new List<MoeglicheVariationenProMpp>();
            this._indexListe = new List<IndexObj>();
            this._listOfParallelEntries = new List<int>();
            this._flattenedMppList = new List<MPPTrackerConfiguration>();
            var resourceDto = new WRGrenzenDTO
                              {
                                  AbsMaxFaktor = input.AbsMaxFaktor,
                                  RelMaxFaktor = input.RelMaxFaktor,
                                  AbsMinFaktor = input.AbsMinFaktor,
                                  RelMinFaktor = input.RelMinFaktor,
                                  AbsMaxIWr = input.AbsMaxIWr,
                                  RelMaxIWr = input.RelMaxIWr,
                                  MaxCurrentDC = this._wr.Data.DbInverter.MaxCurrentDC,
                                  MaxDCPower = this._wr.Data.DbInverter.MaxDC_Power,
                                  Wirkleistung = this._wr.WirkleistungInKW (input.VerschiebeFaktor),
                              };

            this._grenzen = new WrGrenzen (resourceDto);

            this._numEntries = 1;
            // A single area in the input marks a fixed-voltage inverter; with several areas the
            // check divides the modules across inverters instead of bounding power.
            this._isFixedVoltageInverter = this._input.Arealiste.Count == 1;
            this._anzModule = area.Modulanzahl;

            var numParEntries = eintrag.Count;
            this._numberOfSimulatedMPPs = numParEntries;
            // With identical trackers and several areas, one tracker per additional area is left
            // out of the simulation, never going below zero.
            if (!this._isFixedVoltageInverter && this._wr.MppAreEqual)
            {
                this._numberOfSimulatedMPPs = Math.Max (0, numParEntries - (input.Arealiste.Count - 1));
            }

            for (var i = 0; i < this._numberOfSimulatedMPPs; i++)
            {
                var resDto = new MppGrenzenDTO
                             {
                                 Inverter = this._wr,
                                 ModulMaxSystemspannung = area.MaxSystemspannung,
                                 ErhoehungU0 = area.ErhoehungU0,
                                 NennleistungInKw = area.NennleistungInKW,
                                 SpannungImMpp = area.SpannungImMpp,
                                 StromImMpp = area.StromImMpp,
                                 Strom_Kurzschluss = area.StromKurzSchluss,
                                 MppWrapper = this._wr.MppWrapperListe[i],
                                 spannungen = area.PruefstellenResult,
                                 AbsMaxFaktor = input.AbsMaxFaktor,
                                 RelMaxFaktor = input.RelMaxFaktor,
                                 AbsMinFaktor = input.AbsMinFaktor,
                                 AbsMaxMppUFaktor = input.AbsMaxMppUFaktor,
                                 RelMaxMppUFaktor = input.RelMaxMppUFaktor,
                                 AbsMinMppUFaktor = input.AbsMinMppUFaktor,
                                 RelMinMppUFaktor = input.RelMinMppUFaktor,
                                 AbsMaxIwr = input.AbsMaxIWr,
                                 RelMaxIwr = input.RelMaxIWr,
                                 MaxSystemspannung = input.MaxSystemspannung,
                                 NumberOfModulesEvenlyDistributed = (int)Math.Round (area.Modulanzahl / (1 * this._wr.MppWrapperListe.Count * 1.0)),
                                 VerschiebeFaktor = input.VerschiebeFaktor,
                                 Iec60364K1 = input.Iec60364K1,
                             };

                // Nur die wichtigsten Kombinationen bei vielen kleinen MPPs zulassen
                this.NurDieWichtigsten = this._numberOfSimulatedMPPs > 3 & nurDieWichtigstenMoeglich;
                var kombi = new MoeglicheVariationenProMpp
                            {
                                ZusammengeschalteteMpps = eintrag[i],
                                Grenzen = new MppGrenzen (resDto),
                                FreeMppAllowed = input.IsFreeMpp,
                                IsAnlagenWr = !this._isFixedVoltageInverter,
                                NurDieWichtigsten = this.NurDieWichtigsten && (i < this._numberOfSimulatedMPPs - 2),     // nur die letzten 2 sind wichtig
                                LimitDir = limitDir,
                            };
                this._possibleCombinations.Add (kombi);
                // The optimal series length is taken from the first tracker's limits only.
                if (i == 0)
                {
                    this._optInReihe = kombi.Grenzen.OptInReihe;
                }
            }

            // Rounds up so the minimum power is reached, e.g. 4.1 kW at 0.4 kW per module needs 11
            // modules.
            this._minModules = Math.Ceiling (this._grenzen.AbsMinLeistung / area.NennleistungInKW).ToInt();
            // Rounds down so the maximum power is not exceeded, e.g. 10 kW at 0.4 kW per module
            // allows 25.
            this._maxModules = Math.Floor (this._grenzen.AbsMaxLeistung / area.NennleistungInKW).ToInt();
            // Rounds down so the current limit holds, e.g. 30 A at 9.5 A per string allows 3
            // strings.
            this._maxStrings = Math.Floor (this._grenzen.AbsMaxStromWR / area.StromImMpp).ToInt();
        }

        /// <summary>
        ///   Grenzwerte des Wechselrichters
        /// </summary>
        public InverterWrapper GetInverter => this._wr;

        public WrGrenzen Grenzen => this._grenzen;

        /// <summary>
        ///   Füllt eine Liste von Tupeln. Ein Tupel ist eine Kombination aus einzelnen möglichen MPP-Einstellungen
        /// </summary>
        /// <param name="AreaId"> die Id der AnlagenFläche </param>
        /// <param name="token"> CancelationToken </param>
        /// <returns> true wenn lspTabellenBelegung Kombintationen enthält </returns>
        public bool FillCombinations (Guid AreaId, CancellationToken token)
        {
            // Kombinatorische möglichkeiten

            // Für die Mpps werden Mögliche Variationen erzeugt
            foreach (var kombi in this._possibleCombinations)
            {
                kombi.Fill (AreaId);

                // Cancellation is checked after each fill, so an interrupted run never reaches the
                // combination step.
                if (token.IsCancellationRequested)
                {
                    break;
                }
            }

            if (token.IsCancellationRequested)
            {
                return false;
            }

            #region tupel belegen

            // Dann werden alle möglichen kombinationen der Mpps erstellt
            // Liste gibt die anfangsindexes
            var idx = 0;

            // die Anzahl der möglichkeiten und damit die grösse des inversen Index
            foreach (var kombi in this._possibleCombinations)
            {
                if (token.IsCancellationRequested)
                {
                    break;
                }

                // Kombi Obj
                var count = kombi.Count;
                this._flattenedMppList.AddRange (kombi);
                // Records where this tracker's choices begin in the flat list, which the index
                // decoding relies on.
                this._listOfParallelEntries.Add (idx);
                idx += count;
                // The product of the choice counts per tracker gives the size of the whole search
                // space; a tracker with no choices makes it zero.
                this._numEntries *= count;
            }

            if (token.IsCancellationRequested)
            {
                return false;
            }

            // Above one billion combinations the enumeration is refused and no layouts are
            // produced.
            if (this._numEntries > 1000000000L)
            {
                return false;
            }

            #endregion

            // Kombinationen erzeugen
            this.CreateCombinations (token);

            // Gruppieren nach Stringlänge um Shading und PowerDependend Varianten zu vereinigen
            if (this._isFixedVoltageInverter)
            {
                // Only inverters with a fixed voltage are reduced to one layout per module total.
                this.GroupValues();
            }

            return this._indexListe.Count > 0;
        }

        /// <summary>
        ///   Gibt die Mpp Konfiguration der Ausgewählten Kombination
        /// </summary>
        /// <param name="aKombIdx"> Kombinationsindex </param>
        /// <returns> liste mit Mpp Konfigurationen </returns>
        public List<MPPTrackerConfiguration> GetMpp (int aKombIdx)
        {
            return this._indexListe[aKombIdx].Tupellist.ToList();
        }

        /// <summary>
        ///   Gibt die Länge der möglichen Anzahl mit dem jeweiligen Indize zurück
        /// </summary>
        /// <param name="wrIndex"> Inverter Indize </param>
        /// <returns> Liste der Module </returns>
        public List<ModulAutomaticVs> GetPossibleModulNumbers (int wrIndex)
        {
            var aggregates = new List<ModulAutomaticVs>();

            // Walks backwards, so the entries come out in reverse order while each still carries
            // its original index.
            for (var i = this._indexListe.Count - 1; i >= 0; i--)
            {
                aggregates.Add (new ModulAutomaticVs (this._indexListe[i].Sum, wrIndex, i));
            }

            return aggregates;
        }

        /// <summary>
        /// Fills the specified configurations of one inverter.
        /// </summary>
        /// <param name="aKombIdx"> Der gefundene Tuppel-Index </param>
        /// <param name="list"> The list. </param>
        /// <returns> die gesamtzahl der module </returns>
        public int GetTupel (int aKombIdx, List<MPPTrackerConfiguration> list)
        {
            list.AddRange (this._indexListe[aKombIdx].Tupellist.ToList());
            return this._indexListe[aKombIdx].Sum;
        }

        /// <summary>
        ///   Bestimmt die Verlinkung von Bezugsmpps für eventuell vorhandene festgelegte Verschaltungen.
        /// </summary>
        /// <returns> </returns>
        public List<int[]> MppListen()
        {
            var mppBelegungen = new List<int[]>();
            foreach (var aggregate in this._indexListe)
            {
                var count = 0;
                for (var i = 0; i < aggregate.Tupellist.Length; i++)
                {
                    count += aggregate.Tupellist[i].Data.RelatedMpps.Count;
                }

                // The extra last slot holds the entry's position in the index list.
                var liste = new int[count + 1];

                var cnt = 0;
                foreach (var mpp in aggregate.Tupellist)
                {
                    foreach (var id in mpp.Data.RelatedMpps)
                    {
                        liste[cnt] = id;
                        cnt++;
                    }
                }

                // Die Position in der Gesamtindexliste muss noch angehängt werden
                liste[liste.Length - 1] = this._indexListe.IndexOf (aggregate);

                mppBelegungen.Add (liste);
            }

            return mppBelegungen;
        }

        /// <summary>
        ///   Prüft ob die Kombination von Tupel regelkonform ist und ob die Anzahl module den Anteil für den entsprechenden
        ///   Wr hat.
        /// </summary>
        /// <param name="w"> Die zu prüfende Kombination </param>
        /// <param name="token"> CancelationToken </param>
        /// <returns> true wenn das Tupel den Kriterien entspricht; sonst false </returns>
        private bool SolarpowerCheck (long w, CancellationToken token)
        {
            var wIdx = w;

            // Indize in das DreifachTupel Array
            // Jeder Mpptracker wird doppelt gezählt!
            this._indexSumme = 0;

            for (var b = 0; b < this._numberOfSimulatedMPPs; b++)
            {
                // Integer division by the place value gives this tracker's choice; the remainder
                // is carried on to the next tracker after subtracting.
                var sIdx = Convert.ToInt32 (wIdx / this._inverseIndex[b]);

                // Index in der SolarpowerbezugsMppListe
                var wSolarpowerIdx = sIdx + this._listOfParallelEntries[b];
                // The flat list holds all trackers' choices end to end; the start offset recorded
                // for tracker b turns the local choice into a flat position.
                var combiLyt = this._flattenedMppList[wSolarpowerIdx];

                if (combiLyt.Data.Strings[0] != null)
                {
                    this._indexSumme += combiLyt.Data.Strings[0].AnzahlModule;
                }

                // Stops as soon as the running total passes the area's module count, since later
                // trackers can only add modules.
                if (this._indexSumme > this._anzModule)
                {
                    return false;
                }

                wIdx -= sIdx * this._inverseIndex[b];

                this._indices[b] = wSolarpowerIdx;
            }

            // Accepts an exact match, or a total that divides the area's count evenly so that
            // several identical inverters can share the area. The zero test prevents a division by
            // zero when no tracker carries modules.
            return this._indexSumme == this._anzModule || (this._indexSumme != 0 && this._anzModule % this._indexSumme == 0);
        }

        /// <summary>
        ///   Prüft ob die Kombination von Tupel regelkonform ist und ob die Anzahl module den Anteil für den entsprechenden
        ///   Wr hat.
        /// </summary>
        /// <param name="w"> Die zu prüfende Kombination </param>
        /// <param name="token"> CancelationToken </param>
        /// <returns> true wenn das Tupel den Kriterien entspricht; sonst false </returns>
        private bool PowerCheck (long w, CancellationToken token)
        {
            var wIdx = w;

            // Indize in das DreifachTupel Array
            // Jeder Mpptracker wird doppelt gezählt!
            this._indexSumme = 0;
            var maxStringZahl = 0;

            for (var b = 0; b < this._numberOfSimulatedMPPs; b++)
            {
                var sIdx = Convert.ToInt32 (wIdx / this._inverseIndex[b]);

                // Index in der SolarpowerbezugsMppListe
                var wSolarpowerIdx = sIdx + this._listOfParallelEntries[b];
                var combiLyt = this._flattenedMppList[wSolarpowerIdx];

                if (combiLyt.Data.Strings[0] != null)
                {
                    this._indexSumme += combiLyt.Data.Strings[0].AnzahlModule;
                }

                // Module count is bounded by the inverter's absolute power limit divided by the
                // module rating; exceeding it partway through rejects the layout early.
                if (this._indexSumme > this._maxModules)
                {
                    return false;
                }

                // Parallel strings add current, so their running total is held under the
                // inverter's current limit divided by the module's MPP current.
                maxStringZahl += combiLyt.Data.Strings[0].Data.Strings;
                if (maxStringZahl > this._maxStrings)
                {
                    return false;
                }

                this._indices[b] = wSolarpowerIdx;

                wIdx -= sIdx * this._inverseIndex[b];
            }

            // The lower power bound can only be judged after all trackers are summed, which is why
            // it is checked after the loop.
            if (this._indexSumme < this._minModules)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///   Prüft Kombination für Inverter mit CreateInverseIndex nach länge der eingestellten Tupel
        /// </summary>
        /// <param name="token"> CancelationToken </param>
        private void CreateCombinations (CancellationToken token)
        {
            // A zero product means some tracker had no valid choice, so no combination can exist.
            if (this._numEntries == 0)
            {
                return;
            }

            this.CreateInverseIndex (this._numberOfSimulatedMPPs);

            if (this.CalculateInverseIndex())
            {
                if (this._isFixedVoltageInverter)
                {
                    foreach (var r in this._possibleValues)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }

                        this.PowerMppCheck (r, token);
                    }
                }
                else
                {
                    // Sized here as well so the index buffer matches the simulated tracker count
                    // for the check methods.
                    this._indices = new int[this._numberOfSimulatedMPPs];
                    foreach (var r in this._possibleValues)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }

                        this.SolarpowerMppCheck (r, token);
                    }
                }
            }
            else
            {
                if (this._isFixedVoltageInverter)
                {
                    for (long r = 0; r < this._numEntries; r++)
                    {
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }

                        this.PowerMppCheck (r, token);
                    }
                }
                else
                {
                    this._indices = new int[this._numberOfSimulatedMPPs];
                    for (long r = 0; r < this._numEntries; r++)
                    {
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }

                        this.SolarpowerMppCheck (r, token);
                    }
                }
            }
        }

        private void SolarpowerMppCheck (long a, CancellationToken c)
        {
            if (!this.SolarpowerCheck (a, c))
            {
                return;
            }

            // A fresh object per hit is needed because each accepted layout is kept in the result
            // list.
            this._actIndexObj = new IndexObj (this._numberOfSimulatedMPPs, this._optInReihe);
            // Only combinations that pass the check are copied into result objects; the indices
            // were filled during that check.
            if (this._actIndexObj.Fill (this._indices.ToList(), this._flattenedMppList, this._listOfParallelEntries, this._indexSumme, c))
            {
                this._indexListe.Add (this._actIndexObj);
            }
        }

        private void PowerMppCheck (long a, CancellationToken c)
        {
            if (!this.PowerCheck (a, c))
            {
                return;
            }

            this._actIndexObj = new IndexObj (this._numberOfSimulatedMPPs, this._optInReihe);
            if (this._actIndexObj.Fill (this._indices.ToList(), this._flattenedMppList, this._listOfParallelEntries, this._indexSumme, c))
            {
                this._indexListe.Add (this._actIndexObj);
            }
        }

        private bool CalculateInverseIndex()
        {
            // Without identical trackers the ordering shortcut would drop distinct layouts, so
            // every index must be enumerated.
            if (!this._wr.MppAreEqual)
            {
                return false;
            }

            // A single tracker has no orderings to collapse, so the full range is scanned instead.
            if (this._numberOfSimulatedMPPs == 1)
            {
                return false;
            }

            this._possibleValues = new List<long>();
            // Keeps only indices whose per-tracker digits never decrease. With equal trackers,
            // order does not matter, so only one ordering of each multiset is checked; e.g. with 3
            // choices on 2 trackers, 0-0, 0-1, 1-1 survive but 1-0 does not, leaving 6 of 9.
            for (long z9 = 0; z9 < this._numEntries; z9++)
            {
                // Trivialverfahren um die Anzahl der zulässigen Kombinationen zu bestimmen
                var tempvalue = z9;
                long sonne = 0;
                var reihenfolgeok = true;
                for (var y = 0; y < this._numberOfSimulatedMPPs; y++)
                {
                    var summe = tempvalue / this._inverseIndex[y];
                    if (sonne > summe)
                    {
                        // A later index smaller than an earlier one means the digits are not
                        // non-decreasing, so this value is a permutation of one already kept.
                        reihenfolgeok = false;
                        break;
                    }

                    sonne = summe;

                    tempvalue -= summe * this._inverseIndex[y];
                }

                if (reihenfolgeok)
                {
                    this._possibleValues.Add (z9);
                }
            }

            return true;
        }

        /// <summary>
        /// Builds mixed-radix place values with the last tracker as the lowest digit. With counts
        /// 3, 4 and 5 the place values are 20, 5 and 1, so index 27 means choices 1, 1 and 2.
        /// </summary>
        private void CreateInverseIndex (int numberOfMPPs)
        {
            this._indices = new int[numberOfMPPs];
            this._inverseIndex = new long[numberOfMPPs];
            long maxValue = 1;
            for (var i = 0; i < numberOfMPPs; i++)
            {
                this._inverseIndex[numberOfMPPs - 1 - i] = maxValue;
                maxValue *= this._possibleCombinations[numberOfMPPs - 1 - i].Count;
            }
        }

        /// <summary>
        ///   Gruppiert nach Stringlängen um das Anheben der Leistung mit Temperaturanstieg und
        ///   reduzierung mit Shading zu vereinen
        /// </summary>
        private void GroupValues()
        {
            // Nothing to group, so an empty result stays empty.
            if (this._indexListe.Count == 0)
            {
                return;
            }

            // to speed it up!
            if (this._indexListe.Count > 50000)
            {
                var result = new List<IndexObj>();
                for (var j = 0; j < Math.Ceiling (this._indexListe.Count * 1.0 / 50000); j++)
                {
                    var compareEntries = this._indexListe.GetRange (j * 50000, Math.Min (50000, this._indexListe.Count - j * 50000));
                    var comparisonGroups = compareEntries.GroupBy (aIdx => aIdx.Sum).ToList();
                    foreach (var mppGroup in comparisonGroups)
                    {
                        var gs = mppGroup.OrderBy (agroup => agroup.Diff).ToList();
                        // After sorting by deviation, the flag chooses between the most uneven
                        // layout and the most even one.
                        var index = this._input.IsMaxBelegen ? gs.Count() - 1 : 0;
                        result.Add (gs.ElementAt (index));
                    }

                    compareEntries.Clear();
                    comparisonGroups.Clear();
                }

                this._indexListe.Clear();
                this._indexListe.AddRange (result);
            }
            else
            {
                // Keeps one layout per module total, ordered by how far its string lengths stray
                // from the mean.
                var groupedEntries = this._indexListe.GroupBy (aIdx => aIdx.Sum).ToList();
                this._indexListe.Clear();
                foreach (var gs in groupedEntries)
                {
                    var g = gs.OrderBy (agroup => agroup.Diff).ToList();
                    var index = this._input.IsMaxBelegen ? g.Count() - 1 : 0;
                    this._indexListe.Add (g.ElementAt (index));
                }
            }
        }
    }

    /// <summary>
    ///   Hilfsklasse um zu Sortieren Module abhängig von den berührenden MPPs
    /// </summary>
    public class IndexObj
    {
        /// <summary>
        ///   Gesamtdifferenz für die Verteilung der Stämge pro MPP
        /// </summary>
        private double _diff;

        /// <summary>
        ///   Gesamtdifferenz für die Verteilung der Stämge pro MPP
        /// </summary>
        private int _distFromOpt;

        /// <summary>
        ///   Die Tupelliste
        /// </summary>
        private MPPTrackerConfiguration[] _tupellist;

        /// <summary>
        ///   Die durchschnittliche optimale Stringgröße je Gruppe
        /// </summary>
        private int _weight = 0;

        /// <summary>
        ///   Initialisiert eine neue Instanz der <see cref="IndexObj" /> -Klasse.
        /// </summary>
        /// <param name="anz"> Die Anzahl der Mpps </param>
        /// <param name="optInReihe"> Die optimale Anzahl Module in Reihe </param>
        public IndexObj (int anz, int optInReihe)
        {
            // Minus one marks the cached values as not yet calculated.
            this._diff = -1;
            this._distFromOpt = -1;
            this.Tupellist = new MPPTrackerConfiguration[anz];
            this._weight = optInReihe;
        }

        /// <summary>
        ///   Gibt die Abweichung vom Optimum wieder
        /// </summary>
        public double Diff
        {
            get
            {
                // Computed once and cached; the result is the summed distance of each tracker's
                // module count from the mean count per tracker, fraction kept.
                if (this._diff == -1)
                {
                    this._diff = 0;
                    if (this.Tupellist.Length == 0)
                    {
                        return this._diff;
                    }

                    // Laenge leaves out free trackers, so a list made up only of free trackers
                    // makes this mean infinite or NaN.
                    var step = this.Sum / (double)this.Laenge;
                    for (var i = 0; i < this.Tupellist.Count(); i++)
                    {
                        this._diff += Math.Abs (this.Tupellist[i].Data.Strings[0].AnzahlModule - step);
                    }
                }

                return this._diff;
            }
        }

        /// <summary>
        ///   Gibt die Abweichung vom Optimum wieder
        /// </summary>
        public int DistFromOpt
        {
            get
            {
                if (this._distFromOpt == -1)
                {
                    this._distFromOpt = 0;
                    if (this.Tupellist.Length == 0)
                    {
                        return this._distFromOpt;
                    }

                    var step = this.Sum / this.Laenge;
                    for (var i = 0; i < this.Tupellist.Count(); i++)
                    {
                        var strings = this.Tupellist[i].Data.Strings.GetMaxNumbersInSeries (false);
                        var numMod = this.Tupellist[i].Data.Strings.NrOfModules;
                        // Each tracker's distance from the optimal series length is weighted by
                        // its module count, e.g. optimum 10, 12 in series and 24 modules gives 48.
                        this._distFromOpt += Math.Abs (this._weight - strings) * numMod;
                    }
                }

                return this._distFromOpt;
            }
        }

        /// <summary>
        ///   Gibt die Anzahl der Belegungen (Mpps) wieder
        /// </summary>
        public int Laenge { get; private set; }

        /// <summary>
        ///   Gibt die aufsummierte Anzahl der module zurück aus der Tupelliste
        /// </summary>
        public int Sum { get; private set; }

        /// <summary>
        ///   Gibt die Liste der Mpp Kombinationen wieder
        /// </summary>
        public MPPTrackerConfiguration[] Tupellist { get => this._tupellist; set => this._tupellist = value; }

        /// <summary>
        /// Füllt die IndexObj Liste
        /// </summary>
        /// <param name="indexEntry">eintrag in der indexListe statt Tupel</param>
        /// <param name="combiListe">Liste der kombinationen</param>
        /// <param name="mppStartListe">Liste mit Startwerten des 1. Tupels</param>
        /// <param name="gsum">Gesamtanzahl der module</param>
        /// <param name="token">CancelationToken</param>
        /// <returns>true wenn die Daten richtig eingelesen wurden</returns>
        public bool Fill (List<int> indexEntry, List<MPPTrackerConfiguration> combiListe, List<int> mppStartListe, int gsum, CancellationToken token)
        {
            // die Daten einzeln heraussuchen
            for (var j = 0; j < indexEntry.Count; j++)
            {
                // das tupel liegt schon vor
                if (token.IsCancellationRequested)
                {
                    break;
                }

                var tupel = combiListe[indexEntry[j]];
                // A new configuration is built so that changes to the result object do not reach
                // the shared flat list.
                var deepCopy = new MPPTrackerConfiguration (tupel.Data.Strings[0].Data.Strings,
                    tupel.Data.Strings[0].Data.NumberInSeries,
                    tupel.Data.Strings[0].Data.ModuleAreaID,
                    tupel.InverterConfigurationGuid, false, false,
                    null);
                deepCopy.Data.RelatedMpps.AddRange (tupel.Data.RelatedMpps);

                // konfiguration hinzufügen
                this.Tupellist[j] = deepCopy;

                // Free trackers are released from any reference tracker.
                if (this.Tupellist[j].Data.Strings.IsFree)
                {
                    this.Tupellist[j].SetBezugsMPP (-1, 0);
                }
            }

            if (token.IsCancellationRequested)
            {
                return false;
            }

            // bestimme die der Anzahl der mpps und die der Summe der module
            this.Laenge = this.Tupellist.Count (mpp => !mpp.Data.Strings.IsFree);
            // Sum is the total supplied by the caller, not recounted from the list.
            this.Sum = gsum;

            return true;
        }
    }
}
