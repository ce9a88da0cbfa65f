using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.PV.Main.Cluster;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// First page of the battery system configuration: searches the battery inverter groupings
    /// that cover the consumption and lets one be picked; the battery page then builds on it.
    /// </summary>
    public class ucBatteriewechselrichterAuswahl : UserControl
    {
        private readonly IBatteryInvConfigurationController _controler;
        private readonly ucClusterList _ucClusterList;
        private readonly Button buttonSearch;
        private readonly Label labelTitle;
        private List<List<Cluster>> _configList;

        public ucBatteriewechselrichterAuswahl(IBatteryInvConfigurationController controler)
        {
            _controler = controler;
            // Its groupings carry no battery yet, so the list shows no battery captions (the
            // battery page turns them on).
            _ucClusterList = new ucClusterList { Dock = DockStyle.Fill, BatteryVisible = false };
            labelTitle = new Label { Name = "labelTitle", AutoSize = true, Dock = DockStyle.Top, Text = "1. " + Resources.RS_BatteriewechselrichterAuswaehlen };
            buttonSearch = new Button { Name = "buttonSearch", AutoSize = true, Dock = DockStyle.Top, Text = Resources.RS_SucheStarten };
            buttonSearch.Click += buttonSearch_Click;
            Controls.Add(_ucClusterList);
            Controls.Add(buttonSearch);
            Controls.Add(labelTitle);
            Name = "ucBatteriewechselrichterAuswahl";
            // The dialog tells this page from the battery page by this tag (its key and OK handlers).
            Tag = "Wkauswahl";
            // A double click on a grouping picks it and goes on to the battery page.
            _ucClusterList.CloseDialog = () => GoToNextPage?.Invoke();
        }

        /// <summary>
        /// Opens the next (battery) page.
        /// </summary>
        public Action GoToNextPage { get; set; }

        /// <summary>
        /// Called once a search has found groupings.
        /// </summary>
        public Action FoundElements { get; set; }

        public bool InverterConfigSelected => _configList != null && _configList.Count > 0;

        public List<Cluster> SelectedInvConfig => _ucClusterList.SelItem;

        public void VerschaltungsAuswahlKeyUp(KeyEventArgs e)
        {
            _ucClusterList.VerschaltungsAuswahlKeyUp(e);
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            _configList = _controler.GetnumberInv(out var info);
            if (_configList.Count == 0)
            {
                _ucClusterList.Text = info;
                return;
            }

            _ucClusterList.ClusterList = _configList;
            FoundElements?.Invoke();
        }
    }
}
