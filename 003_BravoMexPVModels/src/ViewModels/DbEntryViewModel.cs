/*
 * Holds the shared fields of a database entry T as view-model properties and maps them both ways.
 * SetViewModel copies an entry in, and GetDatabaseEntry builds a new T from the backing fields.
 * InitDefaultValues and SetValuesForCopy prepare a new or a copied entry. Validation runs the base
 * class's checks and then, if one is assigned, a FluentValidation validator over the whole view
 * model, whose errors are filed per property name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.ViewModels
{
    public class DbEntryViewModel<T> : ValidationBase where T : DbEntry, new()
    {
        #region Properties
        /// <summary>
        /// Optional; while it is null, both Validate and ValidateAll skip the FluentValidation
        /// step.
        /// </summary>
        public IValidator Validator { get; set; }

        private Guid _id;
        private int _version;
        private string _name;
        private string _userId;
        private string _description;
        private DateTime? _publishedAt;
        private byte[] _graphic;

        /// <summary>
        /// True when the user id is null or empty. SetValuesForCopy gives a copy the caller's user
        /// id, so a copy is a system entry only if that id is empty.
        /// </summary>
        public bool IsSystemDatabaseEntry => string.IsNullOrEmpty(_userId);

        /// <summary>
        /// Set only from an entry in SetViewModel or from a new T in InitDefaultValues.
        /// GetDatabaseEntry does not write it, so the built entry carries whatever T's constructor
        /// sets.
        /// </summary>
        public DbEntryType DbEntryType { get; private set; }

        public Guid Id
        {
            get => _id;
            set { SetValue(ref _id, value); }
        }

        [Display(Name = nameof(Resources.RS_Version), ResourceType = typeof(Resources))]
        public int Version
        {
            get => _version;
            set { SetValue(ref _version, value); }
        }

        [Display(Name = nameof(Resources.RS_Name), ResourceType = typeof(Resources))]
        public string Name
        {
            get => _name;
            set { SetValue(ref _name, value); }
        }

        [Display(Name = nameof(Resources.RS_BenutzerId), ResourceType = typeof(Resources))]
        public string DbUserId
        {
            get => _userId;
            set { SetValue(ref _userId, value); }
        }

        [Display(Name = nameof(Resources.RS_Beschreibung), ResourceType = typeof(Resources))]
        public string Description
        {
            get => _description;
            set { SetValue(ref _description, value); }
        }

        [Display(Name = nameof(Resources.RS_VeroeffentlichtAm), ResourceType = typeof(Resources))]
        public DateTime? PublishedAt
        {
            get => _publishedAt;
            set { SetValue(ref _publishedAt, value); }
        }

        [Display(Name = nameof(Resources.RS_Abbildung), ResourceType = typeof(Resources))]
        public byte[] Graphic
        {
            get => _graphic;
            set { SetValue(ref _graphic, value); }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Assigns through the property setters so every value goes through SetValue; subclasses
        /// call this first and then copy their own fields.
        /// </summary>
        public virtual void SetViewModel(T dbEntry)
        {
            //Init from DbEntryViewModel
            Id = dbEntry.Id;

            Version = dbEntry.Version;
            Name = dbEntry.Name;
            DbUserId = dbEntry.DbUserId;
            Description = dbEntry.Description;
            PublishedAt = dbEntry.PublishedAt;
            Graphic = dbEntry.Graphic;
            DbEntryType = dbEntry.DbEntryType;
        }

        /// <summary>
        /// Reads the backing fields rather than the properties and returns a new T each time, so an
        /// entry passed earlier to SetViewModel is not modified.
        /// </summary>
        public virtual T GetDatabaseEntry()
        {
            var dbEntry = new T
            {
                Id = _id,
                Version = _version,
                Name = _name,
                Description = _description,
                PublishedAt = _publishedAt,
                Graphic = _graphic,
                DbUserId = _userId
            };

            return dbEntry;
        }

        public virtual void InitDefaultValues()
        {
            // A fresh Guid and version 1 mark a new entry; Name starts as an empty string rather
            // than null.
            Id = Guid.NewGuid();
            Version = 1;
            Name = string.Empty;
            DbEntryType = new T().DbEntryType;
        }

        /// <summary>
        /// Loads every field from the source entry, then replaces the identity with a new Id,
        /// version 1, the given name, no publication date and the caller as owner. Description,
        /// Graphic and DbEntryType carry over from the source.
        /// </summary>
        public virtual void SetValuesForCopy(T dbEntry, string userId, string nameOfCopiedEntry)
        {
            SetViewModel(dbEntry);

            Id = Guid.NewGuid();
            Version = 1;
            Name = nameOfCopiedEntry;
            PublishedAt = null;
            DbUserId = userId;
        }

        #region Validation

        /// <summary>
        /// The validator checks the whole view model on each call, but only errors whose
        /// PropertyName equals memberName are added, so other properties' errors are not touched
        /// here.
        /// </summary>
        protected override void Validate(string memberName, object value)
        {
            base.Validate(memberName, value);

            if (Validator == null)
                return;

            var result = Validator.Validate(new ValidationContext<DbEntryViewModel<T>>(this));
            var errors = result.Errors.Where(x => x.PropertyName == memberName).ToList();

            if (errors.Any())
                AddErrors(memberName, errors.Select(x => x.ErrorMessage));
        }

        public void ValidateAll()
        {
            if (Validator == null)
                return;

            var result = Validator.Validate(new ValidationContext<DbEntryViewModel<T>>(this));

            // Each property with at least one failure gets all its messages in a single AddErrors
            // call; properties without failures get no call.
            foreach (var property in result.Errors.Select(x => x.PropertyName).Distinct())
            {
                AddErrors(property, result.Errors.Where(x => x.PropertyName == property).Select(x => x.ErrorMessage));
            }
        }

        #endregion

        #endregion

    }
}
