/*
 * Holds one named record with audit fields, many byte-array properties, boolean flags, dates and
 * integers. Its data annotations limit string lengths and mark Name as required, and no code in
 * the class checks or links its values.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuareTix.PV.Contracts.Model
{
    public class GeneratedConsumption
    {
        public Guid ID { get; set; }

        /// <summary>
        /// Nullable, so a record may carry no version at all, unlike the non-nullable date and
        /// integer fields.
        /// </summary>
        public int? Version { get; set; }

        /// <summary>
        /// Together with Required, a null or empty Name fails validation under default settings,
        /// and StringLength rejects more than 255 characters.
        /// </summary>
        [StringLength(255)]
        [Required]
        public string Name { get; set; }

        [StringLength(255)]
        public string CreatedBy { get; set; }

        [StringLength(255)]
        public string Gruppe { get; set; }

        /// <summary>
        /// CreatedAt and UpdatedAt are non-nullable, so an unset value stays DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime CreatedAt { get; set; }

        [StringLength(255)]
        public string UpdatedBy { get; set; }

        public DateTime UpdatedAt { get; set; }

        /// <summary>
        /// MaxLength with no argument sets no fixed size, so each array may have any length, and
        /// the class never reads its bytes.
        /// </summary>
        [MaxLength]
        public byte[] Urlaubstag { get; set; }

        [MaxLength]
        public byte[] Tagesverlauf { get; set; }

        [MaxLength]
        public byte[] Wochenverlauf { get; set; }

        [MaxLength]
        public byte[] Werktag { get; set; }

        [MaxLength]
        public byte[] Samstag { get; set; }

        [MaxLength]
        public byte[] Sonntag { get; set; }

        [MaxLength]
        public byte[] Wintertag { get; set; }

        [MaxLength]
        public byte[] Sommertag { get; set; }

        [MaxLength]
        public byte[] Uebergangstag { get; set; }

        [MaxLength]
        public byte[] WinterWerktag { get; set; }

        [MaxLength]
        public byte[] WinterSamstag { get; set; }

        [MaxLength]
        public byte[] WinterSonntag { get; set; }

        [MaxLength]
        public byte[] UebergangWerktag { get; set; }

        [MaxLength]
        public byte[] UebergangSamstag { get; set; }

        [MaxLength]
        public byte[] UebergangSonntag { get; set; }

        [MaxLength]
        public byte[] SommerWerktag { get; set; }

        [MaxLength]
        public byte[] SommerSamstag { get; set; }

        [MaxLength]
        public byte[] SommerSonntag { get; set; }

        [MaxLength]
        public byte[] Jahresverlauf { get; set; }

        /// <summary>
        /// These flags default to false, and no code here ties them to the arrays or dates beside
        /// them.
        /// </summary>
        public bool IsUserDefined { get; set; }
        public bool HasDifferentTagesverlauf { get; set; }
        public bool HasDifferentWochenverlauf { get; set; }
        public bool HasDifferentJahresverlauf { get; set; }
        public bool HasUrlaubszeiten { get; set; }

        /// <summary>
        /// Von, Bis and StrombedarfUrlaub each come in three numbered copies, and no code here
        /// checks the order of any Von against any Bis.
        /// </summary>
        public DateTime Von { get; set; }

        public DateTime Von1 { get; set; }

        public DateTime Von2 { get; set; }

        public DateTime Bis { get; set; }

        public DateTime Bis1 { get; set; }

        public DateTime Bis2 { get; set; }

        /// <summary>
        /// Plain ints with no range attribute, so zero or negative values pass validation.
        /// </summary>
        public int StrombedarfUrlaub { get; set; }

        public int StrombedarfUrlaub1 { get; set; }

        public int StrombedarfUrlaub2 { get; set; }
    }
}
