/*
 * Lets the user pick a horizon location by moving a tiled web map, and reports that location, its
 * distance from the climate location and the map's ground size. The constructor wires up SharpMap,
 * loads the stored location, builds the map provider and the marker layer, and starts a background
 * poller for tile downloads. When the window loads, assigning SelectedMapProviderType rebuilds the
 * layer list and sets the tile source, and only then can zoom levels be computed. The view feeds
 * MapCenter, CurrentViewPort and PixelSize back in, and their setters derive lat/lon, distance and
 * map size. Saving writes back to the model, sends it by messenger and closes the window; closing
 * stops the poller and cancels tile downloads.
 */
namespace BravoMex.PV.Main.MVVM.ViewModels
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using QuareTix.Common;
    using QuareTix.Common.Helper;
    using QuareTix.PV.Main.ProgramConfiguration;
    using GalaSoft.MvvmLight.CommandWpf;
    using GeoAPI;
    using GeoAPI.Geometries;
    using NetTopologySuite.Geometries;
    using ProjNet.CoordinateSystems;
    using ProjNet.CoordinateSystems.Transformations;
    using SharpMap.CoordinateSystems;
    using SharpMap.Data.Providers;
    using SharpMap.Layers;
    using SharpMap.Rendering.Decoration;
    using SharpMap.UI.WPF;
    using SharpMap.Utilities;
    using BravoMex.Infrastructure.Messenger;
    using BravoMex.Infrastructure.Messenger.Tokens;
    using BravoMex.PV.Main.MVVM.Helper.PVSolMap;
    using BravoMex.PV.Main.MVVM.Interfaces.PVSolMap;
    using BravoMex.PV.Main.MVVM.Models.PVSolMap;
    using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Models.Enums;
    using Int32 = System.Int32;
    using Resources = BravoMex.Infrastructure.Resources;

    #endregion
    /// <summary>
    /// Many members assume MapLayers[0] is the provider's tile layer and MapLayers[1] is the
    /// location marker layer, which is the order SelectedMapProviderType builds.
    /// </summary>
    public class HorizonMapViewModel : AlsavexViewModelBaseWithModel<HorizonMapModel>
    {
        /// <summary>
        /// Holds the single location marker; it is never disposed and is re-added after every
        /// provider switch.
        /// </summary>
        private VectorLayer vectorLayer;
        /// <summary>
        /// Set by OnWindowClosed to end the PollDownloadProgress loop.
        /// </summary>
        private ManualResetEventSlim stopPolling;
        /// <summary>
        /// Set by PollDownloadProgress as it exits, so OnWindowClosed can wait for it briefly.
        /// </summary>
        private ManualResetEventSlim pollingStopped;
        private readonly Transformation transformation;
        private bool isViewLoaded;
        /// <summary>
        /// True once a progress report says no tiles remain; needed with both size limits before a
        /// screenshot is allowed.
        /// </summary>
        private bool tilesLoaded;
        private readonly IGeoLocator geoLocator;
        /// <summary>
        /// Holds one point that the GeometryProvider reads; MapCenter edits that point in place
        /// rather than replacing it.
        /// </summary>
        private List<IGeometry> geometryList;
        private SolidColorBrush validSizeBrush;
        private SolidColorBrush invalidSizeBrush;
        /// <summary>
        /// Builds marker geometry with SRID 3857 (Web Mercator).
        /// </summary>
        private GeometryFactory factory;
        private string latitudeForHorizonString;
        private string longitudeForHorizonString;
        private double latitudeForHorizon;
        private double longitudeForHorizon;
        private string distanceFromClimateLocation;
        private string geoLocation;
        private Visibility geoResultsListBoxVisibility;
        private string windowTitle;
        private string ladeText;
        private MapProvider mapProvider;
        private MapProviderType selectedMapProviderType;
        private Dictionary<MapProviderType, string> mapProviders;
        private Int32 tilesRemaining;
        private bool canSaveScreenshot;
        private double pixelSize;
        private double mapBoxMapHeight;
        private readonly string latLng;
        public Size mapSize;
        private Coordinate mapCenter;
        private Envelope zoomToEnvelope;
        private Envelope currentViewPort;
        private Disclaimer updateDisclaimerDeco;
        private Coordinate currentMousePosition;
        private string currentLatLonWithUnit;
        private Int32 zoomLevel;
        /// <summary>
        /// Null until the first zoom command, which seeds it instead of scaling it.
        /// </summary>
        private double? zoom;
        private bool canViewMapSizeFields;
        private IEnumerable<Inline> licenceText;
        private int mapWidth;
        private string mapWidthWithUnit;
        private SolidColorBrush widthTextColor;
        private Int32 mapHeight;
        private string mapHeightWithUnit;
        private SolidColorBrush heightTextColor;
        private double maximumZoom;
        private double minimumZoom;
        private System.Collections.ObjectModel.ObservableCollection<ILayer> mapLayers;

        #region constructor
        public HorizonMapViewModel() : base(PublicViewId.HorizonMapWindow)
        {
            stopPolling = new ManualResetEventSlim();
            pollingStopped = new ManualResetEventSlim();
            geometryList = new List<IGeometry>();
            validSizeBrush = new SolidColorBrush(Color.FromRgb(0, 150, 0));
            invalidSizeBrush = new SolidColorBrush(Color.FromRgb(255, 50, 0));

            // Created before the design-mode return, so design-time instances still have their
            // brushes and factory.
            factory = new GeometryFactory(new PrecisionModel(), 3857);

            #region design time block
            // In design mode every field set below stays null, including the layers,
            // transformation and provider.
            if (IsInDesignMode) return;
            #endregion design time block

            IniViewSettings = ProgramManagement.Ini.GuiProperties.HorizonMapView;

            // Initialise for rendering a map in a background thread
            SharpMap.Forms.MapBox.MapImageGeneratorFunction = SharpMap.Forms.MapBox.LayerListImageGenerator;

            // Takes the current geometry services and assigns them back unchanged, then registers
            // them with the SharpMap session alongside a coordinate-system service built from all
            // known spatial reference systems.
            IGeometryServices geometryFactory = GeometryServiceProvider.Instance;
            CoordinateSystemServices coordinateSystemServices = new CoordinateSystemServices(new CoordinateSystemFactory(), new CoordinateTransformationFactory(), SharpMap.Converters.WellKnownText.SpatialReference.GetAllReferenceSystems());
            GeometryServiceProvider.Instance = geometryFactory;
            SharpMap.Session.Instance
                .SetGeometryServices(geometryFactory)
                .SetCoordinateSystemServices(coordinateSystemServices)
                .SetCoordinateSystemRepository(coordinateSystemServices);

            latLng = Resources.Properties.Resources.RS_Breitengrad + ": " + Resources.Properties.Resources.RS_Laengengrad;
            WindowTitle = Resources.Properties.Resources.RS_Horizont + " - " + Resources.Properties.Resources.RS_BitteWarten + "...";
            LadeText = Resources.Properties.Resources.RS_BitteWarten;
            geoLocator = new GeoLocatorService();

            // init with the stored horizon location
            LatitudeForHorizon = Model.LatitudeOfHorizonLocation;
            // Each coordinate setter also refreshes its formatted string, so both must be set
            // before the distance is computed.
            LongitudeForHorizon = Model.LongitudeOfHorizonLocation;
            UpdateDistanceFromClimateToHorizon();

            mapCenter = new Coordinate(0, 0);
            transformation = new Transformation();
            CurrentViewPort = new Envelope(0, 0, 0, 0);
            MapProviders = Model.MapProviders;
            // Only builds the provider; its layers are not added to MapLayers until ViewLoaded
            // assigns SelectedMapProviderType.
            mapProvider = new ProviderFactory().Build(Model.InitialMapProvider);
            MapLayers = new System.Collections.ObjectModel.ObservableCollection<ILayer>();
            GeoResultsListBoxVisibility = Visibility.Collapsed;

            // Layer setup and zooming wait for Loaded, because both depend on the window and the
            // view's bindings.
            Window.Loaded += OnWindowLoaded;
            Window.Closed += OnWindowClosed;

            // location marker layer
            vectorLayer = new VectorLayer("Layer location mark");
            // The marker starts at (0,0); this element must exist before MapCenter is first set,
            // because that setter indexes geometryList[0].
            geometryList.Add(factory.CreatePoint(MapCenter));
            vectorLayer.Style.Symbol = System.Drawing.Image.FromFile(ProgramManagement.Paths.ImageBlueMarker);
            vectorLayer.DataSource = new GeometryProvider(geometryList);
            // Runs on a thread-pool thread until stopPolling is set.
            Task.Run(PollDownloadProgress);
        }

        #endregion constructor

        #region disposable object
        /// <summary>
        /// Set wakes the poller at once even mid-wait; 500 ms is the longest the close waits for it
        /// to finish. After that, tile downloads are cancelled and a full collection runs.
        /// </summary>
        private void OnWindowClosed(object sender, EventArgs eventArgs)
        {
            stopPolling.Set();
            pollingStopped.Wait(500);

            RemoveLayers();
            // CompactOnce applies only to the next blocking collection, which is the GC.Collect
            // that follows.
            System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
            GC.Collect();

            GC.WaitForPendingFinalizers();
        }

        #endregion disposable object

        #region commands
        /// <summary>
        /// Every read returns a new RelayCommand; the false argument means the handler is held by
        /// weak reference rather than kept alive by the command.
        /// </summary>
        public ICommand ZoomToBoxCommand { get { return new RelayCommand(ZoomToBoxCommandHandler, false); } }
        public ICommand ZoomInCommand { get { return new RelayCommand(ZoomInCommandHandler, false); } }
        public ICommand ZoomOutCommand { get { return new RelayCommand(ZoomOutCommandHandler, false); } }
        public ICommand LookupGeoLocationCommand { get { return new RelayCommand(LookupGeoLocationCommandHandler, false); } }
        public ICommand SaveEntryPointCommand { get { return new RelayCommand(SaveEntryPointCommandHandler, false); } }
        public ICommand ShowHelpCommand { get { return new RelayCommand(ShowHelpCommandHandler, false); } }
        #endregion commands

        #region event handlers

        private void ShowHelpCommandHandler()
        {
            Main.HelpController.HelpController helpController = new Main.HelpController.HelpController();
            helpController.ShowHelp(HelpIDs.PvModules_Shading_PvgisHorizon);
        }

        private void OnWindowLoaded(object a, System.EventArgs args)
        {
            ViewLoaded();
        }
        /// <summary>
        /// Order matters: the provider assignment sets _tileSource, which GetNearestLevel needs,
        /// and isViewLoaded is set last, so the mouse-position reset above is ignored and map sizes
        /// stay 0 until UpdateMapSize runs.
        /// </summary>
        private void ViewLoaded()
        {
            // init fields
            SelectedMapProviderType = Model.InitialMapProvider;

            CurrentMousePosition = new Coordinate(0, 0);

            // init map to use location from climate file
            Envelope env = new Envelope(new Coordinate(Model.LongitudeOfHorizonLocation, Model.LatitudeOfHorizonLocation));
            // The envelope has zero size, built from the stored lon (X) and lat (Y); both corners
            // are converted from EPSG:4326 into the provider's CRS.
            Coordinate bl = transformation.ConvertCoordinate(EpsgCode.EPSG_4326, mapProvider.Type.EpsgCodeType(), env.BottomLeft());
            Coordinate tr = transformation.ConvertCoordinate(EpsgCode.EPSG_4326, mapProvider.Type.EpsgCodeType(), env.TopRight());

            ZoomToEnvelope = new Envelope(bl.X, tr.X, bl.Y, tr.Y);

            // The level comes from the view's current PixelSize, not from the envelope just
            // assigned.
            ZoomLevel = BruTile.Utilities.GetNearestLevel(_tileSource.Schema.Resolutions, PixelSize);
            isViewLoaded = true;
            UpdateMapSize();
        }

        /// <summary>
        /// Cancels pending downloads on the current tile layer and unsubscribes from it, so an
        /// outgoing layer stops reporting progress; it does nothing for an empty list or when the
        /// first layer is not an async tile layer.
        /// </summary>
        private void RemoveLayers()
        {
            if (MapLayers.Count == 0) return;

            if ((MapLayers?[0] is ITileAsyncLayer) == false) return;

            var layer = MapLayers[0] as TileAsyncLayer;
            layer.Cancel();
            layer.DownloadProgressChanged -= OnDownloadProgressChanged;
        }

        /// <summary>
        /// Only async tile layers report progress; for any other first layer, updates come from
        /// nothing but the poller.
        /// </summary>
        private void AttachDownloadProgressHandler()
        {
            if ((MapLayers[0] is ITileAsyncLayer) == false) return;

            var layer = MapLayers[0] as TileAsyncLayer;
            layer.DownloadProgressChanged += OnDownloadProgressChanged;
        }

        /// <summary>
        /// Called by the layer's progress event and by the poller with 0. For example, remaining 3
        /// shows the wait suffix in the title and LadeText, while 0 clears LadeText and marks the
        /// tiles loaded.
        /// </summary>
        private void OnDownloadProgressChanged(int remaining)
        {
            TilesRemaining = remaining;
            if (TilesRemaining > 0)
            {
                tilesLoaded = false;
                WindowTitle = Resources.Properties.Resources.RS_Horizont + " - " + Resources.Properties.Resources.RS_BitteWarten + "...";
                LadeText = Resources.Properties.Resources.RS_BitteWarten;
            }
            else
            {
                // Screenshot permission is recomputed after each report; a 750 × 820 map stays
                // disabled even with all tiles loaded.
                tilesLoaded = true;
                WindowTitle = Resources.Properties.Resources.RS_Horizont;
                LadeText = "";
            }

            // update CanSaveScreenshot when loaded
            CanSaveScreenshot = MapWidth <= 800 && MapHeight <= 800 && tilesLoaded;
        }

        /// <summary>
        /// The model is filled before the message is sent, so receivers see the new location,
        /// provider and scale; the window closes only after that.
        /// </summary>
        private void SaveEntryPointCommandHandler()
        {
            // update model and send it back to report view
            Model.LatitudeOfHorizonLocation = LatitudeForHorizon;
            Model.LongitudeOfHorizonLocation = LongitudeForHorizon;
            Model.InitialMapProvider = mapProvider.Type;
            Model.InitScale = GetScreenshotFactor();
            MessengerInstance.Send(new ModelMessage<HorizonMapModel>(Model));

            Window.Close(true);
        }

        /// <summary>
        /// Scale factor of the map
        /// </summary>
        private double GetScreenshotFactor()
        {
            // Divides the ground width from MapWidth by the view width; for example, 600 over 300
            // gives 2.0. A width of 0 yields infinity or NaN rather than an exception.
            return this.MapWidth / this.MapSize.Width;
        }

        // Zoom in
        private void ZoomInCommandHandler()
        {
            // The first zoom only seeds a fixed start value and does not scale it.
            if (Zoom.HasValue == false)
            {
                Zoom = 32060013;
                return;
            }

            // 0.8333… is 1/1.2, so one zoom in undoes one zoom out: 1000 becomes 833.33. A result
            // below the provider's minimum leaves Zoom unchanged.
            double? d = Zoom * 0.83333333333333333;
            if (d < Model.MinProviderZoom(mapProvider.Type)) return;

            Zoom = d;

        }

        // Zoom out
        private void ZoomOutCommandHandler()
        {
            if (Zoom.HasValue == false)
            {
                Zoom = 32060013;
                return;
            }

            // For example, 1000 becomes 1200; a result above the provider's maximum is dropped.
            double? d = Zoom * 1.2;
            if (d > Model.MaxProviderZoom(mapProvider.Type)) return;

            Zoom = d;
        }

        // Zoom to complete map
        private void ZoomToBoxCommandHandler()
        {
            // Zooms to the full extent of the tile layer.
            ZoomToEnvelope = MapLayers[0].Envelope;
            ZoomLevel = BruTile.Utilities.GetNearestLevel(_tileSource.Schema.Resolutions, PixelSize);
        }

        /// <summary>
        /// The geocoder's box is in lat/lon; a null result does nothing, and a box that misses the
        /// tile layer's extent gets a message instead of a zoom.
        /// </summary>
        private void LookupGeoLocationCommandHandler()
        {
            try
            {
                Envelope envelope = geoLocator.LookUpBoundingBoxToLocation(GeoLocation);
                if (envelope == null) return;

                // is the result within current viewport?
                Coordinate bl = transformation.ConvertCoordinate(EpsgCode.EPSG_4326, mapProvider.Type.EpsgCodeType(), envelope.BottomLeft());
                // Converts the corners to the provider's CRS so the box can be compared with the
                // layer envelope.
                Coordinate tr = transformation.ConvertCoordinate(EpsgCode.EPSG_4326, mapProvider.Type.EpsgCodeType(), envelope.TopRight());
                Envelope env = new Envelope(bl.X, tr.X, bl.Y, tr.Y);
                if (MapLayers[0].Envelope.Intersects(env) == false)
                {
                    string txt = string.Format(Resources.Properties.Resources.RS_DasSuchergebnisLiegtAusserhalbDesSichtbarenBereichs, GeoLocation);
                    System.Windows.MessageBox.Show(txt);
                    return;
                }

                ZoomToEnvelope = env;
                ZoomLevel = BruTile.Utilities.GetNearestLevel(_tileSource.Schema.Resolutions, PixelSize);
            }
            catch(System.InvalidOperationException)
            {
                // InvalidOperationException and JsonReaderException both count as a place not
                // found; ApplicationException means the search service is unreachable. Any other
                // exception propagates.
                string txt = string.Format(Resources.Properties.Resources.RS_RequestedPlaceNotFound, GeoLocation);
                System.Windows.MessageBox.Show(txt);
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
                string txt = string.Format(Resources.Properties.Resources.RS_RequestedPlaceNotFound, GeoLocation);
                System.Windows.MessageBox.Show(txt);
            }
            catch (System.ApplicationException)
            {
                System.Windows.MessageBox.Show(string.Format(Resources.Properties.Resources.RS_DerSuchmaschienenAnbieterIstNichtErreichbar));
            }
        }

        #endregion event handlers

        #region properties
        /// <summary>
        /// Climate coordinates are read-only from the model, rounded to 5 decimals and given a
        /// fixed north or east label.
        /// </summary>
        public string LatitudeOfClimateLocationString => $"{LatitudeOfClimateLocation.Round(5)} {Resources.Properties.Resources.RS_Nord}";
        public string LongitudeOfClimateLocationString => $"{LongitudeOfClimateLocation.Round(5)} {Resources.Properties.Resources.RS_Ost}";

        public double LatitudeOfClimateLocation => Model.LatitudeOfClimateLocation;
        public double LongitudeOfClimateLocation => Model.LongitudeOfClimateLocation;
        public string LatitudeForHorizonString
        {
            get { return latitudeForHorizonString; }
            set { Set(() => LatitudeForHorizonString, ref latitudeForHorizonString, value); }
        }
        public string LongitudeForHorizonString
        {
            get { return longitudeForHorizonString; }
            set { Set(() => LongitudeForHorizonString, ref longitudeForHorizonString, value); }
        }

        /// <summary>
        /// The formatted string is rebuilt on every assignment, even when the value is unchanged.
        /// </summary>
        public double LatitudeForHorizon
        {
            get { return latitudeForHorizon; }
            set
            {
                Set(() => LatitudeForHorizon, ref latitudeForHorizon, value);
                LatitudeForHorizonString = $"{LatitudeForHorizon.Round(5)} {Resources.Properties.Resources.RS_Nord}";
            }
        }
        public double LongitudeForHorizon
        {
            get { return longitudeForHorizon; }
            set
            {
                Set(() => LongitudeForHorizon, ref longitudeForHorizon, value);
                LongitudeForHorizonString = $"{LongitudeForHorizon.Round(5)} {Resources.Properties.Resources.RS_Ost}";
            }
        }
        public string DistanceFromClimateLocation
        {
            get { return distanceFromClimateLocation; }
            set { Set(() => DistanceFromClimateLocation, ref distanceFromClimateLocation, value); }
        }

        /// <summary>
        /// Rounds the distance to one decimal, for example 12.34 km becomes "12.3", and stores it
        /// without a unit.
        /// </summary>
        private void UpdateDistanceFromClimateToHorizon()
        {
            var lat1 = LatitudeOfClimateLocation;
            var lon1 = LongitudeOfClimateLocation;
            var lat2 = LatitudeForHorizon;
            var lon2 = LongitudeForHorizon;
            var distanceInKm = MathHelper.GetDistanceBetweenTwoCoordinatesInKm(lat1, lon1, lat2, lon2);
            DistanceFromClimateLocation = string.Format("{0}", Math.Round(distanceInKm, 1));
        }

        public string GeoLocation
        {
            get { return geoLocation; }
            set { Set(() => GeoLocation, ref geoLocation, value); }
        }
        public Visibility GeoResultsListBoxVisibility
        {
            get { return geoResultsListBoxVisibility; }
            set { Set(() => GeoResultsListBoxVisibility, ref geoResultsListBoxVisibility, value); }
        }
        public string WindowTitle
        {
            get { return windowTitle; }
            set { Set(() => WindowTitle, ref windowTitle, value); }
        }
        public string LadeText
        {
            get { return ladeText; }
            set { Set(() => LadeText, ref ladeText, value); }
        }
        /// <summary>
        /// The getter reports the live provider's type, not the backing field.
        /// </summary>
        public MapProviderType SelectedMapProviderType
        {
            get { return mapProvider.Type; }
            set
            {
                Set(() => SelectedMapProviderType, ref selectedMapProviderType, value);

                // map provider has changed
                if (mapProvider.Type != value)
                    mapProvider = new ProviderFactory().Build(value);

                // stop downloader and remove all tiles from queue
                RemoveLayers();

                // Locks on the same collection as the poller so it never reads a half-rebuilt
                // list; old layers are disposed and the new tile layer is placed at index 0.
                lock (MapLayers)
                {
                    RemoveAllUnmanaged();
                    MapLayers.Add(mapProvider.Layers[0]);

                    var layer = mapProvider.Layers[0] as TileAsyncLayer;
                    if (layer != null) layer.Cancel();
                }

                _tileSource = mapProvider.TileSource;

                var refreshMessage = new RefreshNeededMessage();
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(refreshMessage);

                AttachDownloadProgressHandler();

                // update Min/MaxZoom from json-file and set to initial value
                UpdateMinMaxZoom();

                // used to show copyright-info and mapbox-licence
                UpdateCooyrightAndLicence();

                MapLayers.Add(vectorLayer);
            }
        }
        public Dictionary<MapProviderType, string> MapProviders
        {
            private set { mapProviders = value; }
            get { return mapProviders; }
        }
        public Int32 TilesRemaining
        {
            get { return tilesRemaining; }
            set { Set(() => TilesRemaining, ref tilesRemaining, value); }
        }
        public bool CanSaveScreenshot
        {
            get { return canSaveScreenshot; }
            private set { Set(() => CanSaveScreenshot, ref canSaveScreenshot, value); }
        }
        /// <summary>
        /// Bound from the view; every zoom-level calculation reads it.
        /// </summary>
        public double PixelSize
        {
            get { return pixelSize; }
            set { Set(() => PixelSize, ref pixelSize, value); }
        }
        public double MapBoxMapHeight
        {
            get { return mapBoxMapHeight; }
            set { mapBoxMapHeight = value; }
        }
        /// <summary>
        /// Null until a provider is selected, so any zoom-level calculation before ViewLoaded would
        /// throw.
        /// </summary>
        private ICanceableTileSource _tileSource { get; set; }
        public string LatLng { get { return latLng; } }
        public Size MapSize
        {
            get { return mapSize; }
            set { Set(() => MapSize, ref mapSize, value); }
        }
        public Coordinate MapCenter
        {
            get { return mapCenter; }
            set
            {
                // make sure we have fresh locations
                geometryList[0].Coordinate.X = value.X;
                // Moving the shared point and calling GeometryChanged lets the marker layer draw
                // at the new centre.
                geometryList[0].Coordinate.Y = value.Y;
                geometryList[0].GeometryChanged();

                Set(() => MapCenter, ref mapCenter, value);

                // update LatitudeForHorizon and LongitudeForHorizon
                var mt = transformation.SpecificCrsToEpsg4326(Model.MapProviderEpsgCode[mapProvider.Type]);
                // The transform returns X = longitude and Y = latitude, so they are swapped into
                // (lat, lon) and each is rounded to 5 decimals before the distance is updated.
                var newLocation = new System.Windows.Point(Math.Round(mt.Transform(value).Y, 5), Math.Round(mt.Transform(value).X, 5));

                LatitudeForHorizon = newLocation.X;
                LongitudeForHorizon = newLocation.Y;

                UpdateDistanceFromClimateToHorizon();
            }
        }
        public Envelope ZoomToEnvelope
        {
            get { return zoomToEnvelope; }
            set { Set(() => ZoomToEnvelope, ref zoomToEnvelope, value); }
        }
        /// <summary>
        /// Also overwrites the zoomToEnvelope field without notification, so ZoomToEnvelope reads
        /// as the visible area, then recalculates the map size.
        /// </summary>
        public Envelope CurrentViewPort
        {
            get { return currentViewPort; }
            set
            {
                Set(() => CurrentViewPort, ref currentViewPort, value);
                zoomToEnvelope = currentViewPort;

                UpdateMapSize();
            }
        }
        public Disclaimer UpdateDisclaimerDeco
        {
            get { return updateDisclaimerDeco; }
            set { Set(() => UpdateDisclaimerDeco, ref updateDisclaimerDeco, value); }
        }
        /// <summary>
        /// Ignored until the view has loaded; otherwise the position is shown as "lat ; lon"
        /// rounded to 4 decimals.
        /// </summary>
        public Coordinate CurrentMousePosition
        {
            get { return currentMousePosition; }
            set
            {
                if (isViewLoaded == false) return;

                var mt = transformation.SpecificCrsToEpsg4326(Model.MapProviderEpsgCode[mapProvider.Type]);
                var newLocation = new System.Windows.Point(Math.Round(mt.Transform(value).Y, 4), Math.Round(mt.Transform(value).X, 4));
                CurrentLatLonWithUnit = $"{newLocation.X} ; {newLocation.Y}";
            }
        }
        public string CurrentLatLonWithUnit
        {
            get { return currentLatLonWithUnit; }
            private set { Set(() => CurrentLatLonWithUnit, ref currentLatLonWithUnit, value); }
        }
        /// <summary>
        /// Levels below 4 hide the size fields: 3 hides them and 4 shows them.
        /// </summary>
        public Int32 ZoomLevel
        {
            get { return zoomLevel; }
            set
            {
                if (value < 4)
                    CanViewMapSizeFields = false;
                else
                    CanViewMapSizeFields = true;
                Set(() => ZoomLevel, ref zoomLevel, value);
            }
        }
        /// <summary>
        /// The level is recalculated from PixelSize, not from the zoom value itself.
        /// </summary>
        public double? Zoom
        {
            get { return zoom; }
            set
            {
                Set(() => Zoom, ref zoom, value);
                ZoomLevel = BruTile.Utilities.GetNearestLevel(_tileSource.Schema.Resolutions, PixelSize);
            }
        }
        public bool CanViewMapSizeFields
        {
            get { return canViewMapSizeFields; }
            set { Set(() => CanViewMapSizeFields, ref canViewMapSizeFields, value); }
        }
        public IEnumerable<Inline> LicenceText
        {
            get { return licenceText; }
            set { Set(() => LicenceText, ref licenceText, value); }
        }
        /// <summary>
        /// The label and brush are updated before the value; 800 or less shows green and anything
        /// above shows red.
        /// </summary>
        public Int32 MapWidth
        {
            get { return mapWidth; }
            private set
            {
                MapWidthWithUnit = GetWidthWithUnit(value);
                WidthTextColor = value <= 800 ? validSizeBrush : invalidSizeBrush;

                Set(() => MapWidth, ref mapWidth, value);
            }
        }
        public string MapWidthWithUnit
        {
            get { return mapWidthWithUnit; }
            private set { Set(() => MapWidthWithUnit, ref mapWidthWithUnit, value); }
        }
        public SolidColorBrush WidthTextColor
        {
            get { return widthTextColor; }
            private set { Set(() => WidthTextColor, ref widthTextColor, value); }
        }
        /// <summary>
        /// Uses the same unit formatter and 800 limit as the width.
        /// </summary>
        public Int32 MapHeight
        {
            get { return mapHeight; }
            private set
            {
                MapHeightWithUnit = GetWidthWithUnit(value);
                HeightTextColor = value <= 800 ? validSizeBrush : invalidSizeBrush;
                Set(() => MapHeight, ref mapHeight, value);
            }
        }
        public string MapHeightWithUnit
        {
            get { return mapHeightWithUnit; }
            private set { Set(() => MapHeightWithUnit, ref mapHeightWithUnit, value); }
        }
        public SolidColorBrush HeightTextColor
        {
            get { return heightTextColor; }
            private set { Set(() => HeightTextColor, ref heightTextColor, value); }
        }
        public double MaximumZoom
        {
            get { return maximumZoom; }
            set { Set(() => MaximumZoom, ref maximumZoom, value); }
        }
        public double MinimumZoom
        {
            get { return minimumZoom; }
            set { Set(() => MinimumZoom, ref minimumZoom, value); }
        }
        public System.Collections.ObjectModel.ObservableCollection<ILayer> MapLayers
        {
            get { return mapLayers; }
            set { Set(() => MapLayers, ref mapLayers, value); }
        }

        /// <summary>
        /// Above 2000 the value is shown in km using Math.Round, which rounds halves to even: 3400
        /// gives "3 km" and 2500 gives "2 km". 1500 gives "1500 m".
        /// </summary>
        private string GetWidthWithUnit(double num)
        {
            if (num > 2000)
                return $"{Math.Round(num / 1000)} km";

            return $"{num} m";
        }

        #endregion properties

        #region private methods
        /// <summary>
        /// Returns 0 before load; otherwise it scales the latitude span of the left edge by 111000
        /// and truncates to an integer. For example, a span of 0.005 gives 555, which the label
        /// shows in metres.
        /// </summary>
        private double GetMapHeight()
        {
            if (isViewLoaded == false) return 0;

            var mt = transformation.SpecificCrsToEpsg4326(Model.MapProviderEpsgCode[mapProvider.Type]);
            Coordinate bl = CurrentViewPort.BottomLeft();
            Coordinate tl = CurrentViewPort.TopLeft();
            Coordinate bl2 = mt.Transform(bl);
            Coordinate tl2 = mt.Transform(tl);

            return Convert.ToInt32((tl2.Y - bl2.Y) * 111000);
        }

        /// <summary>
        /// Returns 0 before load; otherwise it takes the great-circle distance along the bottom
        /// edge from the corners' longitudes at their latitude, truncated to an integer.
        /// </summary>
        private double GetMapWidth()
        {
            if (isViewLoaded == false) return 0;

            var mt = transformation.SpecificCrsToEpsg4326(Model.MapProviderEpsgCode[mapProvider.Type]);
            Coordinate bl = mt.Transform(CurrentViewPort.BottomLeft());
            Coordinate br = mt.Transform(CurrentViewPort.BottomRight());

            var distance = Convert.ToInt32(GeoSpatialMath.GreatCircleDistance(bl.X, br.X, bl.Y));
            return distance;
        }

        /// <summary>
        /// The screenshot rule is the same one used after download progress reports.
        /// </summary>
        private void UpdateMapSize()
        {
            MapWidth = (int)GetMapWidth();
            MapHeight = (int)GetMapHeight();
            CanSaveScreenshot = MapWidth <= 800 && MapHeight <= 800 && tilesLoaded;
        }

        private void UpdateCooyrightAndLicence()
        {
            UpdateDisclaimerDeco = new Disclaimer { Text = SelectedMapProviderType.CopyRightString() };
            LicenceText = Model.LicenceText(SelectedMapProviderType);
        }

        private void UpdateMinMaxZoom()
        {
            MaximumZoom = Model.MaxProviderZoom(mapProvider.Type);
            MinimumZoom = Model.MinProviderZoom(mapProvider.Type);
        }

        /// <summary>
        /// Empties the list from the front and disposes tile and other disposable layers; vector
        /// layers are not disposed, so the marker layer can be added back.
        /// </summary>
        private void RemoveAllUnmanaged()
        {
            while (MapLayers.Count > 0)
            {
                var layer = MapLayers[0];
                MapLayers.RemoveAt(0);

                if ((layer is VectorLayer) == false)
                {
                    switch (layer)
                    {
                        case TileAsyncLayer layer1:
                            layer1.Dispose();
                            break;
                        case IDisposable disposable:
                            disposable.Dispose();
                            break;
                    }
                }
            }

            GC.Collect();
        }

        #endregion private methods
        /// <summary>
        /// Checks about once a second under the MapLayers lock; when the tile layer has no pending
        /// downloads it reports 0 from this thread. On exit it signals pollingStopped.
        /// </summary>
        private void PollDownloadProgress()
        {
            while (stopPolling.Wait(1000) == false)
            {
                lock (MapLayers)
                {
                    if (MapLayers.Count > 0)
                    {
                        var layer = MapLayers[0] as TileAsyncLayer;
                        if (layer != null && layer.NumPendingDownloads <= 0)
                        {
                            OnDownloadProgressChanged(0);
                        }
                    }
                }
            }

            pollingStopped.Set();
        }
    }
}
