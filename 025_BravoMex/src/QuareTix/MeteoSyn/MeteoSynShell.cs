/*
 * Lists every location of the climate data, country by country, and on OK hands the chosen one to
 * the caller and stores it back as the last selection. The constructor builds the list, the OK and
 * Cancel buttons and their handlers. The list is filled only when the form's Load event fires:
 * FillLocations adds the entries and reselects the location the API reports as last selected. OK,
 * Enter and a double click all run TakeSelection, the one path that sets selectedLocation, writes
 * it back and closes with DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QuareTix.MeteoSyn.Api;

namespace QuareTix.MeteoSyn
{
    /// <summary>
    /// The climate data dialog: lists the locations of the data folder; OK takes the chosen one
    /// as selectedLocation (and keeps it as the selected location of the data folder). Without a
    /// choice selectedLocation stays an empty Location.
    /// </summary>
    public class MeteoSynShell : Form
    {
        /// <summary>
        /// Starts as an empty Location, so a caller reading it after Cancel gets an empty object,
        /// never null.
        /// </summary>
        public Location selectedLocation = new Location();

        private readonly MeteoSynApi _api;
        private readonly ListBox _locations = new ListBox();
        private readonly Button _ok = new Button();
        private readonly Button _cancel = new Button();

        public MeteoSynShell(MeteoSynConfig config)
        {
            _api = new MeteoSynApi(config);

            Text = "MeteoSyn";
            Width = 520;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;

            _locations.Dock = DockStyle.Fill;
            _locations.DoubleClick += (sender, args) => TakeSelection();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            _ok.Text = "OK";
            _ok.Click += (sender, args) => TakeSelection();
            _cancel.Text = "Cancel";
            // Cancel needs no handler: when the form is shown with ShowDialog, this DialogResult
            // closes it, and selectedLocation keeps its earlier value.
            _cancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);

            Controls.Add(_locations);
            Controls.Add(buttons);
            AcceptButton = _ok;
            CancelButton = _cancel;

            Load += (sender, args) => FillLocations();
        }

        private void FillLocations()
        {
            Location last = _api.ReadSelectedLocation();
            foreach (Country country in _api.GetAllCountries(Sortlanguage.English))
            {
                foreach (LocationNameWithTimeRangeAndSource name in _api.GetLocationNamesWithTimeRangeAndSourceForCountry(country.wmo3))
                {
                    int index = _locations.Items.Add(new LocationItem(name, country));
                    // When several entries share the stored ID, the last one matched stays
                    // selected.
                    if (last != null && last.ID == name.ID)
                    {
                        _locations.SelectedIndex = index;
                    }
                }
            }
        }

        private void TakeSelection()
        {
            var item = _locations.SelectedItem as LocationItem;
            // With no entry chosen the window stays open and nothing is written.
            if (item == null)
            {
                return;
            }
            // An ID the API no longer resolves yields an empty Location, and that empty Location
            // is then also written as the selection.
            selectedLocation = _api.GetLocation(item.Name.ID) ?? new Location();
            _api.WriteSelectedLocation(selectedLocation);
            DialogResult = DialogResult.OK;
            Close();
        }

        private class LocationItem
        {
            public LocationItem(LocationNameWithTimeRangeAndSource name, Country country)
            {
                Name = name;
                Country = country;
            }

            public LocationNameWithTimeRangeAndSource Name { get; }

            public Country Country { get; }

            public override string ToString()
            {
                return Country.eng + ": " + Name;
            }
        }
    }
}
