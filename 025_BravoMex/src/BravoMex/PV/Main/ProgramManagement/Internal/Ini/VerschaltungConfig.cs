/*
 * Stores the connection settings in five sections that share one parent XML element. Verschaltung
 * creates the sections, exposes them through interfaces and forwards Load and Save to each in a
 * fixed order. The inverter, battery and power-optimizer sections each write their own child
 * element. Each product entry is saved as a numbered SuitableProduct child holding Id, Version and
 * CompanyId. On load these entries are collected in document order and marked as suitable. The
 * inverter section also stores a per-page count and a tolerance flag as attributes.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class Verschaltung : IVerschaltung
    {
        #region Members

        /// <summary>
        /// Created once in the constructor and never replaced, so the interface properties always
        /// return the same section objects.
        /// </summary>
        private readonly VerschaltungWechselrichter wechselrichter;
        private readonly VerschaltungBatterie batterie;
        private readonly VerschaltungPowerOptimizer powerOptimizer;
        private readonly VerschaltungsGrenzen grenzen;
        private readonly Verschaltungskriterien kriterien;

        #endregion

        #region Constructors and Destructors

        public Verschaltung()
        {
            wechselrichter = new VerschaltungWechselrichter();
            batterie = new VerschaltungBatterie();
            powerOptimizer = new VerschaltungPowerOptimizer();
            grenzen = new VerschaltungsGrenzen();
            kriterien = new Verschaltungskriterien();
        }

        #endregion

        #region Implemented Interfaces

        #region IVerschaltung

        public IVerschaltungWechselrichter Wechselrichter
        {
            get { return wechselrichter; }
        }

        public IVerschaltungBatterie Batterie
        {
            get { return batterie; }
        }

        public IVerschaltungPowerOptimizer PowerOptimizer
        {
            get { return powerOptimizer; }
        }

        public IVerschaltungsGrenzen Grenzen
        {
            get { return grenzen; }
        }

        public IVerschaltungskriterien Kriterien
        {
            get { return kriterien; }
        }

        public void Load(System.Xml.Linq.XElement parent)
        {
            // Every section gets the same parent and picks out its own child element, so the call
            // order affects only which section reads first.
            wechselrichter.Load(parent);
            batterie.Load(parent);
            powerOptimizer.Load(parent);
            grenzen.Load(parent);
            kriterien.Load(parent);
        }

        public void Save(System.Xml.Linq.XElement parent)
        {
            // Each section adds its element to the parent, so the children appear in this order:
            // inverter, battery, power optimizer, then limits and criteria.
            wechselrichter.Save(parent);
            batterie.Save(parent);
            powerOptimizer.Save(parent);
            grenzen.Save(parent);
            kriterien.Save(parent);
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Inverter section: it writes a "Verschaltung" element with the per-page count and tolerance
    /// flag as attributes, plus the list of inverters chosen last.
    /// </summary>
    internal class VerschaltungWechselrichter : IVerschaltungWechselrichter
    {
        #region Members

        private int anzahlVsProSeite;
        private bool isToleranz;
        private List<LastSelectedProduct> lastSelectedInverters;

        #endregion

        #region Constructors and Destructors

        public VerschaltungWechselrichter()
        {
            // These defaults stay in place when the XML has no Verschaltung element, and they are
            // also the values passed as fallbacks when attributes are read.
            AnzahlVsProSeite = 10;
            IsToleranz = true;
            LastSelectedInverters = new List<LastSelectedProduct>();
        }

        #endregion

        #region Implemented Interfaces

        #region IVerschaltungWechselrichter

        public int AnzahlVsProSeite
        {
            get
            {
                return anzahlVsProSeite;
            }
            set
            {
                anzahlVsProSeite = value;
            }
        }

        public bool IsToleranz
        {
            get
            {
                return isToleranz;
            }
            set
            {
                isToleranz = value;
            }
        }

        public List<LastSelectedProduct> LastSelectedInverters
        {
            get
            {
                return lastSelectedInverters;
            }
            set
            {
                lastSelectedInverters = value;
            }
        }

        public void Load(System.Xml.Linq.XElement parent)
        {
            // If the element is missing, nothing is changed, including the list.
            XElement element = parent.Element("Verschaltung");
            if (element != null)
            {
                // The list is emptied first, so loading twice does not duplicate entries.
                LastSelectedInverters.Clear();

                // The current value is passed as the default argument. A new instance passes 10
                // and true here.
                AnzahlVsProSeite = AlsavexXmlReader.ReadAttribute<int>(element, "AnzahlProSeite", AnzahlVsProSeite);
                IsToleranz = AlsavexXmlReader.ReadAttribute(element, "IsToleranz", IsToleranz);

                // Entries are matched by name prefix, so SuitableProduct0, SuitableProduct1 and
                // any other suffix are all read, in document order; the numbers themselves are
                // ignored.
                IEnumerable<XElement> productsElements = element.Elements().Where(el => el.Name.ToString().StartsWith("SuitableProduct"));
                foreach (XElement productElem in productsElements)
                {
                    // Missing attributes become Guid.Empty for the ids and 1 for Version.
                    // IsSuitable is not stored in the XML and is set to true for every loaded
                    // entry.
                    LastSelectedInverters.Add(new LastSelectedProduct
                    {
                        Id = AlsavexXmlReader.ReadAttribute(productElem, "Id", Guid.Empty),
                        Version = AlsavexXmlReader.ReadAttribute(productElem, "Version", 1),
                        CompanyId = AlsavexXmlReader.ReadAttribute(productElem, "CompanyId", Guid.Empty),
                        IsSuitable = true
                    });
                }
            }
        }

        public void Save(System.Xml.Linq.XElement parent)
        {
            // The attribute name is AnzahlProSeite, not the property name; Load reads the same
            // name.
            XElement element = new XElement("Verschaltung", new XAttribute("AnzahlProSeite", AnzahlVsProSeite), new XAttribute("IsToleranz", IsToleranz));

            int iCounter = 0;
            foreach (LastSelectedProduct invElem in LastSelectedInverters)
            {
                // The counter only makes each element name distinct (SuitableProduct0,
                // SuitableProduct1, ...). Three inverters produce three children numbered 0 to 2.
                XElement ew = new XElement("SuitableProduct" + iCounter);
                ew.Add(new XAttribute("Id", invElem.Id));
                ew.Add(new XAttribute("Version", invElem.Version));
                ew.Add(new XAttribute("CompanyId", invElem.CompanyId));
                element.Add(ew);
                iCounter++;
            }

            // The element is always added, even with an empty list, so a later Load finds it and
            // clears the list.
            parent.Add(element);
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Battery section: the list of batteries chosen last, stored under a "VerschaltungBatterie"
    /// element in the same SuitableProduct format as the inverters.
    /// </summary>
    internal class VerschaltungBatterie : IVerschaltungBatterie
    {
        #region Members

        private List<LastSelectedProduct> lastSelectedBatteries;

        #endregion

        #region Constructors and Destructors

        public VerschaltungBatterie()
        {
            LastSelectedBatteries = new List<LastSelectedProduct>();
        }

        #endregion

        #region Implemented Interfaces

        #region IVerschaltungBatterie

        public List<LastSelectedProduct> LastSelectedBatteries
        {
            get
            {
                return lastSelectedBatteries;
            }
            set
            {
                lastSelectedBatteries = value;
            }
        }

        public void Load(System.Xml.Linq.XElement parent)
        {
            XElement element = parent.Element("VerschaltungBatterie");
            if (element != null)
            {
                // Loaded entries are added to whatever the list already holds.
                IEnumerable<XElement> productsElements = element.Elements().Where(el => el.Name.ToString().StartsWith("SuitableProduct"));
                foreach (XElement productElem in productsElements)
                {
                    LastSelectedBatteries.Add(new LastSelectedProduct
                    {
                        Id = AlsavexXmlReader.ReadAttribute(productElem, "Id", Guid.Empty),
                        Version = AlsavexXmlReader.ReadAttribute(productElem, "Version", 1),
                        CompanyId = AlsavexXmlReader.ReadAttribute(productElem, "CompanyId", Guid.Empty),
                        IsSuitable = true
                    });
                }
            }
        }

        public void Save(System.Xml.Linq.XElement parent)
        {
            // The element is added even when the list is empty, so the section is always present
            // in the output.
            XElement element = new XElement("VerschaltungBatterie");
            int iCounter = 0;
            foreach (LastSelectedProduct invElem in LastSelectedBatteries)
            {
                XElement ew = new XElement("SuitableProduct" + iCounter);
                ew.Add(new XAttribute("Id", invElem.Id));
                ew.Add(new XAttribute("Version", invElem.Version));
                ew.Add(new XAttribute("CompanyId", invElem.CompanyId));
                element.Add(ew);
                iCounter++;
            }

            parent.Add(element);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Power-optimizer section: the list of optimizers chosen last, stored under a
    /// "VerschaltungPowerOptimizer" element with the same per-entry layout and defaults as the
    /// battery section.
    /// </summary>
    internal class VerschaltungPowerOptimizer : IVerschaltungPowerOptimizer
    {
        #region Members

        private List<LastSelectedProduct> lastSelectedPowerOptimizers;

        #endregion

        #region Constructors and Destructors
        public VerschaltungPowerOptimizer()
        {
            LastSelectedPowerOptimizers = new List<LastSelectedProduct>();
        }

        #endregion

        #region Implemented Interfaces

        #region IVerschaltungPowerOptimizer

        public List<LastSelectedProduct> LastSelectedPowerOptimizers
        {
            get
            {
                return lastSelectedPowerOptimizers;
            }
            set
            {
                lastSelectedPowerOptimizers = value;
            }
        }

        public void Load(System.Xml.Linq.XElement parent)
        {
            // If the element is absent, the list keeps its current entries.
            XElement element = parent.Element("VerschaltungPowerOptimizer");
            if (element != null)
            {
                IEnumerable<XElement> productsElements = element.Elements().Where(el => el.Name.ToString().StartsWith("SuitableProduct"));
                foreach (XElement productElem in productsElements)
                {
                    LastSelectedPowerOptimizers.Add(new LastSelectedProduct
                    {
                        Id = AlsavexXmlReader.ReadAttribute(productElem, "Id", Guid.Empty),
                        Version = AlsavexXmlReader.ReadAttribute(productElem, "Version", 1),
                        CompanyId = AlsavexXmlReader.ReadAttribute(productElem, "CompanyId", Guid.Empty),
                        IsSuitable = true
                    });
                }
            }
        }

        public void Save(System.Xml.Linq.XElement parent)
        {
            // Children are numbered from 0 in list order; Load reads them back in document order,
            // which is the same order.
            XElement element = new XElement("VerschaltungPowerOptimizer");
            int iCounter = 0;
            foreach (LastSelectedProduct invElem in LastSelectedPowerOptimizers)
            {
                XElement ew = new XElement("SuitableProduct" + iCounter);
                ew.Add(new XAttribute("Id", invElem.Id));
                ew.Add(new XAttribute("Version", invElem.Version));
                ew.Add(new XAttribute("CompanyId", invElem.CompanyId));
                element.Add(ew);
                iCounter++;
            }

            parent.Add(element);
        }
        #endregion
        #endregion
    }
}
