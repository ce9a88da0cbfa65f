/*
 * Extends the product view model with vehicle and charging-station fields and maps them to and
 * from a ProductsCarAndStation entry after the base mapping has run. Three power values are held
 * on the entry 1000 times larger than in the view model. SetViewModel divides EntLadeLeistung,
 * MotorLeistung and LadeLeistung by 1000, and GetDatabaseEntry multiplies them back; every other
 * field is copied unchanged. InitDefaultValues fills a new entry with preset values in view-model
 * scale.
 */
using System.ComponentModel.DataAnnotations;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.ViewModels
{
    public class ProductCarAndStationViewModel<T> : ProductBaseViewModel<T> where T : ProductsCarAndStation, new()
    {
        #region Properties

        /// <summary>
        /// The backing fields hold view-model scale, which for the three power fields is the entry
        /// value divided by 1000.
        /// </summary>
        private double _reichweiteNefc;
        private double _verbrauchInKwhPro100km;
        private double _akkuKapazitaet;
        private double _entladeleistung;
        private double _motorLeistung;
        private double _leergewicht;
        private double _hoechstgeschwindigkeit;
        private double _zuladung;
        private int _anzahlSitzplaetze;
        private LadeTechnik _ladeTechnik;
        private double _ladeLeistung;
        private bool _canDischarge;

        #region Fahrzeug

        [Display(Name = nameof(Resources.RS_ReichweiteWltpInKm), ResourceType = typeof(Resources))]
        public double ReichweiteNefc
        {
            get => _reichweiteNefc;
            set { SetValue(ref _reichweiteNefc, value); }
        }

        [Display(Name = nameof(Resources.RS_VerbrauchInKwhPro100km), ResourceType = typeof(Resources))]
        public double VerbrauchInKwhPro100km
        {
            get => _verbrauchInKwhPro100km;
            set { SetValue(ref _verbrauchInKwhPro100km, value); }
        }

        [Display(Name = nameof(Resources.RS_BatteriekapazitaetInKwh), ResourceType = typeof(Resources))]
        public double AkkuKapazitaet
        {
            get => _akkuKapazitaet;
            set { SetValue(ref _akkuKapazitaet, value); }
        }

        /// <summary>
        /// Holds the entry's value divided by 1000, so 7000 on the entry shows as 7 here.
        /// </summary>
        [Display(Name = nameof(Resources.RS_EntladeleistungInKw), ResourceType = typeof(Resources))]
        public double EntLadeLeistung 
        {
            get => _entladeleistung;
            set { SetValue(ref _entladeleistung, value); }
        }

        /// <summary>
        /// Uses the same 1000 scaling as EntLadeLeistung.
        /// </summary>
        [Display(Name = nameof(Resources.RS_MotorLeistungInKw), ResourceType = typeof(Resources))]
        public double MotorLeistung
        {
            get => _motorLeistung;
            set { SetValue(ref _motorLeistung, value); }
        }

        [Display(Name = nameof(Resources.RS_LeergewichtInKg), ResourceType = typeof(Resources))]
        public double Leergewicht
        {
            get => _leergewicht;
            set { SetValue(ref _leergewicht, value); }
        }

        [Display(Name = nameof(Resources.RS_HoechstgeschwindigkeitInKmh), ResourceType = typeof(Resources))]
        public double Hoechstgeschwindigkeit
        {
            get => _hoechstgeschwindigkeit;
            set { SetValue(ref _hoechstgeschwindigkeit, value); }
        }

        [Display(Name = nameof(Resources.RS_ZuladungInKg), ResourceType = typeof(Resources))]
        public double Zuladung
        {
            get => _zuladung;
            set { SetValue(ref _zuladung, value); }
        }

        [Display(Name = nameof(Resources.RS_AnzahlSitzplaetze), ResourceType = typeof(Resources))]
        public int AnzahlSitzplaetze
        {
            get => _anzahlSitzplaetze;
            set { SetValue(ref _anzahlSitzplaetze, value); }
        }

        #endregion

        #region Ladestation

        [Display(Name = nameof(Resources.RS_Ladetechnik), ResourceType = typeof(Resources))]
        public LadeTechnik LadeTechnik
        {
            get => _ladeTechnik;
            set { SetValue(ref _ladeTechnik, value); }
        }

        /// <summary>
        /// Uses the same 1000 scaling as EntLadeLeistung.
        /// </summary>
        [Display(Name = nameof(Resources.RS_LadeleistungInKw), ResourceType = typeof(Resources))]
        public double LadeLeistung
        {
            get => _ladeLeistung;
            set { SetValue(ref _ladeLeistung, value); }
        }

        [Display(Name = nameof(Resources.RS_EntladenZurVerbrauchsdeckung), ResourceType = typeof(Resources))]
        public bool CanDischarge
        {
            get => _canDischarge;
            set { SetValue(ref _canDischarge, value); }
        }

        #endregion

        #endregion

        #region Methods

        #region IDbEntryViewModel<TDbEntry>

        /// <summary>
        /// Runs the base mapping first so the shared fields are set before the product-specific
        /// ones.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            //inherited from base class
            base.SetViewModel(dbEntry);

            ReichweiteNefc = dbEntry.ReichweiteNefc;
            VerbrauchInKwhPro100km = dbEntry.VerbrauchInKwhPro100km;
            AkkuKapazitaet = dbEntry.AkkuKapazitaet;
            // Dividing on read means an entry value of 2500 becomes 2.5. The validator's ranges
            // then apply to this scaled value, not to the stored one.
            EntLadeLeistung = dbEntry.EntLadeLeistung / 1000;
            MotorLeistung = dbEntry.MotorLeistung / 1000;
            Leergewicht = dbEntry.Leergewicht;
            Hoechstgeschwindigkeit = dbEntry.Hoechstgeschwindigkeit;
            Zuladung = dbEntry.Zuladung;
            AnzahlSitzplaetze = dbEntry.AnzahlSitzplaetze;
            LadeTechnik = dbEntry.LadeTechnik;
            LadeLeistung = dbEntry.LadeLeistung / 1000;
            CanDischarge = dbEntry.CanDischarge;

        }

        /// <summary>
        /// Starts from the entry built by the base class, so the shared fields are already filled,
        /// then adds this class's fields.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            //inherited from base class
            var dbEntry = base.GetDatabaseEntry();

            dbEntry.ReichweiteNefc = _reichweiteNefc;
            dbEntry.VerbrauchInKwhPro100km = _verbrauchInKwhPro100km;
            dbEntry.AkkuKapazitaet = _akkuKapazitaet;
            // Multiplying by 1000 reverses the division in SetViewModel, so a view value of 7 is
            // written as 7000.
            dbEntry.EntLadeLeistung = _entladeleistung * 1000;
            dbEntry.MotorLeistung = _motorLeistung * 1000;
            dbEntry.Leergewicht = _leergewicht;
            dbEntry.Hoechstgeschwindigkeit = _hoechstgeschwindigkeit;
            dbEntry.Zuladung = _zuladung;
            dbEntry.AnzahlSitzplaetze = _anzahlSitzplaetze;
            dbEntry.LadeTechnik = _ladeTechnik;
            dbEntry.LadeLeistung = _ladeLeistung * 1000;
            dbEntry.CanDischarge = _canDischarge;

            return dbEntry;
        }

        /// <summary>
        /// The defaults are in view-model scale, so GetDatabaseEntry later writes MotorLeistung
        /// 100000, LadeLeistung 10000 and EntLadeLeistung 7000. Every default here lies inside the
        /// ranges set by ProductCarAndStationViewModelValidator.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();

            ReichweiteNefc = 100;
            AkkuKapazitaet = 50;
            VerbrauchInKwhPro100km = 5;
            AnzahlSitzplaetze = 4;
            MotorLeistung = 100;
            LadeLeistung = 10;
            EntLadeLeistung = 7;
            Hoechstgeschwindigkeit = 130;
            Leergewicht = 1000;
            Zuladung = 200;
            LadeTechnik = LadeTechnik.AcTyp1;
            CanDischarge = false;
        }

        #endregion

        #endregion

    }
}
