/*
 * Holds the state of a consumption selection screen: three lists of profile items, one selected
 * Guid per list, and command slots that the view binds to. Each Selected*Item getter searches its
 * list again on every read for the entry whose Id equals the stored Guid. Changing the selection
 * therefore means changing the Id property, and the getter reflects it on its next read.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.Generic;

namespace QuareTix.PV.Main.Consumption
{
    public class ConsumptionSelectViewModel
	{
        public List<ConsumptionViewModelItem> Items;
        public List<ConsumptionGeneratedViewModelItem> ItemsGenerated;
        public List<EinzelverbraucherViewModelItem> ItemsEinzelverbraucher;

        public bool IsTageslastprofil { get; set; }

        /// <summary>
        /// Returns the first entry in Items whose Id equals SelectedId, or null when no entry
        /// matches.
        /// </summary>
        public ConsumptionViewModelItem SelecedItem
        {
            get
            {
                var item = Items.FirstOrDefault(i => i.Id.Equals((SelectedId)));
                return item;
            }
        }

        public ConsumptionGeneratedViewModelItem SelectedGeneratedItem
        {
            get
            {
                var item = ItemsGenerated.FirstOrDefault(i => i.Id.Equals((SelectedGeneratedId)));
                return item;
            }
        }

        public EinzelverbraucherViewModelItem SelectedEinzelverbraucherItem
        {
            get
            {
                var item = ItemsEinzelverbraucher.FirstOrDefault(i => i.Id.Equals((SelectedEinzelverbraucherId)));
                return item;
            }
        }

        /// <summary>
        /// Writes the value into the first ItemsGenerated entry with the given id. The id must be
        /// present: a miss leaves item null, and the assignment then throws NullReferenceException.
        /// </summary>
        public void SetStrombedarf(Guid id, double Strombedarf)
        {
            var item = ItemsGenerated.FirstOrDefault(i => i.Id.Equals((id)));
            item.Strombedarf = Strombedarf;
        }

        public Guid SelectedId { get; set; }
        public Guid SelectedGeneratedId { get; set; }
        public Guid SelectedEinzelverbraucherId { get; set; }

        public ICommand OnOk { get; set; }
        public ICommand OnImport { get; set; }
        public ICommand OnImportLastprofil { get; set; }
        public ICommand OnDelete { get; set; }
        public ICommand OnHelp { get; set; }
        public ICommand OnGenerate { get; set; }
        public ICommand OnEinzelverbraucher { get; set; }
        public ICommand OnEdit { get; set; }
        public ICommand OnCopy { get; set; }

        /// <summary>
        /// The lists start empty rather than null, so the Selected*Item getters return null instead
        /// of throwing before any items are loaded.
        /// </summary>
        public ConsumptionSelectViewModel()
        {
            Items = new List<ConsumptionViewModelItem>();
            ItemsGenerated = new List<ConsumptionGeneratedViewModelItem>();
            ItemsEinzelverbraucher = new List<EinzelverbraucherViewModelItem>();
        }
    }
}
