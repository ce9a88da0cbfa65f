/*
 * Stores report options in an XML element and moves them to and from a ReportModel. Plain settings
 * are saved as attributes. Each preset's tree of checked items is kept in presetConfigs as
 * PresetItemData nodes and saved as nested Preset/Items/Item/Childs elements. Load reads back the
 * layout that Save writes. AssignFrom takes the current model state into this object, and CopyTo
 * pushes the last loaded or assigned state back into a model.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using QuareTix.Common;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini {
  internal class ReportSettings : IReportConfig {
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    // data

    #region data

    private bool hideContentNotMatchingTheProject;

    private ReportPresetType selectedPreset;

    /// <summary>
    /// One list of top-level item trees per preset type. The key comes from the preset's IdString,
    /// so each preset type appears at most once.
    /// </summary>
    private readonly Dictionary<ReportPresetType, List<PresetItemData>> presetConfigs = new Dictionary<ReportPresetType, List<PresetItemData>>();

    /// <summary>
    /// Static counters shared by every instance. They build fallback IdStrings for presets and
    /// items when none is stored.
    /// </summary>
    private static uint nextId1 = 1;
    private static uint nextId2 = 1;
    #endregion


    ////////////////////////////////////////////////////////////////////////////////////////////////////
    // construction and destruction

    #region construction and destruction

    public ReportSettings() {
      // These defaults stay in force for any value that Load does not find in the XML.
      ReportLanguage = string.Empty;
      HoheAufloesung = false;
      ScreenshotsQuerformat = false;
      ShowPreviewAutomatically = true;
      OpenFileAfterExport = false;
      selectedPreset = ReportPresetType.Abrechnung;
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    // public methods

    #endregion

    #region public methods

    public void Load(XElement parent) {
      var elem = parent.Element(nameof(ReportSettings));
      // If there is no ReportSettings child, every current value is left unchanged, including
      // presetConfigs.
      if (elem == null) return;

      // Each read passes the current value as the fallback, so a missing attribute keeps the
      // constructor default or the previous value.
      ReportLanguage = AlsavexXmlReader.ReadAttribute(elem, nameof(ReportLanguage), ReportLanguage);
      HoheAufloesung = AlsavexXmlReader.ReadAttribute(elem, nameof(HoheAufloesung), HoheAufloesung);
      ScreenshotsQuerformat = AlsavexXmlReader.ReadAttribute(elem, nameof(ScreenshotsQuerformat), ScreenshotsQuerformat);
      selectedPreset = AlsavexXmlReader.ReadAttribute(elem, nameof(selectedPreset), selectedPreset);
      hideContentNotMatchingTheProject = AlsavexXmlReader.ReadAttribute(elem, nameof(hideContentNotMatchingTheProject),
        hideContentNotMatchingTheProject);
      ShowPreviewAutomatically = AlsavexXmlReader.ReadAttribute(elem, nameof(ShowPreviewAutomatically), ShowPreviewAutomatically);
      OpenFileAfterExport = AlsavexXmlReader.ReadAttribute(elem, nameof(OpenFileAfterExport), OpenFileAfterExport);

      // Cleared before reading, so the loaded presets replace any earlier ones rather than merging
      // with them.
      presetConfigs.Clear();
      // This element name must match the one Save writes, or stored presets are silently ignored.
      var presetConfigsElement = elem.Element("PresetConfgs");
      if (presetConfigsElement != null) {
        var presetElements = presetConfigsElement.Elements("Preset");
        foreach (var presetElement in presetElements) {
          // The fallback string is built before the call, so nextId1 advances for every Preset
          // element even when IdString is present. Reading two presets moves it from 1 to 3.
          var presetTypeIdString = AlsavexXmlReader.ReadElementValue(presetElement, "IdString", "" + (nextId1++));
          ReportPresetType presetType;
          try {
            presetType = presetTypeIdString.GetEnumValueByIdString<ReportPresetType>();
          } catch (Exception) {
            var logger = AlsavexLoggingConfiguration.GetLogger<ReportSettings>();
            logger.Error(nameof(Load) + @" - unknown preset type " + presetTypeIdString + @" - skip this item.");
            // An IdString that cannot be converted to a ReportPresetType is logged, and that whole
            // Preset with its items is dropped.
            continue;
          }
          var presetConfig = new List<PresetItemData>();
          presetConfigs.Add(presetType, presetConfig);

          var itemsElement = presetElement.Element("Items");
          if (itemsElement != null) {
            foreach (var itemElement in itemsElement.Elements("Item")) {
              var presetDataItem = new PresetItemData();
              presetConfig.Add(presetDataItem);
              Load(presetDataItem, itemElement);
            }
          }
        }
      }
    }

    private void Load(PresetItemData dest, XElement source) {
      // Recursive reader for one item and its children. A missing IsChecked counts as checked, and
      // nextId2 advances once per item in the same way as nextId1.
      dest.idString = AlsavexXmlReader.ReadElementValue<string>(source, "IdString", "" + (nextId2++));
      dest.isChecked = AlsavexXmlReader.ReadElementValue(source, "IsChecked", true);

      // A new child list is always created, so Save and CopyTo can iterate it even when the Childs
      // element is absent.
      dest.childs = new List<PresetItemData>();
      var childsElement = source.Element("Childs");
      if (childsElement != null) {
        foreach (var item in childsElement.Elements("Item")) {
          var childItem = new PresetItemData();
          dest.childs.Add(childItem);
          Load(childItem, item);
        }
      }
    }

    public void Save(XElement parent) {
      var elem = new XElement(nameof(ReportSettings));
      elem.Add(new XAttribute(nameof(ReportLanguage), ReportLanguage));
      elem.Add(new XAttribute(nameof(HoheAufloesung), HoheAufloesung));
      elem.Add(new XAttribute(nameof(ScreenshotsQuerformat), ScreenshotsQuerformat));
      // The enum is written through its default string form, and Load reads it back from that same
      // attribute name.
      elem.Add(new XAttribute(nameof(selectedPreset), selectedPreset));
      elem.Add(new XAttribute(nameof(hideContentNotMatchingTheProject), hideContentNotMatchingTheProject));
      elem.Add(new XAttribute(nameof(ShowPreviewAutomatically), ShowPreviewAutomatically));
      elem.Add(new XAttribute(nameof(OpenFileAfterExport), OpenFileAfterExport));

      var presetConfigsElement = new XElement("PresetConfgs");
      elem.Add(presetConfigsElement);
      foreach (var presetConfigKvp in presetConfigs) {
        // Presets are identified by the enum's IdString, which is the form Load converts back.
        var presetsIdString = presetConfigKvp.Key.GetIdStringByEnumValue();
        var itemPreset = new XElement("Preset");
        itemPreset.Add(new XElement("IdString", presetsIdString));
        presetConfigsElement.Add(itemPreset);

        var itemsElem = new XElement("Items");
        itemPreset.Add(itemsElem);

        List<PresetItemData> presetConfig = presetConfigKvp.Value;
        foreach (var presetConfigItem in presetConfig) {
          var itemElem = new XElement("Item");
          itemsElem.Add(itemElem);
          Save(presetConfigItem, itemElem);
        }
      }

      // The new element is appended, so calling Save twice on the same parent yields two
      // ReportSettings children.
      parent.Add(elem);
    }

    private void Save(PresetItemData src, XElement itemElem) {
      itemElem.Add(new XElement("IdString", src.idString));
      // The IsChecked text must be readable as a bool by ReadElementValue in Load.
      itemElem.Add(new XElement("IsChecked", src.isChecked.ToInvString()));

      var childsElem = new XElement("Childs");
      itemElem.Add(childsElem);
      foreach (var item in src.childs) {
        var childElem = new XElement("Item");
        Save(item, childElem);
        childsElem.Add(childElem);
      }
    }

    #endregion
    /// <summary>
    /// A serializable snapshot of one report config item: its IdString, its check state and its
    /// child items, mirroring the model's tree.
    /// </summary>
    private class PresetItemData {
      #region public methods

      public string idString;
      public bool isChecked;

      public List<PresetItemData> childs;

      public void CopyTo(ReportModel destModel, ReportPresetType presetType) {
        // Items are matched to the model by preset and IdString. If no match is found, this item
        // and its whole subtree are skipped, so stale IDs do no harm.
        ReportConfigItemModel configItem = destModel.GetConfigItemByIdString(presetType, idString);
        if (configItem != null) {
          configItem.Data.Checked = isChecked;

          foreach (var childData in childs) {
            childData.CopyTo(destModel, presetType);
          }
        }
      }

      /// <summary>
      /// Builds a deep copy of the model item's tree, replacing any earlier children.
      /// </summary>
      public void AssignFrom(ReportConfigItemModel srcConfigItem) {
        idString = srcConfigItem.Data.IdString;
        isChecked = srcConfigItem.Data.Checked;

        childs = new List<PresetItemData>();
        foreach (var childConfigItem in srcConfigItem.Data.Childs) {
          var childData = new PresetItemData();
          childs.Add(childData);
          childData.AssignFrom(childConfigItem);
        }
      }
      #endregion
    }

    #region Implementation of IReportConfig

    public string ReportLanguage { get; set; }
    public bool ShowPreviewAutomatically { get; set; }
    public bool OpenFileAfterExport { get; set; }
    public bool HoheAufloesung { get; set; }
    public bool ScreenshotsQuerformat { get; set; }

    /// <summary>
    /// Applies the selected preset, the hide flag and every stored check state to the model. Items
    /// the settings do not mention keep their current state.
    /// </summary>
    public void CopyTo(ReportModel reportModel) {
      reportModel.Data.SelectedPreset = selectedPreset;
      reportModel.HideContentNotMatchingTheProject = hideContentNotMatchingTheProject;

      foreach (var presetConfigKvp in presetConfigs) {
        foreach (var presetConfigItem in presetConfigKvp.Value) {
          presetConfigItem.CopyTo(reportModel, presetConfigKvp.Key);
        }
      }
    }

    public void AssignFrom(ReportModel reportModel) {
      selectedPreset = reportModel.Data.SelectedPreset;
      hideContentNotMatchingTheProject = reportModel.HideContentNotMatchingTheProject;

      // Rebuilt from the model, so presets no longer present in the model disappear from the
      // settings and from the next Save.
      presetConfigs.Clear();
      foreach (var modelConfig in reportModel.Data.ReportPresets) {
        var presetConfig = new List<PresetItemData>();
        presetConfigs.Add(modelConfig.Key, presetConfig);

        foreach (var configItem in modelConfig.Value) {
          var presetDataItem = new PresetItemData();
          presetConfig.Add(presetDataItem);
          presetDataItem.AssignFrom(configItem);
        }
      }
    }
    #endregion
  }
}
