/*
 * Keeps a battery curve as a map from five fixed keys (0, 0.25, 0.5, 0.75, 1) plus 1.25 to
 * fractional values, stored as attributes of a "WirkungsgradLinie" element. AssignFrom and CopyTo
 * to points convert between a six-row percent table and these fractions. CopyTo to a
 * BatterySystemModel passes the five points from 0 to 1 to every battery system as efficiency
 * points.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using QuareTix.Common;
using QuareTix.PV.Contracts;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    class WirkungsgradBatterie : IWirkungsgradConfig
    {
        public Dictionary<double, double> WirkungsgradLinie;

        public WirkungsgradBatterie()
        {
            WirkungsgradLinie = new Dictionary<double, double>();
        }

        public void Load(XElement parent)
        {
            XElement wirknode = parent.Element("WirkungsgradLinie");
            if (wirknode != null)
            {
                WirkungsgradLinie.Clear();
                foreach (var att in wirknode.Attributes())
                {
                    // Attribute names carry a leading character in front of the key, which
                    // Substring(1) strips; for example a0.25="0.9" gives key 0.25 and value 0.9.
                    // Rounding to four places keeps keys equal to the literals used for lookups
                    // elsewhere. If two keys round to the same value, Add throws. If the element
                    // is missing, the current entries are kept.
                    string key = att.Name.ToString().Substring(1);
                    WirkungsgradLinie.Add(Math.Round((double)key.ToFloat(), 4), Math.Round((double)att.Value.ToFloat(), 4));
                }
            }
        }
        public void Save(XElement parent)
        {
            XElement wirknode = new XElement("WirkungsgradLinie");
            foreach (var item in WirkungsgradLinie)
            {
                wirknode.Add(new XAttribute("a" + item.Key.ToInvString(), item.Value.ToInvString()));
            }
            parent.Add(wirknode);
        }
        public void AssignFrom(ObservableCollection<TupelViewModel<double, double>> batSys)
        {
            WirkungsgradLinie.Clear();
            // Expects at least six rows; row index selects the key, and percent becomes a
            // fraction, so 95 is stored as 0.95.
            WirkungsgradLinie.Add(0, batSys[0].Value2 / 100);
            WirkungsgradLinie.Add(0.25, batSys[1].Value2 / 100);
            WirkungsgradLinie.Add(0.50, batSys[2].Value2 / 100);
            WirkungsgradLinie.Add(0.75, batSys[3].Value2 / 100);
            WirkungsgradLinie.Add(1.00, batSys[4].Value2 / 100);
            WirkungsgradLinie.Add(1.25, batSys[5].Value2 / 100);
        }
        public void CopyTo(BatterySystemModel batSys)
        {
            // An empty curve leaves the systems untouched. Otherwise the keys 0 through 1 must all
            // exist, or the indexer throws. The key 1.25 is not passed on.
            if (WirkungsgradLinie.Count > 0)
            {
                foreach (BatterySystemModelData batSys1 in batSys.ListOfBatterySystems)
                {
                    batSys1.BatterySystem.SetEfficiencyPoints(
                        WirkungsgradLinie[0], WirkungsgradLinie[0.25], WirkungsgradLinie[0.5], WirkungsgradLinie[0.75],
                        WirkungsgradLinie[1]);
                }
            }
        }
        public void CopyTo(ObservableCollection<TupelViewModel<double, double>> points)
        {
            if (WirkungsgradLinie.Count > 0)
            {
                // Fraction back to percent, so 0.95 shows as 95; this needs all six keys and at
                // least six rows.
                points[0].Value2 = WirkungsgradLinie[0] * 100;
                points[1].Value2 = WirkungsgradLinie[0.25] * 100;
                points[2].Value2 = WirkungsgradLinie[0.50] * 100;
                points[3].Value2 = WirkungsgradLinie[0.75] * 100;
                points[4].Value2 = WirkungsgradLinie[1.00] * 100;
                points[5].Value2 = WirkungsgradLinie[1.25] * 100;
            }
        }
    }
}
