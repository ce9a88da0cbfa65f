/*
 * Loads, copies, saves and deletes consumption records through one Entity Framework context that
 * the service keeps for its whole lifetime. Reads look up a row by ID and turn it into a
 * view-model item: each compressed byte column is decoded into a list of fixed length, and the
 * display name comes from a translation lookup keyed by ID. Copies map a view-model item onto a
 * new instance of the same type with AutoMapper. Saving goes the other way for Einzelverbraucher
 * rows, packing the lists back into bytes and stamping the update time and user. Deletes act only
 * on rows flagged as user defined.
 */
using AutoMapper;
using QuareTix.Common;
using QuareTix.PV.Contracts.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace QuareTix.PV.Main.Consumption
{
    public partial class ConsumptionService
    {
        /// <summary>
        /// Every method in this class reads and writes through this one context, so its change
        /// tracker and configuration are shared by all calls.
        /// </summary>
        private readonly ConsumptionDbContext _ctx;

        private Dictionary<Guid, string> _generatedWochenverlauf;
        private Dictionary<Guid, string> _generatedJahreverlauf;
        private Dictionary<Guid, string> _standardLastgaenge;
        private Dictionary<Guid, string> _generatedEinzelverbraucher;

        // The parts of this class name the context and the translation tables differently; each
        // pair below is one value.
        private ConsumptionDbContext _context => _ctx;
        private ConsumptionDbContext Context => _ctx;
        private Dictionary<Guid, string> componentNames;
        private Dictionary<Guid, string> ProfileNamesDictionary { get => componentNames; set => componentNames = value; }
        private Dictionary<Guid, string> componentDescriptionNames;
        private Dictionary<Guid, string> ProfileDescriptionsDictionary { get => componentDescriptionNames; set => componentDescriptionNames = value; }
        private Dictionary<Guid, string> generatedProfilesNames;
        private Dictionary<Guid, string> GeneratedProfilesResourcesDictionary { get => generatedProfilesNames; set => generatedProfilesNames = value; }
        /// <summary>
        /// Unlike the other aliases, this one has no backing field next to it; it reads and writes
        /// dictDefaultNames.
        /// </summary>
        private Dictionary<Guid, string> singleConsumerNames { get => dictDefaultNames; set => dictDefaultNames = value; }
        /// <summary>
        /// Thin forwarders to the decode and encode helpers. The count argument is the number of
        /// values the stored bytes are read as.
        /// </summary>
        private double[] GetValuesPerStunde(byte[] zipped, int count) => UnzipAsDoubleArray(zipped, count);
        private List<double> ConvertFromIntList(List<List<int>> lists) => SaveGetValuesFromListInt(lists);
        private List<double> ConvertFromBoolList(List<List<bool>> lists) => SaveGetValuesFromListBool(lists);

        /// <summary>
        /// The context comes from the caller and is only stored here; the service never creates or
        /// disposes it.
        /// </summary>
        public ConsumptionService(ConsumptionDbContext ctx)
        {
            _ctx = ctx;
        }

        /// <summary>
        /// Removes a row from ImportedConsumptions. An unknown id and a row that is not user
        /// defined both end silently, with no exception and no database write.
        /// </summary>
        public void DeleteConsumptionProfile(Guid id)
        {
            var profile = _ctx.ImportedConsumptions.FirstOrDefault(t => t.ID.Equals(id));
            if (profile == null)
            {
                return;
            }

            // currently only deletion for user defined consumptions is allowed
            if (!profile.IsUserDefined.ToBool())
            {
                return;
            }

            // Marking the entry Deleted and calling SaveChanges issues the delete at once. That
            // call also commits any other pending changes already tracked by the shared context.
            _ctx.Entry(profile).State = EntityState.Deleted;
            _ctx.SaveChanges();
        }

        /// <summary>
        /// Same guard-then-delete sequence as DeleteConsumptionProfile, applied to
        /// Einzelverbrauchers.
        /// </summary>
        public void DeleteEinzelverbraucher(Guid id)
        {
            var profile = _ctx.Einzelverbrauchers.FirstOrDefault(t => t.ID.Equals(id));
            if (profile == null)
            {
                return;
            }

            // currently only deletion for user defined consumptions is allowed
            if (!profile.IsUserDefined.ToBool())
            {
                return;
            }

            _ctx.Entry(profile).State = EntityState.Deleted;
            _ctx.SaveChanges();
        }

        /// <summary>
        /// Same guard-then-delete sequence as DeleteConsumptionProfile, applied to
        /// GeneratedConsumptions.
        /// </summary>
        public void DeleteGeneratedConsumptionProfile(Guid id)
        {
            var profile = _ctx.GeneratedConsumptions.FirstOrDefault(t => t.ID.Equals(id));
            if (profile == null)
            {
                return;
            }

            // currently only deletion for user defined consumptions is allowed
            if (!profile.IsUserDefined.ToBool())
            {
                return;
            }

            _ctx.Entry(profile).State = EntityState.Deleted;
            _ctx.SaveChanges();
        }

        /// <summary>
        /// Runs the lookup and mapping with lazy loading switched off, so navigation properties
        /// that are not already loaded are not fetched when they are touched. The previous setting
        /// is read first and put back afterwards, so later users of the shared context see the
        /// value they had before.
        /// </summary>
        public EinzelverbraucherViewModelItem GetEinzelverbraucherViewModelById(Guid id)
        {
            var lazyLoadingEnabled = _ctx.Configuration.LazyLoadingEnabled;
            _ctx.Configuration.LazyLoadingEnabled = false;
            var result = GetEinzelverbraucherForId(id);
            _ctx.Configuration.LazyLoadingEnabled = lazyLoadingEnabled;
            return result;
        }

        /// <summary>
        /// Same lazy-loading wrapper as GetEinzelverbraucherViewModelById, around GetAllForId.
        /// </summary>
        public ConsumptionGeneratedViewModelItem GetViewModelById(Guid id)
        {
            var lazyLoadingEnabled = _ctx.Configuration.LazyLoadingEnabled;
            _ctx.Configuration.LazyLoadingEnabled = false;
            var result = GetAllForId(id);
            _ctx.Configuration.LazyLoadingEnabled = lazyLoadingEnabled;
            return result;
        }

        /// <summary>
        /// Registers a K-to-K map for the concrete type, then has AutoMapper build a new K from
        /// source. The caller therefore gets a separate object rather than the instance it passed
        /// in.
        /// </summary>
        public K CopyViewModel<K>(K source) where K : ConsumptionGeneratedViewModelItem
        {
            BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<K, K>();
            return Mapper.Map<K, K>(source);
        }

        /// <summary>
        /// Same self-map copy as CopyViewModel, for Einzelverbraucher view-model items.
        /// </summary>
        public K CopyEinzelverbraucherViewModel<K>(K source) where K : EinzelverbraucherViewModelItem
        {
            BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<K, K>();
            return Mapper.Map<K, K>(source);
        }

        /// <summary>
        /// Returns null when no row has this id. Otherwise it returns the mapped view model, read
        /// through the context's current lazy-loading setting.
        /// </summary>
        public EinzelverbraucherViewModelItem GetEinzelverbraucherForId(Guid id)
        {
            var item = _ctx.Einzelverbrauchers.Where(x => x.ID == id).Select(x => x)
                .FirstOrDefault();

            if (item == null)
            {
                return null;
            }

            return ToEinzelverbraucherViewModel(item);
        }

        /// <summary>
        /// Copies the scalar columns directly and decodes the byte columns with fixed counts: 168
        /// values for BenutzungenProStunde and both Zeitschaltuhr arrays, 365 for Jahresschaltuhr.
        /// Those doubles are then turned into int or bool lists. The Name shown is the result of
        /// TranslateEinzelverbraucherFromId for the row's ID and stored name, not necessarily the
        /// stored name itself.
        /// </summary>
        private EinzelverbraucherViewModelItem ToEinzelverbraucherViewModel(Einzelverbraucher item)
        {
            var result = new EinzelverbraucherViewModelItem()
            {
                AlleTageGleich = item.AlleTageGleich,
                BenutzungenProStunde = ConvertToIntList(GetValuesPerStunde(item.BenutzungenProStunde, 168).ToList()),
                CreatedAt = item.CreatedAt,
                Id = item.ID,
                IsDauerverbraucher = item.IsDauerverbraucher,
                IsUserDefined = item.IsUserDefined,
                Jahresschaltuhr = ConvertToBoolListYear(GetValuesPerStunde(item.Jahresschaltuhr, 365).ToList()),
                Jahresstrombedarf = item.Jahresstrombedarf,
                Leistung = item.Leistung,
                Name = TranslateEinzelverbraucherFromId(item.ID, item.Name),
                NutzungsdauerOrStrombedarf = item.NutzungsdauerOrStrombedarf,
                NutzungsdauerOrStrombedarfisActive = item.NutzungsdauerOrStrombedarfisActive,
                StandbyLeistung = item.StandbyLeistung,
                StundenOrMinuten = item.StundenOrMinuten,
                Tag = item.Tag,
                Typ = item.Typ,
                UpdatedAt = item.UpdatedAt,
                WeitereEinschraenkungTyp1 = item.WeitereEinschraenkungTyp1,
                WeitereEinschraenkungTyp3 = item.WeitereEinschraenkungTyp3,
                ZeitschaltuhrTyp1 = ConvertToBoolList(GetValuesPerStunde(item.ZeitschaltuhrTyp1, 168).ToList()),
                ZeitschaltuhrTyp3 = ConvertToBoolList(GetValuesPerStunde(item.ZeitschaltuhrTyp3, 168).ToList()),
                schaltetAlle = item.schaltetAlle
            };
            return result;
        }

        /// <summary>
        /// Returns null when no generated consumption has this id, otherwise the mapped view model.
        /// </summary>
        public ConsumptionGeneratedViewModelItem GetAllForId(Guid id)
        {
            var item = _ctx.GeneratedConsumptions.Where(x => x.ID == id).Select(x => x).FirstOrDefault();

            if (item == null)
            {
                return null;
            }

            return ToGeneratedViewModel(item);
        }

        /// <summary>
        /// Every day curve is decoded as 24 values. Jahresverlauf is decoded as 12 and
        /// Wochenverlauf as 7, so each list's length is set here by the count passed, whatever the
        /// stored bytes hold. The Name goes through TranslateGeneratedProfilesFromId.
        /// </summary>
        private ConsumptionGeneratedViewModelItem ToGeneratedViewModel(GeneratedConsumption item)
        {
            var result = new ConsumptionGeneratedViewModelItem()
            {
                Bis = item.Bis,
                Bis1 = item.Bis1,
                Bis2 = item.Bis2,
                CreatedAt = item.CreatedAt,
                UpdatedAt = item.UpdatedAt,
                HasDifferentTagesverlauf = item.HasDifferentTagesverlauf,
                HasDifferentWochenverlauf = item.HasDifferentWochenverlauf,
                HasDifferentJahresverlauf = item.HasDifferentJahresverlauf,
                Gruppe = item.Gruppe,
                HasUrlaubszeiten = item.HasUrlaubszeiten,
                Id = item.ID,
                IsUserDefined = item.IsUserDefined,
                Name = TranslateGeneratedProfilesFromId(item.ID, item.Name),
                Von = item.Von,
                Von1 = item.Von1,
                Von2 = item.Von2,
                StrombedarfUrlaub = item.StrombedarfUrlaub,
                StrombedarfUrlaub1 = item.StrombedarfUrlaub1,
                StrombedarfUrlaub2 = item.StrombedarfUrlaub2,
                Tagesverlauf = GetValuesPerStunde(item.Tagesverlauf, 24).ToList(),
                Jahresverlauf = GetValuesPerStunde(item.Jahresverlauf, 12).ToList(),

                Samstagsverlauf = GetValuesPerStunde(item.Samstag, 24).ToList(),
                Sonntagsverlauf = GetValuesPerStunde(item.Sonntag, 24).ToList(),

                SommerSamstag = GetValuesPerStunde(item.SommerSamstag, 24).ToList(),
                SommerSonntag = GetValuesPerStunde(item.SommerSonntag, 24).ToList(),
                SommerWerktag = GetValuesPerStunde(item.SommerWerktag, 24).ToList(),
                Werktagsverlauf = GetValuesPerStunde(item.Werktag, 24).ToList(),
                Sommertagverlauf = GetValuesPerStunde(item.Sommertag, 24).ToList(),
                Wintertagverlauf = GetValuesPerStunde(item.Wintertag, 24).ToList(),
                Uebergangstagverlauf = GetValuesPerStunde(item.Uebergangstag, 24).ToList(),
                Urlaubstag = GetValuesPerStunde(item.Urlaubstag, 24).ToList(),

                WinterWerktag = GetValuesPerStunde(item.WinterWerktag, 24).ToList(),
                WinterSamstag = GetValuesPerStunde(item.WinterSamstag, 24).ToList(),
                WinterSonntag = GetValuesPerStunde(item.WinterSonntag, 24).ToList(),
                UebergangWerktag = GetValuesPerStunde(item.UebergangWerktag, 24).ToList(),
                UebergangSamstag = GetValuesPerStunde(item.UebergangSamstag, 24).ToList(),
                UebergangSonntag = GetValuesPerStunde(item.UebergangSonntag, 24).ToList(),

                Wochenverlauf = GetValuesPerStunde(item.Wochenverlauf, 7).ToList()
            };
            return result;
        }

        /// <summary>
        /// Writes an edited view model back onto its existing row. A row with item.Id must already
        /// exist, because the lookup result is used without a check.
        /// </summary>
        public void SaveEinzelverbraucherChangesToDatabase(EinzelverbraucherViewModelItem item)
        {
            var entity = _ctx.Einzelverbrauchers.FirstOrDefault(t => t.ID.Equals(item.Id));

            entity.StandbyLeistung = item.StandbyLeistung;
            // Assigns the same ID the row was just found by, so the key does not change.
            entity.ID = item.Id;
            entity.AlleTageGleich = item.AlleTageGleich;
            entity.CreatedAt = item.CreatedAt;
            entity.IsDauerverbraucher = item.IsDauerverbraucher;
            entity.IsUserDefined = item.IsUserDefined;
            entity.Jahresstrombedarf = item.Jahresstrombedarf;
            entity.Leistung = item.Leistung;
            entity.Name = item.Name;
            entity.NutzungsdauerOrStrombedarf = item.NutzungsdauerOrStrombedarf;
            entity.NutzungsdauerOrStrombedarfisActive = item.NutzungsdauerOrStrombedarfisActive;
            entity.StundenOrMinuten = item.StundenOrMinuten;
            entity.Tag = item.Tag;
            entity.Typ = item.Typ;
            entity.WeitereEinschraenkungTyp1 = item.WeitereEinschraenkungTyp1;
            entity.WeitereEinschraenkungTyp3 = item.WeitereEinschraenkungTyp3;
            entity.schaltetAlle = item.schaltetAlle;

            // Mirror of the read path: the int and bool lists are flattened to doubles, then
            // packed by ConvertToByte into the columns that ToEinzelverbraucherViewModel decodes.
            entity.BenutzungenProStunde = ConvertToByte(ConvertFromIntList(item.BenutzungenProStunde));
            entity.Jahresschaltuhr = ConvertToByte(ConvertFromBoolList(item.Jahresschaltuhr));
            entity.ZeitschaltuhrTyp1 = ConvertToByte(ConvertFromBoolList(item.ZeitschaltuhrTyp1));
            entity.ZeitschaltuhrTyp3 = ConvertToByte(ConvertFromBoolList(item.ZeitschaltuhrTyp3));

            // UpdatedAt takes local machine time, and UpdatedBy takes the operating-system user
            // name of the running process.
            entity.UpdatedAt = DateTime.Now;
            entity.UpdatedBy = Environment.UserName;
            // Marking the whole entry Modified makes Entity Framework write every mapped column,
            // not just the ones changed above.
            _ctx.Entry(entity).State = EntityState.Modified;
            _ctx.SaveChangesWithErrorMessage();
        }
    }
}
