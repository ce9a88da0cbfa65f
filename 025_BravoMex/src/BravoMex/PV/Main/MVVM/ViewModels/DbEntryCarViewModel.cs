/*
 * Holds the car-specific fields of a product database entry for an edit view, on top of the
 * generic product view model it derives from. Each stored property mirrors one field of
 * Model.DbEntry: its setter writes the value into the entity first and then updates the backing
 * field through Set, which raises PropertyChanged for bindings. The constructor runs Initialize
 * once to copy every field out of the entity and build the LadeTechnik choice list. It then picks
 * the car entry's view settings from the program's ini GUI properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    using DB.Entities.Database;
    using Infrastructure.Resources.Translation;
    using Models.Validation;
    using Models.Enums;
    using Models;
    using GalaSoft.MvvmLight.Command;
    using Infrastructure.Messenger.Tokens;
    using Infrastructure.Messenger.Messages;
    using Infrastructure.Messenger;
    using Models.Extensions;
    using GalaSoft.MvvmLight.Messaging;
    using DB;
    using Infrastructure.DataStorage;
    using ProgramManagement;
    using Infrastructure.Common;
    using BravoMex.Infrastructure.Shared.Extensions;
    using BravoMex.PV.Models.Configs.Gui;

    /// <summary>
    /// Typed on ProductsCarAndStation, so Model.DbEntry is that entity; Model, IsLoading and
    /// IniViewSettings come from the base chain, not from this class.
    /// </summary>
    public class DbEntryCarViewModel :
       DbEntryProductBaseViewModel<ProductsCarAndStation>
    {
        private double _reichweiteNefc;
        public double ReichweiteNefc
        {
            get { return _reichweiteNefc; }
            set
            {
                // The entity is written before Set, so it gets the value even when Set finds it
                // unchanged and raises no notification. Every entity-backed setter in this class
                // uses the same order.
                Model.DbEntry.ReichweiteNefc = value;
                Set(ref _reichweiteNefc, value);
            }
        }

        private double _akkuKapazitaet;
        public double AkkuKapazitaet
        {
            get { return _akkuKapazitaet; }
            set
            {
                Model.DbEntry.AkkuKapazitaet = value;
                Set(ref _akkuKapazitaet, value);
            }
        }

        private double _verbrauchInKwhPro100km;
        public double VerbrauchInKwhPro100km
        {
            get { return _verbrauchInKwhPro100km; }
            set
            {
                Model.DbEntry.VerbrauchInKwhPro100km = value;
                Set(ref _verbrauchInKwhPro100km, value);
            }
        }

        private int _anzahlSitzplaetze;
        public int AnzahlSitzplaetze
        {
            get { return _anzahlSitzplaetze; }
            set
            {
                Model.DbEntry.AnzahlSitzplaetze = value;
                Set(ref _anzahlSitzplaetze, value);
            }
        }

        private double _motorLeistung;
        public double MotorLeistung
        {
            get { return _motorLeistung; }
            set
            {
                Model.DbEntry.MotorLeistung = value;
                Set(ref _motorLeistung, value);
            }
        }

        private double _hoechstgeschwindigkeit;
        public double Hoechstgeschwindigkeit
        {
            get { return _hoechstgeschwindigkeit; }
            set
            {
                Model.DbEntry.Hoechstgeschwindigkeit = value;
                Set(ref _hoechstgeschwindigkeit, value);
            }
        }

        private double _leergewicht;
        public double Leergewicht
        {
            get { return _leergewicht; }
            set
            {
                Model.DbEntry.Leergewicht = value;
                Set(ref _leergewicht, value);
            }
        }

        private double _zuladung;
        public double Zuladung
        {
            get { return _zuladung; }
            set
            {
                Model.DbEntry.Zuladung = value;
                Set(ref _zuladung, value);
            }
        }

        private double _ladeLeistung;
        public double LadeLeistung
        {
            get { return _ladeLeistung; }
            set
            {
                Model.DbEntry.LadeLeistung = value;
                Set(ref _ladeLeistung, value);
            }
        }

        private double _entLadeLeistung;
        public double EntLadeLeistung
        {
            get { return _entLadeLeistung; }
            set
            {
                Model.DbEntry.EntLadeLeistung = value;
                Set(ref _entLadeLeistung, value);
            }
        }

        private LadeTechnik _ladeTechnik;
        public LadeTechnik LadeTechnik
        {
            get { return _ladeTechnik; }
            set
            {
                Model.DbEntry.LadeTechnik = value;
                Set(ref _ladeTechnik, value);
            }
        }

        /// <summary>
        /// Choice list for the LadeTechnik selector; unlike the other properties it is view-only
        /// and is never written to Model.DbEntry.
        /// </summary>
        private Dictionary<Enum, string> _ladeTechniken;
        public Dictionary<Enum, string> LadeTechniken
        {
            get { return _ladeTechniken; }
            set { Set(ref _ladeTechniken, value); }
        }

        private bool _canDischarge;
        public bool CanDischarge
        {
            get { return _canDischarge; }
            set
            {
                Model.DbEntry.CanDischarge = value;
                Set(ref _canDischarge, value);
            }
        }

        /// <summary>
        /// Passes the car CRUD handshake token to the base; Initialize reads Model.DbEntry straight
        /// away, so the entity must already be available once the base constructor returns.
        /// </summary>
        public DbEntryCarViewModel():
            base(HandshakeToken.DbEntryCarCrudView)
        {
            ViewModelLocatorHelper.AssertViewModelIsRegistered(ViewModelLocator.DbEntryCarCrudKeyPage);
            Initialize();

            // Looked up by DbEntryType.Car and assigned only after Initialize, so IniViewSettings
            // is not yet set while the fields are being copied.
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Car];
        }

        /// <summary>
        /// Copies each stored value back through its own property rather than its field, so the
        /// backing fields match the entity and bindings get a change notification for each field.
        /// Writing the same value back into the entity leaves it as it was.
        /// </summary>
        private void Initialize()
        {
            // IsLoading stays true for the whole copy and is cleared only after the last property
            // has been set.
            IsLoading = true;
            //---properties---//
            ReichweiteNefc = Model.DbEntry.ReichweiteNefc;
            AkkuKapazitaet = Model.DbEntry.AkkuKapazitaet;
            VerbrauchInKwhPro100km = Model.DbEntry.VerbrauchInKwhPro100km;
            AnzahlSitzplaetze = Model.DbEntry.AnzahlSitzplaetze;
            MotorLeistung = Model.DbEntry.MotorLeistung;
            Hoechstgeschwindigkeit = Model.DbEntry.Hoechstgeschwindigkeit;
            Leergewicht = Model.DbEntry.Leergewicht;
            Zuladung = Model.DbEntry.Zuladung;
            LadeLeistung = Model.DbEntry.LadeLeistung;
            EntLadeLeistung = Model.DbEntry.EntLadeLeistung;
            CanDischarge = Model.DbEntry.CanDischarge;
            LadeTechnik = Model.DbEntry.LadeTechnik;
            // Built from the LadeTechnik enum type rather than from a fixed list of entries.
            LadeTechniken = EnumExtensions.GetEnumDictionaryForDisplay(typeof(LadeTechnik));

            IsLoading = false;
        }
    }
}
