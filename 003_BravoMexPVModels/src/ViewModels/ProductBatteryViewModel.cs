/*
 * Holds the editable form of a battery product record and converts it to and from the stored
 * entity of type T. SetViewModel copies an entity into the properties, and GetDatabaseEntry builds
 * a new entity from them. InitDefaultValues fills the properties for a new record instead. Both
 * directions convert units: the entity keeps internal resistance in ohm, self-discharge as a 0..1
 * fraction and dimensions in metres, while the properties show milliohm, percent and millimetres.
 * Setters for the cycle-life and capacity values call Validate on related properties, so a change
 * to one value refreshes the validation state of the values it is checked against.
 */
using FluentValidation;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// The constraint ProductsBattery, new() lets the base class create T and lets this class read
    /// and write the battery columns on it.
    /// </summary>
    public class ProductBatteryViewModel<T> : ProductBaseViewModel<T> where T : ProductsBattery, new()
    {
        private BatteryType batteryType;

        [Display(Name = nameof(Resources.RS_Material), ResourceType = typeof(Resources))]
        public BatteryType BatteryType
        {
            get { return batteryType; }
            // Each assignment, including the one in SetViewModel, recomputes IsClosedSystem, so
            // the two values cannot drift apart; only LeadAcidVentedType gives true.
            set { SetValue(ref batteryType, value); IsClosedSystem = value == BatteryType.LeadAcidVentedType; }
        }
        private bool isClosedSystem;

        /// <summary>Closed (vented) lead-acid battery; follows BatteryType.</summary>
        public bool IsClosedSystem
        {
            get { return isClosedSystem; }
            // The private setter means the BatteryType setter is the only place this value
            // changes.
            private set { SetValue(ref isClosedSystem, value); }
        }
        private double ratedVoltage;

        [Display(Name = nameof(Resources.RS_Zellspannung), ResourceType = typeof(Resources))]
        public double RatedVoltage
        {
            get { return ratedVoltage; }
            set { SetValue(ref ratedVoltage, value); }
        }
        private int numberOfCellsSerie;

        [Display(Name = nameof(Resources.RS_AnzahlDerZellenInReihe), ResourceType = typeof(Resources))]
        public int NumberOfCellsSerie
        {
            get { return numberOfCellsSerie; }
            set { SetValue(ref numberOfCellsSerie, value); }
        }
        private int numberOfCellsParallel;

        [Display(Name = nameof(Resources.RS_Anzahl_Batteriestränge), ResourceType = typeof(Resources))]
        public int NumberOfCellsParallel
        {
            get { return numberOfCellsParallel; }
            set { SetValue(ref numberOfCellsParallel, value); }
        }
        private double internalResistance;

        [Display(Name = nameof(Resources.RS_InnenwiderstandInMilliohm), ResourceType = typeof(Resources))]
        public double InternalResistance
        {
            get { return internalResistance; }
            set { SetValue(ref internalResistance, value); }
        }
        private double selfdischarge;

        [Display(Name = nameof(Resources.RS_SelbstentladungInProzentProMonat), ResourceType = typeof(Resources))]
        public double Selfdischarge
        {
            get { return selfdischarge; }
            set { SetValue(ref selfdischarge, value); }
        }
        private double lifeCycles20;

        [Display(Name = nameof(Resources.RS_EntladezyklenBeiDod20), ResourceType = typeof(Resources))]
        public double LifeCycles20
        {
            get { return lifeCycles20; }
            // Setting the cycle count at 20 % re-runs validation of the 40 % value, because a
            // check on LifeCycles40 may depend on its neighbour; without this an error shown there
            // would not clear when only this value changes.
            set
            {
                SetValue(ref lifeCycles20, value);
                Validate(nameof(LifeCycles40), LifeCycles40);
            }
        }
        private double lifeCycles40;

        [Display(Name = nameof(Resources.RS_EntladezyklenBeiDod40), ResourceType = typeof(Resources))]
        public double LifeCycles40
        {
            get { return lifeCycles40; }
            // Each cycle-life setter re-runs validation only for the next depth up (20 to 40, 40
            // to 60, 60 to 80), not for the one below it.
            set
            {
                SetValue(ref lifeCycles40, value);
                Validate(nameof(LifeCycles60), LifeCycles60);
            }
        }
        private double lifeCycles60;

        [Display(Name = nameof(Resources.RS_EntladezyklenBeiDod60), ResourceType = typeof(Resources))]
        public double LifeCycles60
        {
            get { return lifeCycles60; }
            set
            {
                SetValue(ref lifeCycles60, value);
                Validate(nameof(LifeCycles80), LifeCycles80);
            }
        }
        private double lifeCycles80;

        [Display(Name = nameof(Resources.RS_EntladezyklenBeiDod80), ResourceType = typeof(Resources))]
        public double LifeCycles80
        {
            get { return lifeCycles80; }
            // LifeCycles80 is the last of the chain, so its setter triggers no further validation.
            set { SetValue(ref lifeCycles80, value); }
        }
        private double capacityAt0167;

        [Display(Name = nameof(Resources.RS_KapazitaetBeiT0167), ResourceType = typeof(Resources))]
        public double CapacityAt0167
        {
            get { return capacityAt0167; }
            // The six capacity values are cross-checked as a group: setting any one of them
            // re-runs Validate on the other five, so a change at one discharge time can clear or
            // raise errors on all the others.
            set
            {
                SetValue(ref capacityAt0167, value);
                Validate(nameof(CapacityAt05), CapacityAt05);
                Validate(nameof(CapacityAt1), CapacityAt1);
                Validate(nameof(CapacityAt5), CapacityAt5);
                Validate(nameof(CapacityAt10), CapacityAt10);
                Validate(nameof(CapacityAt100), CapacityAt100);
            }
        }
        private double capacityAt05;

        [Display(Name = nameof(Resources.RS_KapazitaetBeiT05), ResourceType = typeof(Resources))]
        public double CapacityAt05
        {
            get { return capacityAt05; }
            set
            {
                SetValue(ref capacityAt05, value);
                Validate(nameof(CapacityAt0167), CapacityAt0167);
                Validate(nameof(CapacityAt1), CapacityAt1);
                Validate(nameof(CapacityAt5), CapacityAt5);
                Validate(nameof(CapacityAt10), CapacityAt10);
                Validate(nameof(CapacityAt100), CapacityAt100);
            }
        }
        private double capacityAt1;

        [Display(Name = nameof(Resources.RS_KapazitaetBeiT1), ResourceType = typeof(Resources))]
        public double CapacityAt1
        {
            get { return capacityAt1; }
            set
            {
                SetValue(ref capacityAt1, value);
                Validate(nameof(CapacityAt0167), CapacityAt0167);
                Validate(nameof(CapacityAt05), CapacityAt05);
                Validate(nameof(CapacityAt5), CapacityAt5);
                Validate(nameof(CapacityAt10), CapacityAt10);
                Validate(nameof(CapacityAt100), CapacityAt100);
            }
        }
        private double capacityAt5;

        [Display(Name = nameof(Resources.RS_KapazitaetBeiT5), ResourceType = typeof(Resources))]
        public double CapacityAt5
        {
            get { return capacityAt5; }
            set
            {
                SetValue(ref capacityAt5, value);
                Validate(nameof(CapacityAt0167), CapacityAt0167);
                Validate(nameof(CapacityAt05), CapacityAt05);
                Validate(nameof(CapacityAt1), CapacityAt1);
                Validate(nameof(CapacityAt10), CapacityAt10);
                Validate(nameof(CapacityAt100), CapacityAt100);
            }
        }
        private double capacityAt10;

        [Display(Name = nameof(Resources.RS_KapazitaetBeiT10), ResourceType = typeof(Resources))]
        public double CapacityAt10
        {
            get { return capacityAt10; }
            set
            {
                SetValue(ref capacityAt10, value);
                Validate(nameof(CapacityAt0167), CapacityAt0167);
                Validate(nameof(CapacityAt05), CapacityAt05);
                Validate(nameof(CapacityAt1), CapacityAt1);
                Validate(nameof(CapacityAt5), CapacityAt5);
                Validate(nameof(CapacityAt100), CapacityAt100);
            }

        }
        private double capacityAt100;

        [Display(Name = nameof(Resources.RS_KapazitaetBeiT100), ResourceType = typeof(Resources))]
        public double CapacityAt100
        {
            get { return capacityAt100; }
            set
            {
                SetValue(ref capacityAt100, value);
                Validate(nameof(CapacityAt0167), CapacityAt0167);
                Validate(nameof(CapacityAt05), CapacityAt05);
                Validate(nameof(CapacityAt1), CapacityAt1);
                Validate(nameof(CapacityAt5), CapacityAt5);
                Validate(nameof(CapacityAt10), CapacityAt10);
            }
        }
        private double length;

        [Display(Name = nameof(Resources.RS_LaengeInMm), ResourceType = typeof(Resources))]
        public double Length
        {
            get { return length; }
            set { SetValue(ref length, value); }
        }
        private double width;

        [Display(Name = nameof(Resources.RS_BreiteInMm), ResourceType = typeof(Resources))]
        public double Width
        {
            get { return width; }
            set { SetValue(ref width, value); }
        }
        private double height;

        [Display(Name = nameof(Resources.RS_HoeheInMm), ResourceType = typeof(Resources))]
        public double Height
        {
            get { return height; }
            set { SetValue(ref height, value); }
        }
        private double weight;

        [Display(Name = nameof(Resources.RS_GewichtInKg), ResourceType = typeof(Resources))]
        public double Weight
        {
            get { return weight; }
            set { SetValue(ref weight, value); }
        }

        /// <summary>
        /// The base values are copied first, then the battery fields in declaration order; because
        /// the setters trigger validation, loading LifeCycles20 validates LifeCycles40 while that
        /// property still holds its previous value, and LifeCycles40 is loaded on the next line.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            base.SetViewModel(dbEntry);

            BatteryType = dbEntry.BatteryType;
            RatedVoltage = dbEntry.RatedVoltage;
            NumberOfCellsSerie = dbEntry.NumberOfCellsSerie;
            NumberOfCellsParallel = dbEntry.NumberOfCellsParallel;
            // For example, a stored 0.0012 ohm becomes 1.2 milliohm.
            InternalResistance = dbEntry.InternalResistance * 1000; // From ohm to milliohm
            // For example, a stored 0.03 becomes 3 percent.
            Selfdischarge = dbEntry.Selfdischarge * 100; // From 0..1 to 0..100%
            LifeCycles20 = dbEntry.LifeCycles20;
            LifeCycles40 = dbEntry.LifeCycles40;
            LifeCycles60 = dbEntry.LifeCycles60;
            LifeCycles80 = dbEntry.LifeCycles80;
            // Each capacity assignment re-validates the other five, so the group is checked again
            // after every step of this load and last after CapacityAt100 is set.
            CapacityAt0167 = dbEntry.CapacityAt0167;
            CapacityAt05 = dbEntry.CapacityAt05;
            CapacityAt1 = dbEntry.CapacityAt1;
            CapacityAt5 = dbEntry.CapacityAt5;
            CapacityAt10 = dbEntry.CapacityAt10;
            CapacityAt100 = dbEntry.CapacityAt100;
            // For example, a stored 0.38 m becomes 380 mm; Weight below is copied without
            // conversion.
            Length = dbEntry.Length * 1000; // From m to mm
            Width = dbEntry.Width * 1000; // From m to mm
            Height = dbEntry.Height * 1000; // From m to mm
            Weight = dbEntry.Weight;
        }

        /// <summary>
        /// The base class supplies the entry, and this method writes the battery columns onto it,
        /// reversing each conversion made in SetViewModel. Loading and then saving without edits
        /// returns the same numbers apart from floating-point rounding.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            T entry = base.GetDatabaseEntry();

            // The backing field is read here; it always holds the same value as the BatteryType
            // property.
            entry.BatteryType = batteryType;
            entry.RatedVoltage = RatedVoltage;
            entry.NumberOfCellsSerie = NumberOfCellsSerie;
            entry.NumberOfCellsParallel = NumberOfCellsParallel;
            // For example, 1.2 milliohm is stored as 0.0012 ohm.
            entry.InternalResistance = InternalResistance / 1000; // From milliohm to ohm
            // For example, 3 percent is stored as 0.03.
            entry.Selfdischarge = Selfdischarge / 100; // From 0..100% to 0..1
            entry.LifeCycles20 = LifeCycles20;
            entry.LifeCycles40 = LifeCycles40;
            entry.LifeCycles60 = LifeCycles60;
            entry.LifeCycles80 = LifeCycles80;
            entry.CapacityAt0167 = CapacityAt0167;
            entry.CapacityAt05 = CapacityAt05;
            entry.CapacityAt1 = CapacityAt1;
            entry.CapacityAt5 = CapacityAt5;
            entry.CapacityAt10 = CapacityAt10;
            entry.CapacityAt100 = CapacityAt100;
            // For example, 380 mm is stored as 0.38 m.
            entry.Length = Length / 1000; // From mm to m
            entry.Width = Width / 1000; // From mm to m
            entry.Height = Height / 1000; // From mm to m
            entry.Weight = Weight;

            return entry;
        }

        /// <summary>
        /// The defaults are given in display units (milliohm, percent, millimetres), not in the
        /// entity's units, because they go straight into the properties; 1 here becomes 0.001 ohm
        /// once GetDatabaseEntry converts it.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();

            // LeadAcidEnclosedGel is not LeadAcidVentedType, so this assignment leaves
            // IsClosedSystem false.
            BatteryType = BatteryType.LeadAcidEnclosedGel;
            RatedVoltage = 2;
            NumberOfCellsSerie = 1;
            NumberOfCellsParallel = 15;
            InternalResistance = 1;
            Selfdischarge = 3;
            // The default cycle counts fall as depth of discharge rises (8164, 3700, 2213, 1470),
            // and the setters validate each value against its neighbour as it is assigned.
            LifeCycles20 = 8164;
            LifeCycles40 = 3700;
            LifeCycles60 = 2213;
            LifeCycles80 = 1470;
            // The default capacities rise with discharge time (171, 361, 497, 760, 860, 1070), and
            // each assignment re-validates the rest of the group.
            CapacityAt0167 = 171;
            CapacityAt05 = 361;
            CapacityAt1 = 497;
            CapacityAt5 = 760;
            CapacityAt10 = 860;
            CapacityAt100 = 1070;
            // Width, Height and Length are set in a different order from their declarations; none
            // of their setters validate other properties, so the order has no effect.
            Width = 210;
            Height = 710;
            Length = 380;
            Weight = 65;
        }
    }
}
