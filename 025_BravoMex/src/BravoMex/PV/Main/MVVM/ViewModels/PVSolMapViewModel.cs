/*
 * View model for a map window in which the user picks a map section: choosing a tile provider,
 * searching places, zooming, rotating and then confirming, which captures a screenshot and writes
 * provider type, scale, viewport and rotation back into the model. The constructor sets up the
 * geometry and coordinate-system services, builds the initial provider, hooks the window's Loaded
 * and Closed events and starts a background poller. On load, LoadLayers selects the provider,
 * whose setter rebuilds the layers, and then sets the starting viewport. Each assignment of
 * CurrentViewPort recomputes the real width and height in metres and whether a screenshot may be
 * taken. The shared state is the current provider, MapLayers and the ready flags; on close the
 * poller is signalled and awaited before the provider is disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using BruTile;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.ProgramConfiguration;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GeoAPI;
using GeoAPI.CoordinateSystems;
using GeoAPI.Geometries;
using Microsoft.Win32;
using NetTopologySuite;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using SharpMap;
using SharpMap.CoordinateSystems;
using SharpMap.Converters.WellKnownText;
using SharpMap.Forms;
using SharpMap.Forms.ImageGenerator;
using SharpMap.Layers;
using SharpMap.Rendering.Decoration;
using SharpMap.UI.WPF;
using SharpMap.Utilities;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Helper.PVSolMap;
using BravoMex.PV.Main.MVVM.Interfaces.PVSolMap;
using BravoMex.PV.Main.MVVM.Models.PVSolMap;
using BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;
using BravoMex.PV.Models.Enums;
using BruTileUtils = BruTile.Utilities;
using Matrix = System.Drawing.Drawing2D.Matrix;
using TextRenderer = System.Windows.Forms.TextRenderer;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
     /// <summary>
     /// Binds the map window to a PVSolMapModel; the model supplies the initial provider, viewport,
     /// rotation and image path, and receives the chosen values on confirmation.
     /// </summary>
     public class PVSolMapViewModel : AlsavexViewModelBaseWithModel<PVSolMapModel>
     {
          #region Felder

          /// <summary>
          /// Signalled in Window_OnClosed to end the one-second polling loop in
          /// ProofImageProcessingHilfe.
          /// </summary>
          private ManualResetEventSlim _cts;
          /// <summary>
          /// Set by the poller once its loop has ended; Window_OnClosed waits up to 500 ms for it
          /// before disposing the provider.
          /// </summary>
          private ManualResetEventSlim _waitHandle;

          /// <summary>
          /// Rotation matrix that keeps accumulating; RotateMap rotates it in place and then copies
          /// its six elements into a new MapTransform, so the bound property never holds the
          /// instance being mutated.
          /// </summary>
          private Matrix _tempMapTransform;
          /// <summary>
          /// Performs every coordinate conversion in this class between EPSG:4326, EPSG:3857 and
          /// the current provider's CRS.
          /// </summary>
          private readonly Transformation _transformation;

          /// <summary>
          /// True only after the first layer has reported zero pending tile downloads; one of the
          /// conditions for CanSaveScreenshot.
          /// </summary>
          private bool _isMapInitialized;
          /// <summary>
          /// Set at the end of LoadLayers or in its fallbacks; until then GetMapWidth and
          /// GetMapHeight return 0 and mouse positions are ignored.
          /// </summary>
          private bool _isMapReady = false;

          /// <summary>Brush for map width  &lt;= 800</summary>
          private SolidColorBrush _greenColor = new SolidColorBrush(Color.FromRgb(0x00, 0x96, 0x00));

          /// <summary>Brush for map width  &gt; 800</summary>
          private SolidColorBrush _redColor = new SolidColorBrush(Color.FromRgb(0xff, 0x32, 0x00));

          /// <summary>
          /// Geocoding service used both for place text to bounding box and for coordinate to
          /// address.
          /// </summary>
          private IGeoLocator _geoLocator;
          /// <summary>
          /// Guarded by the lock object below so that OnLookUpAddressToLocation starts at most one
          /// reverse lookup at a time; NominatimSearch clears it when done.
          /// </summary>
          private bool _isGetAddressBusy;
          private readonly object _isGetAddressBusyLockObject = new();
          /// <summary>
          /// Static, so it is shared by every instance; once set, nothing in this class clears it,
          /// and CanSaveScreenshot stays false from then on.
          /// </summary>
          private static bool _isScalingChanged = false;

          private string _geoLocation;
          private string _windowTitle;
          private string _ladeText;
          private string _scalingChangedText;
          private MapProviderType _selectedMapProviderType;
          private List<MapProviderListView> _mapProviders;
          private int _tilesRemaining;
          private bool _canSaveScreenshot;
          private Matrix _mapTransform;
          private double _pixelSize;
          private double _mapBoxMapHeight;
          private int _mapSrid;
          private readonly string _latLng;
          private Size _mapSize;
          private Coordinate _mapCenter;
          private Envelope _zoomToEnvelope;
          private Envelope _currentViewport;
          private Disclaimer _updateDisclaimerDeco;
          private string _currentLatLonWithUnit;
          private int _zoomLevel;
          /// <summary>
          /// Null until first assigned; the zoom buttons treat null by setting a fixed start value
          /// instead of scaling.
          /// </summary>
          private double? _zoom;
          private int _minWidthOfWrapPanelButtons;
          private bool _canViewMapSizeFields;
          private IEnumerable<Inline> _licenceText;
          private int _mapWidth;
          private string _mapWidthWithUnit;
          private SolidColorBrush _widthTextColor;
          private int _mapHeight;
          private string _mapHeightWithUnit;
          private SolidColorBrush _heightTextColor;
          private double _maximumZoom;
          private int _rotationAngle;
          private string _rotationAngleWithUnit;
          private double _minimumZoom;
          private ObservableCollection<ILayer> _mapLayers;
          private string _currentMapCenterAddress;

          #endregion

          #region Props

          /// <summary>
          /// The active provider; its Type is what SelectedMapProviderType returns. It is replaced
          /// and disposed in that setter and disposed again on close.
          /// </summary>
          private MapProvider _tileMapProvider;

          /// <summary>Button für Suchbegriff</summary>
          public ICommand ZoomToBoxCommand
          {
               // Each read creates a new RelayCommand; this one resets the view to the provider's
               // whole extent.
               get
               {
                    return new RelayCommand(OnZoomToBox);
               }
          }

          /// <summary>Button Zoom +</summary>
          public ICommand ZoomInCommand
          {
               get
               {
                    return new RelayCommand(OnZoomIn);
               }
          }

          /// <summary>Button Zoom -</summary>
          public ICommand ZoomOutCommand
          {
               get
               {
                    return new RelayCommand(OnZoomOut);
               }
          }

          /// <summary>Button Suche</summary>
          public ICommand LookupGeoLocationCommandSimple
          {
               get
               {
                    return new RelayCommand(OnLookupGeoLocationSimple);
               }
          }

          /// <summary>Button Rotate</summary>
          public ICommand RotateMapLeftCommand
          {
               get
               {
                    return new RelayCommand(OnRotateMapLeft);
               }
          }

          /// <summary>Button Rotate</summary>
          public ICommand RotateMapRightCommand
          {
               get
               {
                    return new RelayCommand(OnRotateMapRight);
               }
          }

          /// <summary>Button Center</summary>
          public ICommand CenterMapCommand
          {
               // CanReset keeps the command disabled until the map has been rotated away from 0°.
               get
               {
                    return new RelayCommand(OnCenterMap, CanReset);
               }
          }

          /// <summary>Button Karte übernehmen</summary>
          public ICommand SaveEntryPointCommand
          {
               // Confirms the selection: screenshot, values written to the model, window closed.
               get
               {
                    return new RelayCommand(OnSaveEntryPoint);
               }
          }

          /// <summary>Button Schließen</summary>
          public ICommand CloseWindowCommand
          {
               get
               {
                    // Closes without adopting values; the Closed handler then performs the
                    // cleanup.
                    return new RelayCommand(OnCloseWindow);
               }
          }

          /// <summary>Nominatim</summary>
          public ICommand LookUpAddressToLocationCommand
          {
               get
               {
                    {
                         return new RelayCommand(OnLookUpAddressToLocation);
                    }
               }
          }

          /// <summary>Öffnet die Hilfe</summary>
          public ICommand ShowHelpCommand
          {
               get
               {
                    return new RelayCommand(OnHelpExecuted);
               }
          }

          /// <summary>
          /// Opens the help topic for the map section.
          /// </summary>
          private void OnHelpExecuted()
          {
               new HelpController.HelpController().ShowHelp(HelpIDs.MapSection);
          }

          #endregion

          #region ctor

          /// <summary>
          /// Both wait handles are created before the design-mode check, so they are never null
          /// even in the designer.
          /// </summary>
          public PVSolMapViewModel() : base(PublicViewId.PVSolMapWindow)
          {
               _cts = new ManualResetEventSlim();
               _waitHandle = new ManualResetEventSlim();

               if (IsInDesignMode)
               {
                    return;
               }

               // Measures both button captions in the application font; the wider of the two
               // becomes the minimum button width.
               var okTextSize = TextRenderer.MeasureText(Infrastructure.Resources.Properties.Resources.RS_Auswählen, GuiConfig.Instance.AlsavexFont);

               var cancelTextSize = TextRenderer.MeasureText(Infrastructure.Resources.Properties.Resources.RS_Abbrechen, GuiConfig.Instance.AlsavexFont);

               MinWidthOfWrapPanelButtons = okTextSize.Width > cancelTextSize.Width ? okTextSize.Width : cancelTextSize.Width;

               // Removed again in Window_OnClosed.
               SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

               IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.PvsolMapView;

               _geoLocator = new GeoLocatorService();
               // Selects the layer-list image generator as MapBox's image generator function.
               MapBox.MapImageGeneratorFunction = MapBox.LayerListImageGenerator;

               // Registers the NTS geometry services and a ProjNet-based coordinate system
               // service, seeded with all known reference systems, globally and in the SharpMap
               // session before any provider or transformation is built.
               var geometryServices = new NtsGeometryServices();
               var coordinateSystemServices = new CoordinateSystemServices(
                    new CoordinateSystemFactory(),
                    new CoordinateTransformationFactory(),
                    SpatialReference.GetAllReferenceSystems());

               GeometryServiceProvider.Instance = geometryServices;
               Session.Instance
                    .SetGeometryServices(geometryServices)
                    .SetCoordinateSystemServices(coordinateSystemServices)
                    .SetCoordinateSystemRepository(coordinateSystemServices);

               // Label text for the coordinate display, fixed for the lifetime of the instance.
               _latLng = Resources.RS_Breitengrad + " "+ BravoMex.Infrastructure.Resources.Properties.Resources.RS_Laengengrad ;

               // Title and loading text show the waiting state until Layer_DownloadProgressChanged
               // reports zero pending tiles.
               WindowTitle = Resources.RS_SelectMapSection + " - " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWarten + "...";
               LadeText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWarten;
               // Placeholder centre until the view provides the real one.
               _mapCenter = new Coordinate(0, 0);

               MapTransform = new Matrix();
               _tempMapTransform = new Matrix();

               _transformation = new Transformation();

               MapProviders = Model.MapProviders;

               // Goes through the CurrentViewPort setter, which calls LoadWindowElementsFromModel;
               // because _isMapReady is still false, both sizes become 0 and start out green.
               CurrentViewPort = new Envelope(0, 0, 0, 0);
               MapLayers = new ObservableCollection<ILayer>();
               RotationAngle = 0;

               ScalingChangedText = "";

               // Only builds the initial provider; its layers are added to MapLayers when
               // LoadLayers assigns SelectedMapProviderType.
               _tileMapProvider = new ProviderFactory().Build(Model.InitialMapProvider);

               Window.Loaded += Window_OnLoaded;
               Window.Closed += Window_OnClosed;

               // Background poller; runs until _cts is set on close.
               Task.Run(ProofImageProcessingHilfe);
          }

          /// <summary>
          /// Returns early when the registry is readable and no high-DPI-aware setting exists;
          /// otherwise, including when the registry cannot be read, it marks the scaling change,
          /// which blocks screenshots for good, and shows a notice.
          /// </summary>
          public void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
          {
               if (Visu3DIniAdjuster.ReadAccessForRegistry() && !Visu3DIniAdjuster.HasHighDpiAwareSetting())
               {
                    return;
               }

               _isScalingChanged = true;

               ScalingChangedText = Resources.RS_DieSkalierungWurdeGeaendert;
          }

          /// <summary>
          /// Cleanup order: unsubscribe, stop the poller and wait at most 500 ms for it, then
          /// dispose the provider, detach progress handlers, drop messenger registrations and force
          /// one compacting collection of the large object heap.
          /// </summary>
          private void Window_OnClosed(object a, EventArgs b)
          {
               SystemEvents.DisplaySettingsChanged -= SystemEvents_DisplaySettingsChanged;

               _cts.Set();

               // Wait returns false after 500 ms if the poller has not finished; closing continues
               // either way.
               bool result = _waitHandle.Wait(500);

               _tileMapProvider.Dispose();

               RemoveAllDownloadProgressChangedEvents();

               Messenger.Default.Unregister(this);

               // CompactOnce applies to the next full blocking collection only, which the
               // following GC.Collect triggers.
               GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
               GC.Collect();
               GC.WaitForPendingFinalizers();
          }

          #endregion

          #region View

          /// <summary>
          /// Builds the layers and initial viewport once the window exists.
          /// </summary>
          private void Window_OnLoaded(object a, EventArgs b)
          {
               var owner = Window.OwnerHandle.Equals(Model.OwnerHandle);

               LoadLayers();
          }

          /// <summary>
          /// Selecting the provider first rebuilds the layers. The viewport then comes from one of
          /// three sources: a saved rotation, a geocoded or fallback location when no envelope was
          /// saved, or the saved envelope. Finally the zoom level is derived, the map is marked
          /// ready and the sizes are computed.
          /// </summary>
          private void LoadLayers()
          {
               SelectedMapProviderType = Model.InitialMapProvider;

               // With a saved angle, the unrotated viewport stored at the first rotation is
               // restored and the whole angle is replayed in a single RotateMap call, e.g. 15
               // rotates the fresh matrix by 15°.
               if (Model.InitRotationAngle != 0)
               {
                    ZoomToEnvelope = Model.NonRotatedViewport;

                    RotationAngle = Model.InitRotationAngle;
                    RotateMap(Model.InitRotationAngle);
               }
               else if (Model.InitMapEnvelope == null)
               {
                    Envelope viewport;
                    Coordinate bottomLeft;
                    Coordinate topRight;

                    if (string.IsNullOrEmpty(Model.InitMapEnvelopeDescriptionPlant))
                    {
                         // Any exception while reading the meteo location falls back to the
                         // provider's full extent, marks the map ready and computes the sizes
                         // before returning.
                         try
                         {
                              // A box of ±0.0005° around the meteo location, e.g. lat 48.1, lon
                              // 11.5 gives Envelope(11.4995, 11.5005, 48.0995, 48.1005), about 111
                              // m per side in latitude at 111000 m per degree.
                              double minMapShift = 0.0005;
                              double lat = Model.InitMapEnvelopeMeteoLocation.Y;
                              double lon = Model.InitMapEnvelopeMeteoLocation.X;

                              var minLat = lat - minMapShift;
                              var maxLat = lat + minMapShift;
                              var minLon = lon - minMapShift;
                              var maxLon = lon + minMapShift;

                              viewport = new Envelope(minLon, maxLon, minLat, maxLat);

                              GeoLocation = Model.InitMapEnvelopeMeteoLocationText;
                         }
                         catch (Exception ex)
                         {
                              _isMapReady = true;

                              OnZoomToBox();

                              LoadWindowElementsFromModel();

                              return;
                         }
                    }
                    else
                    {
                         try
                         {
                              // Geocodes the plant description; if that throws, the meteo-location
                              // box is used, and if that also throws, the full extent.
                              viewport = _geoLocator.LookUpBoundingBoxToLocation(Model.InitMapEnvelopeDescriptionPlant);

                              GeoLocation = Model.InitMapEnvelopeDescriptionPlant;
                         }
                         catch (Exception ex)
                         {
                              try
                              {
                                   double minMapShift = 0.0005;
                                   double lat = Model.InitMapEnvelopeMeteoLocation.Y;
                                   double lon = Model.InitMapEnvelopeMeteoLocation.X;

                                   var minLat = lat - minMapShift;
                                   var maxLat = lat + minMapShift;

                                   var minLon = lon - minMapShift;
                                   var maxLon = lon + minMapShift;

                                   viewport = new Envelope(minLon, maxLon, minLat, maxLat);

                                   GeoLocation = Model.InitMapEnvelopeMeteoLocationText;
                              }
                              catch (Exception e)
                              {
                                   _isMapReady = true;

                                   OnZoomToBox();

                                   LoadWindowElementsFromModel();

                                   return;
                              }
                         }
                    }

                    // The viewport is in EPSG:4326 (x = longitude, y = latitude); its corners are
                    // converted into the provider's CRS before becoming the zoom target.
                    bottomLeft = _transformation.ConvertCoordinate(EpsgCode.EPSG_4326, MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type), viewport.BottomLeft());
                    topRight = _transformation.ConvertCoordinate(EpsgCode.EPSG_4326, MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type), viewport.TopRight());

                    ZoomToEnvelope = new Envelope(bottomLeft.X, topRight.X, bottomLeft.Y, topRight.Y);
               }
               else
               {
                    // A saved envelope is already in the CRS of the saved provider, which
                    // SelectedMapProviderType just selected, so it is used unchanged.
                    ZoomToEnvelope = Model.InitMapEnvelope;
               }

               // Picks the tile schema level whose resolution is closest to the current PixelSize.
               ZoomLevel = BruTileUtils.GetNearestLevel(_tileMapProvider.TileSource.Schema.Resolutions, PixelSize);

               // Must come before LoadWindowElementsFromModel, otherwise the sizes stay at 0.
               _isMapReady = true;

               LoadWindowElementsFromModel();
          }

          private void OnCloseWindow()
          {
               // Tells the caller not to adopt the values; the Closed handler still runs
               // afterwards.
               Model.AdaptModelValues = false;
               Window.Close();
          }

          #endregion

          #region LoadingTiles

          /// <summary>
          /// Detaches the progress handler from every TileAsyncLayer in the list and writes each
          /// one's pending count to the console.
          /// </summary>
          private void RemoveAllDownloadProgressChangedEvents()
          {
               for (int i = 0; i < MapLayers.Count; i++)
               {
                    if (MapLayers[i] is TileAsyncLayer layer)
                    {
                         Console.WriteLine(Resources.RS_Tilesremaining + layer.NumPendingDownloads);

                         layer.DownloadProgressChanged -= Layer_DownloadProgressChanged;
                    }
               }
          }

          /// <summary>
          /// Attaches only to the first layer, so the progress shown reflects MapLayers[0] alone;
          /// MapLayers must hold at least one layer, or the indexer throws
          /// ArgumentOutOfRangeException.
          /// </summary>
          private void CactchAndSetDownloadProgressChangedEvents()
          {
               var layer = MapLayers[0] as ITileAsyncLayer;
               if (layer != null)
               {
                    Console.WriteLine(Resources.RS_Tilesremaining + layer.NumPendingDownloads);

                    layer.DownloadProgressChanged += Layer_DownloadProgressChanged;
               }
          }

          /// <summary>
          /// Any positive count puts the title back into the waiting state; zero marks the map as
          /// initialized. Also called with 0 from the background poller, so these properties can be
          /// set off the UI thread.
          /// </summary>
          void Layer_DownloadProgressChanged(int count)
          {
               TilesRemaining = count;

               if (TilesRemaining > 0)
               {
                    _isMapInitialized = false;
                    WindowTitle = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SelectMapSection + " - " + BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWarten + "...";
                    LadeText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWarten;
               }
               else
               {
                    _isMapInitialized = true;

                    WindowTitle = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SelectMapSection;
                    LadeText = "";
               }

               // Example: MapWidth 750 and MapHeight 820 give false even when all tiles have
               // loaded.
               CanSaveScreenshot = !_isScalingChanged && MapWidth <= 800 && MapHeight <= 800 && _isMapInitialized;
          }

          /// <summary>
          /// Requests a redraw and pumps the dispatcher in a nested frame until either the
          /// layer-list generator's finish message arrives or 10 seconds pass; a timeout is only
          /// logged.
          /// </summary>
          private void SimulateMapLoading()
          {
               var loadingSucceeded = false;

               DispatcherFrame frame = new();

               // The handler ends the nested frame and records success; it is registered before
               // the refresh is sent so the message cannot be missed.
               Messenger.Default.Register<LayerListImageGeneratorAllFinishedMessage>(this, finishedMessage =>
               {
                    loadingSucceeded = true;
                    frame.Continue = false;
               });

               Messenger.Default.Send(new RefreshNeededMessage());

               // The time to wait for the map to load
               const int renderTimeout = 10000;

               // Timer continuation that ends the frame if no finish message came; it still fires
               // after a successful finish.
               Task.Delay(renderTimeout).ContinueWith(t => frame.Continue = false);

               // Blocks this call while the UI keeps processing messages, including the rendering
               // that produces the finish message.
               Dispatcher.PushFrame(frame);

               if (!loadingSucceeded)
               {
                    string errorMessage = $"While taking screenshot, the layer list image generator did not finish in the required time ({renderTimeout} msec) and an approximation of the pending downloads is used.";

                    IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<PVSolMapModel>();
                    Logger.Error(errorMessage);
               }

               // Unregisters only this message type, leaving other registrations of this instance
               // in place.
               Messenger.Default.Unregister<LayerListImageGeneratorAllFinishedMessage>(this);

          }
          #endregion

          #region Bilddateien

          /// <summary>
          /// Waits twice for rendering when the first layer loads tiles asynchronously, then sends
          /// the screenshot request. If sending throws, the exception is logged to the console and
          /// rethrown, so the model is left unchanged and the window stays open.
          /// </summary>
          private void OnSaveEntryPoint()
          {
               if (MapLayers[0] is TileAsyncLayer)
               {
                    SimulateMapLoading();
                    //ugh .. workaround for different kind of known issues with connection to map provider fetching specific number of new tiles of map material
                    //https://stackoverflow.com/questions/22425189/fetch-complete-can-allow-progressivedownloadtimeout-to-expire-and-still-work#_=_
                    SimulateMapLoading();
               }

               var screenshotMessage = new TakeScreenshotMessage(Model.ImagePath);

               try
               {
                    Messenger.Default.Send(screenshotMessage);

               }
               catch (Exception e)
               {
                    Console.WriteLine(e);
                    throw;
               }


               // The provider, scale, viewport in the provider's CRS and rotation are stored
               // together so LoadLayers can restore the same view later.
               Model.InitialMapProvider = _tileMapProvider.Type;

               Model.InitScale = CalcScaleForMap();
               Model.InitMapEnvelope = CurrentViewPort;
               Model.InitRotationAngle = RotationAngle;

               new StatisticsTracker().TrackView(@"\ProgramDialog\MapProvider\" + _tileMapProvider.Type.ToString());

               // Publishes the updated model before the window closes.
               base.MessengerInstance.Send(new ModelMessage<PVSolMapModel>(Model));

               Model.AdaptModelValues = true;
               Window.Close();
          }

          /// <summary>
          /// Zoomen auf den Ausschnitt in der Vorschau
          /// </summary>
          private void OnZoomToBox()
          {
               ZoomToEnvelope = _tileMapProvider.BoundingBox != null
                    ? new Envelope(_tileMapProvider.BoundingBox)
                    : new Envelope(_tileMapProvider.Layers[0].Envelope);

               ZoomLevel = BruTileUtils.GetNearestLevel(_tileMapProvider.TileSource.Schema.Resolutions, PixelSize);
          }

          /// <summary>
          /// Metres per pixel: MapWidth divided by the pixel width, e.g. 600 m over 800 px gives
          /// 0.75; with a main-window scaling factor of 1.25 the result is 0.6. A pixel width of 0
          /// gives infinity (or NaN when MapWidth is 0 too).
          /// </summary>
          private double CalcScaleForMap()
          {
               var scale = MapWidth / MapSize.Width;

                    if (Model.ScalingFactorFormMain > 1f)
                    {
                         IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<PVSolMapModel>();

                         Logger.Error(@$"Das Main verwendet einen Skalierungsfaktor von {Model.ScalingFactorFormMain}
                                              vom WindowsBetriebssystem wird für das aktuell ausgewählte Szenario jedoch ein ImageScalingFactor von {Visu3DIniAdjuster.HighDpiAwareSetting()} verwendet. 
                                              In dieser 1. Außbaustufe ignorieren wir alle weitereb externen Displays ({System.Windows.Forms.Screen.AllScreens.Length}) 
                                              wenn weder primäres noch sekundäres Display genutzt werden");

                         // Only factors above 1 are applied; smaller factors leave the scale
                         // unchanged apart from the logging.
                         scale = scale / Model.ScalingFactorFormMain;
                    }

               return scale;
          }

          #endregion

          #region Zoomen

          /// <summary>
          /// Zoomen aufs Bild
          /// </summary>
          private void OnZoomIn()
          {
               // Zoom shrinks by 1/1.2, so zooming in and then out returns to the start, e.g. 1000
               // → 833.33 → 1000.
               var viewPort = Zoom;

               if (viewPort == null)
               {
                    Zoom = 32060013;
                    return;
               }

               var newzoom = viewPort.Value * 0.8333333333333333333;

               var maxZoom = MapProviderTypeHelper.MinProviderZoom(_tileMapProvider.Type);

               // The provider's MinProviderZoom is the lower limit; a step that would go below it
               // is dropped, not clamped.
               if (newzoom < maxZoom)
               {
                    return;
               }

               Zoom = newzoom;
          }

          private void OnZoomOut()
          {
               var viewPort = Zoom;

               if (viewPort == null)
               {
                    Zoom = 32060013;
                    return;
               }

               // Grows by 1.2; a step above the provider's MaxProviderZoom is dropped, not
               // clamped.
               var newzoom = viewPort.Value * 1.2;

               var minZoom = MapProviderTypeHelper.MaxProviderZoom(_tileMapProvider.Type);

               if (newzoom > minZoom)
               {
                    return;
               }

               Zoom = newzoom;
          }

          /// <summary>
          /// Resets both matrices to identity and the angle to 0, then clears NonRotatedViewport so
          /// the next rotation records the viewport shown at that time. The viewport itself is not
          /// changed.
          /// </summary>
          private void OnCenterMap()
          {
               MapTransform = new Matrix();
               _tempMapTransform = new Matrix();
               RotationAngle = 0;

               LoadWindowElementsFromModel();
               Model.NonRotatedViewport = null;
          }

          /// <summary>
          /// Keeps the angle in 1° steps within -359..359: 359 + 1 reaches 360 and becomes 0, and
          /// -359 - 1 becomes 0 as well.
          /// </summary>
          private void Rotate(int by)
          {
               RotationAngle += by;

               if (Math.Abs(RotationAngle) == 360)
               {
                    RotationAngle = 0;
               }
          }

          private void OnRotateMapRight()
          {
               // Only the first rotation stores the unrotated viewport; LoadLayers restores it
               // when reopening with a saved angle.
               if (Model.NonRotatedViewport == null)
               {
                    Model.NonRotatedViewport = CurrentViewPort;
               }

               // The matrix is rotated before the angle changes; the sizes are recomputed
               // afterwards so they use the new angle.
               RotateMap(1);
               Rotate(1);
               LoadWindowElementsFromModel();
          }

          private void OnRotateMapLeft()
          {
               if (Model.NonRotatedViewport == null)
               {
                    Model.NonRotatedViewport = CurrentViewPort;
               }

               RotateMap(-1);
               Rotate(-1);
               LoadWindowElementsFromModel();
          }

          /// <summary>
          /// Rotates the accumulated matrix by the given degrees around the map's pixel centre,
          /// truncated to whole pixels, e.g. 801×600 px turns around (400, 300).
          /// </summary>
          private void RotateMap(int by)
          {
               // If the temporary matrix is null it becomes the current MapTransform instance
               // itself.
               if (Equals(_tempMapTransform, null))
               {
                    _tempMapTransform = MapTransform;
               }

               _tempMapTransform.RotateAt(by, new System.Drawing.PointF((int)(MapSize.Width / 2), (int)(MapSize.Height / 2)));

               MapTransform = new Matrix(
                    _tempMapTransform.Elements[0],
                    _tempMapTransform.Elements[1],
                    _tempMapTransform.Elements[2],
                    _tempMapTransform.Elements[3],
                    _tempMapTransform.Elements[4],
                    _tempMapTransform.Elements[5]);
          }

          #endregion

          #region Nominatim

          private void OnLookUpAddressToLocation()
          {
               // Check and set happen under one lock so two quick clicks cannot both start a
               // lookup.
               lock (_isGetAddressBusyLockObject)
               {
                    if (_isGetAddressBusy)
                    {
                         return;
                    }

                    _isGetAddressBusy = true;
               }

               // The lookup runs on a thread-pool thread, so CurrentMapCenterAddress is set from
               // there.
               Task.Run(NominatimSearch);
          }

          /// <summary>
          /// Converts the map centre from the provider's CRS to WGS84 and asks the geocoder for an
          /// address at the current zoom level. The not-found text is shown first and is replaced
          /// if the lookup returns; any exception restores it. The busy flag is cleared in every
          /// case.
          /// </summary>
          private void NominatimSearch()
          {
               try
               {
                    var coordinate = _transformation.SpecificCrsToEpsg4326(MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type));

                    var mapCenterWgs84 = coordinate.Transform(MapCenter);

                    CurrentMapCenterAddress = Resources.RS_EsWurdeKeineAdresseZumKartenmittelPunktGefunden;
                    CurrentMapCenterAddress = _geoLocator.LookUpLocationToCoordinates(mapCenterWgs84, ZoomLevel);
               }
               catch (Exception ex)
               {
                    CurrentMapCenterAddress = Infrastructure.Resources.Properties.Resources.RS_EsWurdeKeineAdresseZumKartenmittelPunktGefunden;
               }
               finally
               {
                    _isGetAddressBusy = false;
               }
          }

          /// <summary>
          /// Geocodes the search text, converts the box into the provider's CRS and zooms to it
          /// only if it overlaps the area the provider covers. Unreachable geocoding
          /// (ApplicationException) and every other exception each produce their own message box.
          /// </summary>
          private void OnLookupGeoLocationSimple()
          {
               try
               {
                    var envelope = _geoLocator.LookUpBoundingBoxToLocation(GeoLocation);

                    if (envelope == null)
                    {
                         MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_RequestedPlaceNotFound,
                              GeoLocation));
                         return;
                    }

                    var bottomLeft = _transformation.ConvertCoordinate(EpsgCode.EPSG_4326,
                        MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type), envelope.BottomLeft());
                    var topRight = _transformation.ConvertCoordinate(EpsgCode.EPSG_4326,
                         MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type), envelope.TopRight());

                    var zoomEnvelope = new Envelope(bottomLeft.X, topRight.X, bottomLeft.Y, topRight.Y);

                    // Tile providers are checked against their configured bounding box; a null box
                    // makes the call throw and ends in the generic not-found message. The other
                    // group is checked against the first map layer's envelope. Any other type
                    // throws and is reported the same way.
                    switch (_tileMapProvider.Type)
                    {
                         //Bounding-Box-Bereich, gilt auch für CustomXYZ-Provider (vorausgesetzt BoundingBox ist gesetzt 
                         case MapProviderType.WebMercator:
                         case MapProviderType.GoogleMaps:
                         case MapProviderType.CustomXyz:
                         case MapProviderType.Cart:
                         case MapProviderType.Fbx:
                         case MapProviderType.Mapnik:
                         case MapProviderType.OsmPublicTransport:
                         case MapProviderType.Osmarender:
                              if (!_tileMapProvider.BoundingBox.Intersects(zoomEnvelope))
                              {
                                   string s = string.Format(Infrastructure.Resources.Properties.Resources.RS_DasSuchergebnisLiegtAusserhalbDesSichtbarenBereichs, GeoLocation);
                                   MessageBox.Show(s);
                                   return;
                              }

                              break;

                         //SharpMap-Layers-Intersect-Gebiet  
                         case MapProviderType.BingMapsAerial:
                         case MapProviderType.BingMapsAerialWithLabels:
                         case MapProviderType.BingMapsRoad:
                         case MapProviderType.BingMapsAerial2D:
                         case MapProviderType.BingMapsAerialWithLabels2D:
                         case MapProviderType.BingMapsRoad2D:
                         case MapProviderType.BingMapsHybrid:
                              if (!(MapLayers[0].Envelope.Intersects(zoomEnvelope)))
                              {
                                   string s = string.Format(Infrastructure.Resources.Properties.Resources.RS_DasSuchergebnisLiegtAusserhalbDesSichtbarenBereichs, GeoLocation);
                                   MessageBox.Show(s);
                                   return;
                              }

                              break;
                         default:
                              throw new Exception("");



                    }

                    ZoomToEnvelope = zoomEnvelope;

                    // This provider's zoom is raised to its minimum after the jump; the Zoom
                    // setter also recomputes ZoomLevel.
                    if (_tileMapProvider.Type == MapProviderType.OsmPublicTransport)
                    {
                         Zoom = MapProviderTypeHelper.MinProviderZoom(_tileMapProvider.Type);
                    }

                    ZoomLevel = BruTileUtils.GetNearestLevel(_tileMapProvider.TileSource.Schema.Resolutions, PixelSize);
               }
               catch (System.ApplicationException)
               {
                    MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_DerSuchmaschienenAnbieterIstNichtErreichbar));
               }
               catch (Exception)
               {
                    string s = string.Format(Infrastructure.Resources.Properties.Resources.RS_RequestedPlaceNotFound, GeoLocation);
                    MessageBox.Show(s);
               }
          }

          #endregion

          #region Eigenschaften für die ControlElemente

          public string GeoLocation
          {
               get => _geoLocation;
               // Search text, also filled by LoadLayers with the description used for the initial
               // viewport.
               set => Set(ref _geoLocation, value, false, this.GetPropertyName());
          }

          public string WindowTitle
          {
               get => _windowTitle;
               set => Set(ref _windowTitle, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// Fixed window size in pixels.
          /// </summary>
          public int WindowHeight => 700;
          public int WindowWidth => 1024;

          public string LadeText
          {
               get => _ladeText;
               set => Set(ref _ladeText, value, false, this.GetPropertyName());
          }

          public string ScalingChangedText
          {
               get => _scalingChangedText;
               set => Set(ref _scalingChangedText, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// The getter reads the provider's Type, not the backing field; the field is written only
          /// when building the requested provider fails.
          /// </summary>
          public MapProviderType SelectedMapProviderType
          {
               get
               {
                    return _tileMapProvider.Type;
               }
               set
               {
                    // The old type is needed both to rebuild after a failure and to convert the
                    // viewport out of the old CRS.
                    var oldType = _tileMapProvider.Type;

                    // Handlers are detached and the layers removed before the old provider is
                    // disposed.
                    RemoveAllDownloadProgressChangedEvents();

                    MapLayers.Clear();

                    _tileMapProvider.Dispose();

                    try
                    {
                         // On failure the old type is rebuilt and the user is informed; if that
                         // rebuild also throws, the exception leaves the setter.
                         _tileMapProvider = new ProviderFactory().Build(value);
                    }
                    catch (Exception e)
                    {
                         MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_DerKartenanbieter0IstZurZeitNicht, MapProviderTypeHelper.ResourceStringRepresenter(value)));

                         _tileMapProvider = new ProviderFactory().Build(oldType);

                         Set(ref _selectedMapProviderType, oldType, false, this.GetPropertyName());
                    }

                    // The SRID is the EPSG code of the provider actually in use, which after a
                    // failure is the old one.
                    MapSrid = (int)MapProviderTypeHelper.EpsgCodeType(SelectedMapProviderType);

                    // Zoom is clamped for the new provider, then the viewport is converted from
                    // the old CRS to Web Mercator, readjusted for the new provider and given the
                    // new zoom limits.
                    AdjustZoomOnProviderChange();
                    ConvertToWebMercator(oldType);

                    var viewPort = ViewportHelper.ReadjustViewportOnProviderChange(_tileMapProvider, CurrentViewPort);

                    SetMapProviderTileBoundaries();

                    // ZoomToEnvelope is only replaced, as a fresh copy, when the readjusted
                    // viewport differs from it.
                    if (Equals(viewPort, ZoomToEnvelope) == false)
                    {
                         ZoomToEnvelope = new Envelope(viewPort.MinX, viewPort.MaxX,
                             viewPort.MinY, viewPort.MaxY);
                    }

                    foreach (var providerLayer in _tileMapProvider.Layers)
                    {
                         MapLayers.Add(providerLayer);
                    }

                    // Layers are added first, so MapLayers[0] exists when the progress handler is
                    // attached.
                    CactchAndSetDownloadProgressChangedEvents();

                    if (_tileMapProvider.Type == MapProviderType.OsmPublicTransport)
                    {
                         // A null Zoom compares as false and is left null.
                         if (Zoom < MapProviderTypeHelper.MinProviderZoom(_tileMapProvider.Type))
                         {
                              Zoom = MapProviderTypeHelper.MinProviderZoom(_tileMapProvider.Type);
                         }
                    }

                    ZoomLevel = BruTileUtils.GetNearestLevel(_tileMapProvider.TileSource.Schema.Resolutions, PixelSize);

                    RefreshTextOnProviderChange();

                    // Tells the view to redraw with the new layers.
                    var mapNeedsRedrawMessage = new RefreshNeededMessage();

                    Messenger.Default.Send(mapNeedsRedrawMessage);
               }
          }

          public List<MapProviderListView> MapProviders
          {
               get => _mapProviders;
               // Provider list taken from the model in the constructor.
               private set => _mapProviders = value;
          }

          public int TilesRemaining
          {
               get => _tilesRemaining;
               set => Set(ref _tilesRemaining, value, false, this.GetPropertyName());
          }

          public bool CanSaveScreenshot
          {
               get => _canSaveScreenshot;
               private set => Set(ref _canSaveScreenshot, value, false, this.GetPropertyName());
          }

          public Matrix MapTransform
          {
               get => _mapTransform;
               set => Set(ref _mapTransform, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// Read by every ZoomLevel computation in this class.
          /// </summary>
          public double PixelSize { get => _pixelSize; set => Set(ref _pixelSize, value, false, this.GetPropertyName()); }

          /// <summary>
          /// Brauchen wir um die Mapheight richtig zu setzen
          /// </summary>
          public double MapBoxMapHeight
          {
               get => _mapBoxMapHeight;
               set => _mapBoxMapHeight = value;
          }

          public int MapSrid
          {
               get => _mapSrid;
               set => Set(ref _mapSrid, value, false, this.GetPropertyName());
          }

          public string LatLng { get => _latLng; }

          /// <summary>
          /// Pixel size of the map control; used as the rotation pivot and as the divisor in
          /// CalcScaleForMap.
          /// </summary>
          public Size MapSize
          {
               get => _mapSize;
               set => Set(ref _mapSize, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// Centre in the provider's CRS; pivot for RotateAround and input for the reverse address
          /// lookup.
          /// </summary>
          public Coordinate MapCenter
          {
               get => _mapCenter;
               set => Set(ref _mapCenter, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// Requested extent in the provider's CRS.
          /// </summary>
          public Envelope ZoomToEnvelope
          {
               get => _zoomToEnvelope;
               set => Set(ref _zoomToEnvelope, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// Writing the ZoomToEnvelope backing field directly keeps the requested extent equal to
          /// the shown one without a change notification for ZoomToEnvelope; sizes and screenshot
          /// eligibility are then recomputed.
          /// </summary>
          public Envelope CurrentViewPort
          {
               get => _currentViewport;
               set
               {
                    Set(ref _currentViewport, value);
                    _zoomToEnvelope = _currentViewport;

                    LoadWindowElementsFromModel();
               }
          }

          public Disclaimer UpdateDisclaimerDeco
          {
               get => _updateDisclaimerDeco;
               set => Set(ref _updateDisclaimerDeco, value, false, this.GetPropertyName());
          }

          /// <summary>
          /// Write-only; ignored until the map is ready.
          /// </summary>
          public Coordinate CurrentMousePosition
          {
               set
               {
                    if (!_isMapReady)
                    {
                         return;
                    }

                    // Converts to WGS84 and swaps the axes so the text reads latitude first, e.g.
                    // lon 11.57549, lat 48.13743 gives "48.1374, 11.5755"; string.Format uses the
                    // current culture, so the decimal separator can be a comma.
                    var coordinate = _transformation.SpecificCrsToEpsg4326(MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type));
                    var pos = new Point(
                         Math.Round(coordinate.Transform(value).Y, 4),
                         Math.Round(coordinate.Transform(value).X, 4));

                    CurrentLatLonWithUnit = string.Format("{0:0.0000}, {1:0.0000}", pos.X, pos.Y);
               }
          }

          public string CurrentLatLonWithUnit
          {
               get => _currentLatLonWithUnit;
               private set => Set(ref _currentLatLonWithUnit, value, false, this.GetPropertyName());
          }

          public int ZoomLevel
          {
               get => _zoomLevel;

               set
               {
                    // Size fields are visible from level 4 upwards: level 3 hides them, level 4
                    // shows them.
                    CanViewMapSizeFields = value >= 4;

                    Set(ref _zoomLevel, value, false, this.GetPropertyName());
               }
          }

          public double? Zoom
          {
               get => _zoom;
               set
               {
                    Set(ref _zoom, value, false, this.GetPropertyName());
                    // The level is derived from PixelSize, not from the zoom value just stored.
                    ZoomLevel = BruTileUtils.GetNearestLevel(_tileMapProvider.TileSource.Schema.Resolutions, PixelSize);
               }
          }

          public int MinWidthOfWrapPanelButtons
          {
               get => _minWidthOfWrapPanelButtons;
               set => Set(ref _minWidthOfWrapPanelButtons, value, false, this.GetPropertyName());
          }

          public bool CanViewMapSizeFields
          {
               get => _canViewMapSizeFields;
               set => Set(ref _canViewMapSizeFields, value, false, this.GetPropertyName());
          }

          public IEnumerable<Inline> LicenceText
          {
               get => _licenceText;
               set => Set(ref _licenceText, value, false, this.GetPropertyName());
          }

          public int MapWidth
          {

               get => _mapWidth;
               // Formats the text and picks the colour before storing: 800 stays green, 801 turns
               // red.
               private set
               {
                    MapWidthWithUnit = FormatDistanceText(value);
                    WidthTextColor = value <= 800 ? _greenColor : _redColor;

                    Set(ref _mapWidth, value, false, this.GetPropertyName());
               }
          }


          /// <summary>
          /// Breite der Gesamtkarte
          /// </summary>
          public string MapWidthWithUnit
          {
               get => _mapWidthWithUnit;
               private set => Set(ref _mapWidthWithUnit, value, false, this.GetPropertyName());
          }

          public SolidColorBrush WidthTextColor
          {
               get => _widthTextColor;
               private set => Set(ref _widthTextColor, value, false, this.GetPropertyName());
          }

          public int MapHeight
          {
               get => _mapHeight;
               // Same rule as MapWidth: up to 800 is green, above is red.
               private set
               {
                    MapHeightWithUnit = FormatDistanceText(value);
                    HeightTextColor = value <= 800 ? _greenColor : _redColor;

                    Set(ref _mapHeight, value, false, this.GetPropertyName());
               }
          }

          /// <summary>
          /// Höhe der Gesamtkarte
          /// </summary>
          public string MapHeightWithUnit
          {
               get => _mapHeightWithUnit;
               private set => Set(ref _mapHeightWithUnit, value, false, this.GetPropertyName());
          }

          public SolidColorBrush HeightTextColor
          {
               get => _heightTextColor;
               private set => Set(ref _heightTextColor, value, false, this.GetPropertyName());
          }

          public double MaximumZoom
          {
               get => _maximumZoom;
               set => Set(ref _maximumZoom, value, false, this.GetPropertyName());
          }

          public int RotationAngle
          {
               get => _rotationAngle;
               set
               {
                    // Text is the signed angle, e.g. -15°.
                    RotationAngleWithUnit = $"{value}°";

                    Set(ref _rotationAngle, value, false, this.GetPropertyName());
               }
          }

          public string RotationAngleWithUnit
          {
               get => _rotationAngleWithUnit;
               set => Set(ref _rotationAngleWithUnit, value, false, this.GetPropertyName());
          }

          public double MinimumZoom
          {
               get => _minimumZoom;
               set => Set(ref _minimumZoom, value, false, this.GetPropertyName());
          }

          public ObservableCollection<ILayer> MapLayers
          {
               // The poller also locks on this collection instance while it inspects the first
               // layer.
               get => _mapLayers;
               set => Set(ref _mapLayers, value, false, this.GetPropertyName());
          }

          public string CurrentMapCenterAddress
          {
               get => _currentMapCenterAddress;
               set => Set(ref _currentMapCenterAddress, value, false, this.GetPropertyName());
          }

          #endregion

          #region Hilfsmethoden

          /// <summary>
          /// Standard 2D rotation by RotationAngle degrees (0.0174532… is π/180) around MapCenter;
          /// at 90° with centre (0,0) the point (1,0) maps to about (0,1).
          /// </summary>
          private Coordinate RotateAround(Coordinate point)
          {
               double angleInRadian = 0.017453292519943295 * RotationAngle;
               double cosTheta = Math.Cos(angleInRadian);
               double sinTheta = Math.Sin(angleInRadian);
               double x = (cosTheta * (point.X - MapCenter.X) - sinTheta * (point.Y - MapCenter.Y) + MapCenter.X);
               double y = (sinTheta * (point.X - MapCenter.X) + cosTheta * (point.Y - MapCenter.Y) + MapCenter.Y);

               return new Coordinate(x, y);
          }

          /// <summary>
          /// Above 2000 the value is shown in kilometres, rounded with Math.Round's default
          /// banker's rounding: 2001 gives 2 and 2500 also gives 2, while 2000 stays "2000 m".
          /// </summary>
          private string FormatDistanceText(double realDistance)
          {
               if (realDistance > 2000)
               {
                    return $"{Math.Round(realDistance / 1000)} " + Infrastructure.Resources.Properties.Resources.RS_Km;
               }

               return $"{realDistance} m";
          }

          /// <summary>
          /// Höhe der aktuellen MapBox(Fenster) sowie der Gesamtkarte
          /// wird berechnet
          /// </summary>
          private double GetMapHeight()
          {
               if (!_isMapReady)
                    return 0;

               var coordinate =
                         _transformation.SpecificCrsToEpsg4326(MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type));

               var bottomLeftTransformed = CurrentViewPort.BottomLeft();
               var topLeftTransformed = CurrentViewPort.TopLeft();

               switch (Math.Abs(RotationAngle))
               {
                    case 0:
                    case 180:
                    case 360:

                         var bottomLeftCoordinate = coordinate.Transform(bottomLeftTransformed);
                         var secondCoordinate = coordinate.Transform(topLeftTransformed);

                         // Example: 0.002° of latitude gives 222; Convert.ToInt32 rounds to the
                         // nearest integer.
                         return Convert.ToInt32((secondCoordinate.Y - bottomLeftCoordinate.Y) * 111000);
               }


               //Besonderer Hinweis: Weil es hier durch jedes Zoomen zu Rundungsungenauigkeiten kommt,
               //setzen wir das Bild im Normalfall in der Mitte. Heißt ohne Verschiebung
               var widthDifference =
                         (CurrentViewPort.Width - (double)Zoom.Value) / 2;
               // Half the gap between viewport and map box on each side; in the rotated case Zoom
               // must have a value, or Zoom.Value throws InvalidOperationException.
               var heightDifference =
                         (CurrentViewPort.Height - MapBoxMapHeight) / 2;

               //Ausschnitt der MapBox muss durch die Rotation berücksichtigt werden

               var bottomLeftXRel = bottomLeftTransformed.X + widthDifference;
               var bottomLeftYRel = bottomLeftTransformed.Y + heightDifference;

               var topLeftXRel = topLeftTransformed.X + widthDifference;
               var topLeftYDecrease = topLeftTransformed.Y - heightDifference;

               // Both left-edge corners are rotated with the current angle before conversion, so
               // the measured edge follows the rotated box.
               var firstRotated = RotateAround(new Coordinate(bottomLeftXRel, bottomLeftYRel));
               var decoRotated = RotateAround(new Coordinate(topLeftXRel, topLeftYDecrease));

               var bottomLeft = coordinate.Transform(firstRotated);
               var topLeft = coordinate.Transform(decoRotated);

               var distance =
                    GeoSpatialMath.GreatCircleDistance(bottomLeft.X, bottomLeft.Y, topLeft.X, topLeft.Y);

               return distance;
          }

          /// <summary>
          /// Breite der aktuellen MapBox(Fenster) sowie der Gesamtkarte
          /// wird berechnet
          /// </summary>
          private double GetMapWidth()
          {
               if (!_isMapReady)
                    return 0;

               var coordinate = _transformation.SpecificCrsToEpsg4326(MapProviderTypeHelper.EpsgCodeType(_tileMapProvider.Type));

               switch (Math.Abs(RotationAngle))
               {
                    case 0:
                    case 180:
                    case 360:
                         var bottomLeftC = coordinate.Transform(CurrentViewPort.BottomLeft());
                         var bottomRightC = coordinate.Transform(CurrentViewPort.BottomRight());

                         var bottomDistance = Convert.ToInt32(GeoSpatialMath
                              .GreatCircleDistance(bottomLeftC.X, bottomRightC.X, bottomLeftC.Y));

                         return bottomDistance;
               }


               //Besonderer Hinweis: Weil es hier durch jedes Zoomen zu Rundungsungenauigkeiten kommt,
               //setzen wir das Bild im Normalfall in der Mitte. Heißt ohne Verschiebung
               var widthDifference =
                         (CurrentViewPort.Width - (double)Zoom.Value) / 2;
               var heightDifference =
                         (CurrentViewPort.Height - MapBoxMapHeight) / 2;

               //Ausschnitt der MapBox muss durch die Rotation berücksichtigt werden

               var bottomLeftCurrentViewport = CurrentViewPort.BottomLeft();
               var bottomRightCurrentViewport = CurrentViewPort.BottomRight();

               var bottomLeftXRel = bottomLeftCurrentViewport.X + widthDifference;
               var bottomLeftYRel = bottomLeftCurrentViewport.Y + heightDifference;

               // The right corner is moved inwards by the width offset and up by the height
               // offset, mirroring the left corner.
               var topRightXDecrease = bottomRightCurrentViewport.X - widthDifference;
               var topRightYDecrease = bottomRightCurrentViewport.Y + heightDifference;

               var firstRotated = RotateAround(new Coordinate(bottomLeftXRel, bottomLeftYRel));
               var decoRotated = RotateAround(new Coordinate(topRightXDecrease, topRightYDecrease));

               var decoRotatedTransformed = coordinate.Transform(decoRotated);
               var firstRotatedTransformed = coordinate.Transform(firstRotated);

               var distance =
                    GeoSpatialMath.GreatCircleDistance(
                         decoRotatedTransformed.X, decoRotatedTransformed.Y,
                         firstRotatedTransformed.X,
                         firstRotatedTransformed.Y);

               return distance;
          }

          /// <summary>
          /// Casting truncates the distances, e.g. 800.9 becomes 800 and still counts as within the
          /// limit; a screenshot needs no scaling change, both sizes at most 800 and all tiles
          /// loaded.
          /// </summary>
          private void LoadWindowElementsFromModel()
          {
               MapWidth = (int)GetMapWidth();
               MapHeight = (int)GetMapHeight();

               CanSaveScreenshot = !_isScalingChanged && MapWidth <= 800 && MapHeight <= 800 && _isMapInitialized;
          }

          /// <summary>
          /// Disclaimer Deco und LicenceText
          /// werden gesetzt
          /// </summary>
          private void RefreshTextOnProviderChange()
          {
               UpdateDisclaimerDeco = new Disclaimer { Text = MapProviderTypeHelper.CopyRightString(SelectedMapProviderType) };
               LicenceText = MapProviderTypeHelper.LicenceText(SelectedMapProviderType);
          }

          /// <summary>
          /// MaximumZoom und MinimumZoom werden gesetzt
          /// </summary>
          private void SetMapProviderTileBoundaries()
          {
               // Limits used by the view; OnZoomIn and OnZoomOut read the same helper values
               // directly.
               MaximumZoom = MapProviderTypeHelper.MaxProviderZoom(_tileMapProvider.Type);
               MinimumZoom = MapProviderTypeHelper.MinProviderZoom(_tileMapProvider.Type);
          }

          /// <summary>
          /// For the listed tile providers only, a Zoom above the provider's maximum is clamped
          /// down; a null Zoom and other provider types are left as they are.
          /// </summary>
          private void AdjustZoomOnProviderChange()
          {
               switch (_tileMapProvider.Type)
               {
                    case MapProviderType.WebMercator:
                    case MapProviderType.Cart:
                    case MapProviderType.Fbx:
                    case MapProviderType.Mapnik:
                    case MapProviderType.Osmarender:
                    case MapProviderType.OsmPublicTransport:
                         if (Zoom > MapProviderTypeHelper.MaxProviderZoom(_tileMapProvider.Type))
                         {
                              Zoom = MapProviderTypeHelper.MaxProviderZoom(_tileMapProvider.Type);
                         }

                         break;
               }
          }

          /// <summary>
          /// Für die MapBox wird die Bounding Box der Map verwendet, ergo die sichtbaren Ausschnitt 
          /// </summary>
          private void ConvertToWebMercator(MapProviderType type)
          {
               if (MapProviderTypeHelper.IsMapProviderCrsWebMercator(type))
               {
                    return;
               }

               var lowerleft = _transformation.ConvertCoordinate(
                    MapProviderTypeHelper.EpsgCodeType(type),
                    EpsgCode.EPSG_3857,
                    CurrentViewPort.BottomLeft());

               var upperright = _transformation.ConvertCoordinate(
                    MapProviderTypeHelper.EpsgCodeType(type),
                    EpsgCode.EPSG_3857,
                    CurrentViewPort.TopRight());

               ZoomToEnvelope = new Envelope(lowerleft.X, upperright.X, lowerleft.Y, upperright.Y);
          }

          #endregion

          #region BusyProgress

          /// <summary>
          /// Every second until _cts is set, it reports completion whenever the first layer loads
          /// asynchronously and has no pending downloads, independently of the layer's progress
          /// event; it then signals _waitHandle.
          /// </summary>
          private void ProofImageProcessingHilfe()
          {
               while (!_cts.Wait(1000))
               {
                    // An empty list is skipped, so the poller does not touch MapLayers[0] while
                    // the provider setter has cleared it.
                    lock (MapLayers)
                    {
                         if (MapLayers.Count > 0)
                         {
                              if (MapLayers[0] is TileAsyncLayer layer)
                              {
                                   if (layer.NumPendingDownloads <= 0)
                                   {
                                        Layer_DownloadProgressChanged(0);
                                   }
                              }
                         }
                    }
               }

               // Releases the up to 500 ms wait in Window_OnClosed.
               _waitHandle.Set();
          }
          #endregion

          #region Eigene Encapsulations

          /// <summary>
          /// Enables the centre command only while the map is rotated.
          /// </summary>
          private bool CanReset()
          {
               return RotationAngle != 0;
          }

          #endregion

     }
}
