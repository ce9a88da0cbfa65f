/*
 * Gathers the starting state for the plant map view: provider, rotation angle, two viewports, a UI
 * scaling factor, start-location labels, an image path and the list of providers offered for
 * selection. All values are taken in the constructor. The provider list is built from fifteen
 * fixed types named through MapProviderTypeHelper, then sorted in place. The image path is read
 * once from the program paths during construction, so later path changes do not reach an existing
 * model. Like HorizonMapModel, the constructor also sets the shared MapBox image generator.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GeoAPI.Geometries;
using SharpMap.Forms;
using SharpMap.Layers;
using SharpMap.Rendering.Symbolizer;
using SharpMap.UI;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;
using GeoAPI.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;

#endregion

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap
{
    public class PVSolMapModel
    {
        /// <summary>
        /// Never null: a null description passed to the constructor is stored as an empty string.
        /// </summary>
        private readonly string _mapStartLocationDescriptionPlant;
        private readonly Coordinate _mapStartLocationMeteoLocation;
        /// <summary>
        /// Stored exactly as given, so unlike the plant description it can be null.
        /// </summary>
        private readonly string _mapStartLocationMeteoLocationText;
        private readonly string _imagePath;
        /// <summary>
        /// Selectable providers: fifteen entries, sorted once in the constructor. MapProviders
        /// hands out this list itself, so edits made by callers show up here too.
        /// </summary>
        private readonly List<MapProviderListView> _mapProviders;
        private readonly IntPtr _ownerHandle;

        public PVSolMapModel(MapProviderType provider, int rotationAngle, Envelope mapEnvelope, Envelope notRotatedMapEnvelope, string mapStartLocationDescriptionPlant, Coordinate mapStartLocationMeteoLocation, string mapStartLocationMeteoLocationText, float scalingFactorFormMain)
        {
            // Static setting shared by every MapBox in the process; the value assigned here
            // matches the one in HorizonMapModel.
            MapBox.MapImageGeneratorFunction = MapBox.LayerListImageGenerator;
            // Kept only for callers to read. Nothing in this class converts coordinates with it.
            ScalingFactorFormMain = scalingFactorFormMain;
            InitScale = 0;
            InitialMapProvider = provider;
            // Snapshot of the configured PNG path at construction time; ImagePath returns this
            // copy.
            _imagePath = ProgramManagement.ProgramManagement.Paths.Visu3DMapExtractCopyPng;
            InitRotationAngle = rotationAngle;
            InitMapEnvelope = mapEnvelope;
            _mapStartLocationDescriptionPlant = mapStartLocationDescriptionPlant ?? string.Empty;
            _mapStartLocationMeteoLocation = mapStartLocationMeteoLocation;
            _mapStartLocationMeteoLocationText = mapStartLocationMeteoLocationText;
            // Kept next to InitMapEnvelope as the viewport without rotation applied, so callers
            // can choose the envelope that matches the coordinates they work in.
            NonRotatedViewport = notRotatedMapEnvelope;

            // MapProviders
            _mapProviders = new List<MapProviderListView>
                            {
                                new MapProviderListView { Type= MapProviderType.Http_Topplus_Web_1_0_0, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_Topplus_Web_1_0_0)},
                                new MapProviderListView { Type= MapProviderType.Http_OpenTTopp_Web_Open_1_0_0, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_OpenTTopp_Web_Open_1_0_0)},
                                new MapProviderListView { Type= MapProviderType.Http_DOP20, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_DOP20)},
                                new MapProviderListView { Type= MapProviderType.Http_Nrw, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_Nrw)},
                                new MapProviderListView { Type= MapProviderType.Http_5_Daenemark_geodatastyrelsen_dk_Topo, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_5_Daenemark_geodatastyrelsen_dk_Topo)},
                                new MapProviderListView { Type= MapProviderType.Http_BW_DOP20_1_Belta, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_BW_DOP20_1_Belta)},
                                new MapProviderListView { Type= MapProviderType.Http_MTB_DOP20_1_Belta, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_MTB_DOP20_1_Belta)},
                                new MapProviderListView { Type= MapProviderType.Http_BW_DOP20_2_Belta, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_BW_DOP20_2_Belta)},
                                new MapProviderListView { Type= MapProviderType.Http_OpenTopoMap_org_a_c, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_OpenTopoMap_org_a_c)},
                                new MapProviderListView { Type= MapProviderType.Http_6_De_Brandenburg_Brandenburg_ALK_DE_BB, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_6_De_Brandenburg_Brandenburg_ALK_DE_BB)},
                                new MapProviderListView { Type= MapProviderType.Http_9_Germany_Nrw_Informationsportal, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_9_Germany_Nrw_Informationsportal)},
                                new MapProviderListView { Type= MapProviderType.Http_MV_Basemap_V01, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_MV_Basemap_V01)},
                                new MapProviderListView { Type= MapProviderType.Http_MV_DOP_V01, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_MV_DOP_V01)},
                                new MapProviderListView { Type= MapProviderType.Http_MV_Basemap_SlopeShade_V01, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_MV_Basemap_SlopeShade_V01)},
                                new MapProviderListView { Type= MapProviderType.Http_MV_Basemap_Hillshade_V01, Name = MapProviderTypeHelper.ResourceStringRepresenter(MapProviderType.Http_MV_Basemap_Hillshade_V01)},
                            };
            // Sorts the list in place through the property, which returns the same instance.
            // List.Sort uses the default comparer of MapProviderListView, so the final order is
            // whatever that type's comparison defines. It throws InvalidOperationException if the
            // type provides no comparison.
            MapProviders.Sort();
        }

        /// <summary>Provider der zu Ladeanfang angezeigt werden soll.</summary>
        public MapProviderType InitialMapProvider { get; set; }

        /// <summary>Die Skala in der die Karte angezeigt wird.</summary>
        public double InitScale { get; set; }

        /// <summary>Der Drehwinkel, in dem die Karte angezeigt wird.</summary>
        public int InitRotationAngle { get; set; }

        /// <summary>
        /// SharpMap.Forms.MapBox hat wohl intern 30% größere Koordinaten als in der UI
        /// </summary>
        public float ScalingFactorFormMain { get; set; }

        /// <summary>
        /// Der Kartenausschnitt in der MapBox, Koordinaten nicht rotiert.
        /// </summary>
        public Envelope NonRotatedViewport { get; set; } 

        /// <summary>
        /// Der Kartenausschnitt in der die Karte angezeigt wird.
        /// </summary>
        public Envelope InitMapEnvelope { get; set; } 

        /// <summary>
        /// These three start-location values are fixed in the constructor and have no setters, so
        /// they cannot change for the life of the model.
        /// </summary>
        public string InitMapEnvelopeDescriptionPlant => _mapStartLocationDescriptionPlant;

        public Coordinate InitMapEnvelopeMeteoLocation => _mapStartLocationMeteoLocation;

        public string InitMapEnvelopeMeteoLocationText => _mapStartLocationMeteoLocationText;

        /// <summary>
        /// Cash, wen der Zoom auf das Layout eingestellt werden soll,
        /// für Neuladen der Map.
        /// </summary>
        public bool AdaptModelValues { get; set; } = false;

        /// <summary>
        /// {MapProviderType, Providername}
        /// </summary>
        public List<MapProviderListView> MapProviders => _mapProviders;
        /// <summary>
        /// Returns the path captured at construction, not the current program setting.
        /// </summary>
        public string ImagePath => _imagePath;
        public IntPtr OwnerHandle => _ownerHandle;
    }
}
