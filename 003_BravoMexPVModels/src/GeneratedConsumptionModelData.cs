/*
 * Holds one consumption profile behind IConsumption: a name, a ConsumptionListModel of values, a
 * Strombedarf figure, three numbered Von/Bis DateTime pairs with matching StrombedarfUrlaub
 * integers, four Has… flags, a Gruppe string and seventeen lists of doubles. The internal
 * constructor fills every list with an empty list and sets the three StrombedarfUrlaub values to
 * 100, so readers can add to the lists without null checks. Code outside this assembly cannot
 * create it with new.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class GeneratedConsumptionModelData: IConsumption
    {
        // Get and Set Name of Verbrauch
        public string Name { get; set; }

        public ConsumptionListModel Values { get; set; }


        // the public properties
        public double Strombedarf { get; set; }
        public Guid Id { get; set; }

        public bool IsUserDefined { get; set; }


        /// <summary>
        /// Nothing here sets these six DateTime values, so each starts as DateTime.MinValue until a
        /// caller assigns it.
        /// </summary>
        public DateTime Von { get; set; }
        public DateTime Von1 { get; set; }
        public DateTime Von2 { get; set; }
        public DateTime Bis { get; set; }
        public DateTime Bis1 { get; set; }
        public DateTime Bis2 { get; set; }
        /// <summary>
        /// These start at 100 from the constructor, while Strombedarf keeps the double default of
        /// 0.
        /// </summary>
        public int StrombedarfUrlaub { get; set; }
        public int StrombedarfUrlaub1 { get; set; }
        public int StrombedarfUrlaub2 { get; set; }


        /// <summary>
        /// Nothing here links these flags to the lists below: a flag can be false while its list
        /// holds data, and true while the list is empty.
        /// </summary>
        public bool HasDifferentJahresverlauf { get; set; }
        public bool HasDifferentWochenverlauf { get; set; }
        public bool HasDifferentTagesverlauf { get; set; }
        public bool HasUrlaubszeiten { get; set; }

        public string Gruppe { get; set; }
        
        public List<double> Tagesverlauf { get; set; }
        public List<double> Wochenverlauf { get; set; }
        public List<double> Jahresverlauf { get; set; }
        public List<double> Urlaubstag { get; set; }
        public List<double> Werktagsverlauf { get; set; }
        public List<double> Samstagsverlauf { get; set; }
        public List<double> Sonntagsverlauf { get; set; }
        public List<double> Wintertagverlauf { get; set; }
        public List<double> Sommertagverlauf { get; set; }
        public List<double> Uebergangstagverlauf { get; set; }
        public List<double> WinterWerktag { get; set; }
        public List<double> WinterSamstag { get; set; }
        public List<double> WinterSonntag { get; set; }
        public List<double> UebergangWerktag { get; set; }
        public List<double> UebergangSamstag { get; set; }
        public List<double> UebergangSonntag { get; set; }
        public List<double> SommerWerktag { get; set; }
        /// <summary>
        /// UpdatedAt and CreatedAt sit between the Sommer lists but are timestamps; neither is set
        /// here, so both start as DateTime.MinValue.
        /// </summary>
        public DateTime UpdatedAt { get; set; }
        public DateTime CreatedAt { get; set; }
        public List<double> SommerSamstag { get; set; }
        public List<double> SommerSonntag { get; set; }


        /// <summary>
        /// Id, Name and Gruppe are not set here, so they start as Guid.Empty and null.
        /// </summary>
        internal GeneratedConsumptionModelData()
        {
            // Values is created with the argument false; the meaning of that argument belongs to
            // ConsumptionListModel.
            Values = new ConsumptionListModel(false);
            Tagesverlauf = new List<double>();
            Jahresverlauf = new List<double>();
            Urlaubstag = new List<double>();
            Werktagsverlauf = new List<double>();
            Samstagsverlauf = new List<double>();
            Sonntagsverlauf = new List<double>();
            Wintertagverlauf = new List<double>();
            Sommertagverlauf = new List<double>();
            Uebergangstagverlauf = new List<double>();
            WinterWerktag = new List<double>();
            WinterSamstag = new List<double>();
            WinterSonntag = new List<double>();
            UebergangWerktag = new List<double>();
            UebergangSamstag = new List<double>();
            UebergangSonntag = new List<double>();
            SommerWerktag = new List<double>();
            SommerSamstag = new List<double>();
            SommerSonntag = new List<double>();
            Wochenverlauf = new List<double>();
            StrombedarfUrlaub = 100;
            StrombedarfUrlaub1 = 100;
            StrombedarfUrlaub2 = 100;
        }
    }
}
