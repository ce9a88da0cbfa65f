/*
 * Lets the user pick a site on a tile map, turn and zoom it, and save the view as a PNG image in a
 * dialog. The constructor builds the controls and sets up the map: proxy, server-only tile access
 * and zoom range. It then fills the six-entry provider list whose index drives SetSelectedMap,
 * centres the map from coordinates or an address, and only after that hooks the map events. Zoom,
 * position and form-size changes all lead to UpdateMapInfo, which measures the visible area in
 * metres and turns OK on or off. OK calls Save, which fills Rotation, MeterPerPixel and
 * Coordinates, so callers should read them after an OK result.
 */
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.MeteoSyn.Api;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Microsoft.MapPoint;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Net;
using System.Windows.Forms;

namespace BravoMex.PV.GUI.Forms
{
    /// <summary>
    /// Exposes the form to COM, so its public members (Save, Saved and the read-only properties)
    /// are reachable from COM clients as well as from .NET code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class FormMap : Form
    {
        /// <summary>
        /// Lets SetLoadingLabelVisible post itself back to the thread that owns the label through
        /// BeginInvoke.
        /// </summary>
        private delegate void SetVisibleCallback(bool visible);
        /// <summary>
        /// Set once in the constructor and handed to the Bing satellite provider in ConfigureMap,
        /// before that provider is first assigned to the map.
        /// </summary>
        private readonly string bingMapsKey;
        /// <summary>
        /// Target file for Save; an existing file at this path is overwritten with the PNG of the
        /// current map view.
        /// </summary>
        private readonly string imagePath;
        private IAlsavexLogger logger;
        /// <summary>
        /// Backing fields for the public result properties. The rotation, metre-per-pixel and
        /// coordinate fields are written only by Save, and mapProvider only by SetSelectedMap.
        /// </summary>
        private double rotation;
        private int mapProvider;
        private double meterPerPixel;
        private PointLatLng coordinates;
        /// <summary>
        /// Position snapshot, formatted by GetPositionText, that SearchAddress takes before
        /// geocoding so it can tell whether the map actually moved.
        /// </summary>
        private string lastPosition;
        /// <summary>
        /// Two 50 ms timers that keep turning the map by one degree per tick while a rotate button
        /// is held, about 20 degrees per second.
        /// </summary>
        private Timer rotateLeftTimer;
        private Timer rotateRightTimer;
        private System.ComponentModel.IContainer components;
        private Button buttonOk;
        private Button buttonCancel;
        private Panel panelBottom;
        private GMapControl gMapControl;
        private ToolStrip toolStrip;
        private ToolStripLabel labelAddress;
        private ToolStripTextBox textBoxAddress;
        private ToolStripButton buttonSearch;
        private ToolStripSeparator separator;
        private ToolStripButton buttonRotateRight;
        private ToolStripButton buttonRotateLeft;
        private ToolStripButton buttonZoomIn;
        private ToolStripButton buttonZoomOut;
        private Panel panelMap;
        private ToolStripLabel labelSpacer1;
        private ToolStripLabel labelSpacer2;
        private ToolStripButton buttonNorth;
        private Label labelHeight;
        private Label labelWidth;
        private Label labelCoordinates;
        private ComboBox comboBoxMapProvider;
        private Label labelZoom;
        private Label labelLoading;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FormMap(string path, string adresse, Location location, int zoom, int mapProvider)
        {
            RuntimeSupport.StartupHook.Run();
            bingMapsKey = "BING_MAPS_KEY_PLACEHOLDER";
            logger = AlsavexLoggingConfiguration.GetLogger<FormMap>();
            imagePath = path;
            InitializeComponent();
            ApplyTranslations();
            rotateLeftTimer = new Timer { Interval = 50 };
            rotateRightTimer = new Timer { Interval = 50 };
            rotateLeftTimer.Tick += rotateLeftTimer_Tick;
            rotateRightTimer.Tick += rotateRightTimer_Tick;
            // adresse must not be null, because Equals is called on it; an empty string leaves the
            // box blank so the map is centred by the Location instead.
            if (!adresse.Equals(string.Empty))
            {
                textBoxAddress.Text = adresse;
            }

            // Styling is applied inside a catch-all, so any failure in the shared GUI
            // configuration is ignored and the dialog still opens with default colours.
            try
            {
                MinimizeBox = false;
                GuiConfig.Instance.ConfigureControls(this);
                toolStrip.BackColor = GuiConfig.Instance.ProgrammColors.StripedTableAndBackgroundStatusPanel;
                FormBorderStyle = FormBorderStyle.Sizable;
            }
            catch (Exception)
            {
            }

            labelLoading.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteWarten;
            // ConfigureMap runs after InitializeComponent, so its 0 to 23 zoom range and the
            // requested zoom replace the designer's 2 to 2 range.
            ConfigureMap(zoom);
            // The six entries are added in the order SetSelectedMap expects: index 0 to 5 maps to
            // OpenStreetMap, Bing, Bing satellite, Google, Google satellite and Google hybrid.
            comboBoxMapProvider.Items.Clear();
            comboBoxMapProvider.Items.Add(RuntimeSupport.MainHiddenStrings.Get(134538));
            comboBoxMapProvider.Items.Add(RuntimeSupport.MainHiddenStrings.Get(134548));
            comboBoxMapProvider.Items.Add(RuntimeSupport.MainHiddenStrings.Get(134570));
            comboBoxMapProvider.Items.Add(RuntimeSupport.MainHiddenStrings.Get(134602));
            comboBoxMapProvider.Items.Add(RuntimeSupport.MainHiddenStrings.Get(134628));
            comboBoxMapProvider.Items.Add(RuntimeSupport.MainHiddenStrings.Get(134664));
            // Setting the index raises SelectedIndexChanged, which calls SetSelectedMap and
            // replaces the Bing satellite provider set by ConfigureMap. A value above 5 makes
            // ComboBox throw, and -1 leaves no selection, so neither the provider nor MapProvider
            // changes.
            comboBoxMapProvider.SelectedIndex = mapProvider;
            // An address wins over the passed Location. The geocoder's status is ignored here, and
            // unlike SearchAddress there is no fallback lookup and no catch.
            if (textBoxAddress.Text.Equals(string.Empty))
            {
                gMapControl.Position = new PointLatLng() { Lat = location.Lat, Lng = location.Lon };
            }
            else
            {
                gMapControl.SetPositionByKeywords(textBoxAddress.Text);
            }

            // Handlers are attached only after the initial zoom, provider and position are set, so
            // those steps fire none of them; the explicit UpdateMapInfo call below fills the
            // labels once instead.
            gMapControl.OnMapZoomChanged += gMapControl_OnMapZoomChanged;
            gMapControl.OnPositionChanged += gMapControl_OnPositionChanged;
            gMapControl.OnEmptyTileError += gMapControl_OnEmptyTileError;
            gMapControl.OnTileLoadStart += gMapControl_OnTileLoadStart;
            gMapControl.OnTileLoadComplete += gMapControl_OnTileLoadComplete;
            UpdateMapInfo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HideLoadingLabel()
        {
            SetLoadingLabelVisible(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowLoadingLabel()
        {
            SetLoadingLabelVisible(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetLoadingLabelVisible(bool visible)
        {
            // Tile load events may come from a thread other than the one that created the label.
            // In that case the call is queued on the UI thread with BeginInvoke and returns at
            // once, and the queued call then finds InvokeRequired false and sets Visible.
            if (labelLoading.InvokeRequired)
            {
                SetVisibleCallback callback = SetLoadingLabelVisible;
                BeginInvoke(callback, new object[] { visible });
                return;
            }

            labelLoading.Visible = visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReportEmptyTile()
        {
            // Empty-tile errors only go to the console, not to the logger, and they do not change
            // the map or the dialog state.
            Console.WriteLine(RuntimeSupport.MainHiddenStrings.Get(134694));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyTranslations()
        {
            buttonCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
            buttonOk.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            buttonSearch.ToolTipText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Suchen;
            labelAddress.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Adresse;
            buttonRotateLeft.ToolTipText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_LinksDrehen;
            buttonRotateRight.ToolTipText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_RechtsDrehen;
            buttonNorth.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Nord;
            buttonZoomIn.ToolTipText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Vergroeßern;
            buttonZoomOut.ToolTipText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verkleinern;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfigureMap(int zoom)
        {
            // The key is set on the shared provider instance, so it also applies when
            // SetSelectedMap later picks Bing satellite again.
            BingSatelliteMapProvider.Instance.ClientKey = bingMapsKey;
            // The system proxy with the current user's default credentials is stored in the static
            // GMapProvider.WebProxy, so it applies to every provider's tile requests, not just
            // this form's.
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultCredentials;
            GMapProvider.WebProxy = proxy;
            // ServerOnly makes the map fetch tiles from the server rather than from a local cache.
            GMaps.Instance.Mode = AccessMode.ServerOnly;
            gMapControl.MapProvider = BingSatelliteMapProvider.Instance;
            gMapControl.MinZoom = 0;
            gMapControl.MaxZoom = 23;
            gMapControl.Zoom = zoom;
            gMapControl.ShowCenter = false;
            gMapControl.DragButton = MouseButtons.Left;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSelectedMap(int provider)
        {
            // Only Bing road and Bing satellite get the extra tile refresh. Any index outside 0 to
            // 5 falls back to Bing satellite, yet that raw index is still stored in MapProvider.
            switch (provider)
            {
                case 0: ApplyMapProvider(OpenStreetMapProvider.Instance); break;
                case 1: ApplyMapProvider(BingMapProvider.Instance); RefreshBingTiles(); break;
                case 2: ApplyMapProvider(BingSatelliteMapProvider.Instance); RefreshBingTiles(); break;
                case 3: ApplyMapProvider(GoogleMapProvider.Instance); break;
                case 4: ApplyMapProvider(GoogleSatelliteMapProvider.Instance); break;
                case 5: ApplyMapProvider(GoogleHybridMapProvider.Instance); break;
                default:
                {
                    ApplyMapProvider(BingSatelliteMapProvider.Instance);
                    break;
                }
            }

            MapProvider = provider;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshBingTiles()
        {
            // Jumps to zoom 17, redraws, then restores the exact previous double zoom. For
            // example, 12.0 goes to 17, is refreshed and returns to 12.0, and each change raises
            // OnMapZoomChanged and UpdateMapInfo.
            double currentZoom = gMapControl.Zoom;
            gMapControl.Zoom = 17;
            gMapControl.Refresh();
            gMapControl.Zoom = currentZoom;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyMapProvider(GMapProvider provider)
        {
            // A null provider is ignored and the map keeps its current provider.
            if (provider != null)
            {
                GMapProvider httpsProvider = UseHttpsReferer(provider);
                gMapControl.MapProvider = httpsProvider;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GMapProvider UseHttpsReferer(GMapProvider provider)
        {
            // No copy is made: the provider object passed in is changed and returned, so the https
            // referer stays on that shared instance for later forms as well.
            GMapProvider result = provider;
            UriBuilder builder = new UriBuilder(result.RefererUrl);
            // Switching the scheme to https and setting Port to -1 drops any explicit port. An
            // http referer that used port 80 becomes https with no port in the URL, so the
            // scheme's default is used.
            builder.Scheme = Uri.UriSchemeHttps;
            builder.Port = -1;
            result.RefererUrl = builder.Uri.ToString();
            return result;
        }

        public double Rotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return rotation; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                rotation = value;
            }
        }

        public int MapProvider
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return mapProvider; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                mapProvider = value;
            }
        }

        public double MeterPerPixel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return meterPerPixel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                meterPerPixel = value;
            }
        }

        public PointLatLng Coordinates
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return coordinates; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
                coordinates = value;
            }
        }

        /// <summary>
        /// Truncates the map's double zoom, so 14.7 is reported as 14.
        /// </summary>
        public int Zoom
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (int)gMapControl.Zoom; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateMapInfo()
        {
            try
            {
                // GroundResolution gives metres per pixel at the centre latitude and the truncated
                // zoom level. At the equator that is about 1.194 m at level 17 and 0.597 m at
                // level 18, and it halves again at 60 degrees latitude.
                double resolution = TileSystem.GroundResolution(gMapControl.Position.Lat, (int)gMapControl.Zoom);
                // Control pixels times metres per pixel give the ground extent shown. At the
                // equator, level 18 and 904 by 624 pixels, that is about 540 by 373 m; at level 17
                // the width reaches about 1080 m.
                double height = Math.Round(gMapControl.Bounds.Height * resolution);
                double width = Math.Round(gMapControl.Bounds.Width * resolution);
                string heightText = string.Format(RuntimeSupport.MainHiddenStrings.Get(134720),
                    BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hoehe, height);
                string widthText = string.Format(RuntimeSupport.MainHiddenStrings.Get(134720),
                    BravoMex.Infrastructure.Resources.Properties.Resources.RS_Breite, width);
                labelHeight.Text = heightText;
                labelWidth.Text = widthText;
                // OK is enabled only while both sides are at most 799 m. The level 17 example
                // above turns the width label red and disables OK, while level 18 keeps OK
                // enabled.
                bool heightTooLarge = height > 799;
                bool widthTooLarge = width > 799;
                labelHeight.ForeColor = heightTooLarge ? BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont : Color.Black;
                labelWidth.ForeColor = widthTooLarge ? BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont : Color.Black;
                buttonOk.Enabled = !(heightTooLarge | widthTooLarge);

                labelCoordinates.Text = string.Format(RuntimeSupport.MainHiddenStrings.Get(134740), Math.Round(gMapControl.Position.Lat, 4), Math.Round(gMapControl.Position.Lng, 4));
                labelZoom.Text = RuntimeSupport.MainHiddenStrings.Get(134780) + gMapControl.Zoom.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                logger.Error(RuntimeSupport.MainHiddenStrings.Get(134794) + MapProvider.ToString() +
                                  RuntimeSupport.MainHiddenStrings.Get(134880) + gMapControl.Zoom.ToString(),
                    ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Save()
        {
            // Each value is read from the live map at the moment of saving. MeterPerPixel uses the
            // same truncated zoom as UpdateMapInfo, so it matches the metres shown in the width
            // and height labels.
            Rotation = gMapControl.Bearing;
            PointLatLng position = gMapControl.Position;
            MeterPerPixel = TileSystem.GroundResolution(position.Lat, (int)gMapControl.Zoom);
            Coordinates = position;
            // ToImage renders the map as currently shown. An exception while rendering or writing
            // the file propagates to the caller; buttonOk_Click turns it into an Abort result.
            Image image = gMapControl.ToImage();
            image.Save(imagePath, ImageFormat.Png);
            image.Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchAddress();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SearchAddress()
        {
            // Text that parses as two numbers is used directly as latitude and longitude, and no
            // geocoding is done.
            if (TryParseCoordinates())
            {
                return;
            }

            // The position text before geocoding is compared afterwards, because a successful
            // status alone does not show the map moved.
            lastPosition = GetPositionText();
            GeoCoderStatusCode status;
            try
            {
                // Any exception from the geocoder is treated like a server error, so the fallback
                // lookup below still runs.
                status = gMapControl.SetPositionByKeywords(textBoxAddress.Text);
            }
            catch
            {
                status = GeoCoderStatusCode.G_GEO_SERVER_ERROR;
            }

            if (status != GeoCoderStatusCode.G_GEO_SUCCESS | lastPosition == GetPositionText()) // If not OK or no change in Cood
            {
                logger.Debug(status.ToString());
                try
                {
                    // Fallback lookup: the escaped address text is appended to a URL taken from
                    // the string table, and the JSON response is read directly as a PointLatLng to
                    // centre the map. Any network or parse failure is logged and the position
                    // stays where it was.
                    WebClient client = new ProxyfiedWebclient();
                    client.Headers.Add(HttpRequestHeader.Cookie, RuntimeSupport.MainHiddenStrings.Get(134900));
                    client.Headers.Add(RuntimeSupport.MainHiddenStrings.Get(134914),
                        RuntimeSupport.MainHiddenStrings.Get(134938));
                    client.Headers.Add(RuntimeSupport.MainHiddenStrings.Get(135082),
                        RuntimeSupport.MainHiddenStrings.Get(135098));

                    string query = Uri.EscapeDataString(textBoxAddress.Text);
                    string url = RuntimeSupport.MainHiddenStrings.Get(135302) + query;
                    PointLatLng position = JsonConvert.DeserializeObject<PointLatLng>(client.DownloadString(url));
                    gMapControl.Position = position;
                }
                catch (Exception ex)
                {
                    logger.Error(RuntimeSupport.MainHiddenStrings.Get(135408), ex);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetPositionText()
        {
            // Both coordinates are formatted with a pattern from the string table; only equality
            // of this text matters to SearchAddress.
            return string.Format(RuntimeSupport.MainHiddenStrings.Get(135420), gMapControl.Position.Lat, gMapControl.Position.Lng);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool TryParseCoordinates()
        {
            // Semicolons and spaces become colons and commas become dots before splitting. "48,137
            // 11,575" becomes "48.137:11.575", which parses to two values. A leading or trailing
            // space also turns into a colon before Trim runs, giving three parts and no match.
            string[] parts = textBoxAddress.Text.Replace(';', ':').Replace(' ', ':').Replace(',', '.').Trim().Split(':');
            if (parts.Length == 2)
            {
                double lat, lng;
                NumberStyles style = NumberStyles.Number;
                // The single & makes both parts parse every time, and both must succeed. The
                // parsed numbers go to the map as they are.
                if (double.TryParse(parts[0], style, CultureInfo.InvariantCulture, out lat) &
                    double.TryParse(parts[1], style, CultureInfo.InvariantCulture, out lng))
                {
                    gMapControl.Position = new PointLatLng(lat, lng);
                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With the dialog shown modally, assigning DialogResult closes it. A failed Save
            // yields Abort, so callers should treat only OK as meaning the image and properties
            // are valid.
            try
            {
                Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// Lets outside code end the dialog with an OK result without calling Save here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Saved()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void textBoxAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as a carriage return in KeyPress, and it starts the same search as the
            // search button.
            if (e.KeyChar.Equals('\r'))
            {
                SearchAddress();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom is truncated first, so 12.6 goes to 13 here and to 11 when zooming out.
            gMapControl.Zoom = (int)gMapControl.Zoom + 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            gMapControl.Zoom = (int)gMapControl.Zoom - 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRotateLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts turning. The timer keeps adding one degree every 50 ms
            // until MouseUp or MouseLeave stops it.
            if (e.Button == MouseButtons.Left)
            {
                rotateLeftTimer.Enabled = true;
                rotateLeftTimer.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rotateLeftTimer_Tick(object sender, EventArgs e)
        {
            // Turning left increases Bearing and turning right decreases it; buttonNorth resets it
            // to 0, and Save reads it into Rotation.
            gMapControl.Bearing += 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rotateRightTimer_Tick(object sender, EventArgs e)
        {
            gMapControl.Bearing -= 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRotateLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                StopRotateLeft();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRotateRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                rotateRightTimer.Enabled = true;
                rotateRightTimer.Start();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRotateRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                StopRotateRight();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonNorth_Click(object sender, EventArgs e)
        {
            gMapControl.Bearing = 0;
        }

        /// <summary>
        /// Leaving the button also stops rotation, so releasing the mouse outside the button does
        /// not leave the timer running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRotateRight_MouseLeave(object sender, EventArgs e)
        {
            StopRotateRight();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StopRotateRight()
        {
            rotateRightTimer.Stop();
            rotateRightTimer.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonRotateLeft_MouseLeave(object sender, EventArgs e)
        {
            StopRotateLeft();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StopRotateLeft()
        {
            rotateLeftTimer.Stop();
            rotateLeftTimer.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gMapControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed on the map sets DisableFocusOnMouseEnter before checking for Enter,
            // which repeats the address search.
            gMapControl.DisableFocusOnMouseEnter = true;
            if (e.KeyCode == Keys.Return)
            {
                SearchAddress();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }

                // Pending tile caching work is cancelled when the form is disposed explicitly, and
                // not when it runs from the finalizer.
                gMapControl.Manager.CancelTileCaching();
            }

            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormMap_Resize(object sender, EventArgs e)
        {
            // A size change alters the pixel bounds and so the metres shown; the 799 m limit is
            // checked again here.
            UpdateMapInfo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void comboBoxMapProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSelectedMap(comboBoxMapProvider.SelectedIndex);
        }

        /// <summary>
        /// Creates the controls and wires their events. The map's 2 to 2 zoom range set here is
        /// widened later by ConfigureMap, and the form's 750 by 650 minimum size limits how small
        /// the measured map area can get.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager
                resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMap));
            buttonOk = new Button();
            buttonCancel = new Button();
            gMapControl = new GMap.NET.WindowsForms.GMapControl();
            panelBottom = new Panel();
            labelLoading = new Label();
            labelZoom = new Label();
            labelCoordinates = new Label();
            labelWidth = new Label();
            labelHeight = new Label();
            toolStrip = new ToolStrip();
            labelAddress = new ToolStripLabel();
            textBoxAddress = new ToolStripTextBox();
            buttonSearch = new ToolStripButton();
            labelSpacer1 = new ToolStripLabel();
            separator = new ToolStripSeparator();
            labelSpacer2 = new ToolStripLabel();
            buttonRotateLeft = new ToolStripButton();
            buttonNorth = new ToolStripButton();
            buttonRotateRight = new ToolStripButton();
            buttonZoomIn = new ToolStripButton();
            buttonZoomOut = new ToolStripButton();
            panelMap = new Panel();
            comboBoxMapProvider = new ComboBox();
            panelBottom.SuspendLayout();
            toolStrip.SuspendLayout();
            panelMap.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOk.ImeMode = ImeMode.NoControl;
            buttonOk.Location = new Point(728, 9);
            buttonOk.Name = RuntimeSupport.MainHiddenStrings.Get(135438);
            buttonOk.Size = new Size(80, 25);
            buttonOk.TabIndex = 32;
            buttonOk.Text = RuntimeSupport.MainHiddenStrings.Get(4410);
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.Location = new Point(814, 9);
            buttonCancel.Name = RuntimeSupport.MainHiddenStrings.Get(4500);
            buttonCancel.Size = new Size(80, 25);
            buttonCancel.TabIndex = 34;
            buttonCancel.Text = RuntimeSupport.MainHiddenStrings.Get(4374);
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // gMapControl
            // 
            gMapControl.Bearing = 0F;
            gMapControl.CanDragMap = true;
            gMapControl.Dock = DockStyle.Fill;
            gMapControl.EmptyTileColor = Color.Navy;
            gMapControl.GrayScaleMode = false;
            gMapControl.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            gMapControl.LevelsKeepInMemmory = 5;
            gMapControl.Location = new Point(0, 0);
            gMapControl.MarkersEnabled = true;
            gMapControl.MaxZoom = 2;
            gMapControl.MinZoom = 2;
            gMapControl.MouseWheelZoomEnabled = true;
            gMapControl.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            gMapControl.Name = RuntimeSupport.MainHiddenStrings.Get(135458);
            gMapControl.NegativeMode = false;
            gMapControl.PolygonsEnabled = true;
            gMapControl.RetryLoadTile = 0;
            gMapControl.RoutesEnabled = true;
            gMapControl.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            gMapControl.SelectedAreaFillColor = Color.FromArgb(33, 65, 105, 225);
            gMapControl.ShowTileGridLines = false;
            gMapControl.Size = new Size(904, 624);
            gMapControl.TabIndex = 0;
            gMapControl.Zoom = 0;
            gMapControl.KeyDown += gMapControl_KeyDown;
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(labelLoading);
            panelBottom.Controls.Add(labelZoom);
            panelBottom.Controls.Add(labelCoordinates);
            panelBottom.Controls.Add(labelWidth);
            panelBottom.Controls.Add(labelHeight);
            panelBottom.Controls.Add(buttonCancel);
            panelBottom.Controls.Add(buttonOk);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 624);
            panelBottom.Name = RuntimeSupport.MainHiddenStrings.Get(4210);
            panelBottom.Size = new Size(904, 40);
            panelBottom.TabIndex = 35;
            // 
            // labelLoading
            // 
            labelLoading.AutoSize = true;
            labelLoading.Location = new Point(534, 15);
            labelLoading.Name = RuntimeSupport.MainHiddenStrings.Get(135470);
            labelLoading.Size = new Size(60, 13);
            labelLoading.TabIndex = 35;
            labelLoading.Text = RuntimeSupport.MainHiddenStrings.Get(135498);
            // 
            // labelZoom
            // 
            labelZoom.AutoSize = true;
            labelZoom.Location = new Point(408, 15);
            labelZoom.Name = RuntimeSupport.MainHiddenStrings.Get(129070);
            labelZoom.Size = new Size(49, 13);
            labelZoom.TabIndex = 35;
            labelZoom.Text = RuntimeSupport.MainHiddenStrings.Get(135522);
            // 
            // labelCoordinates
            // 
            labelCoordinates.AutoSize = true;
            labelCoordinates.Location = new Point(213, 15);
            labelCoordinates.Name = RuntimeSupport.MainHiddenStrings.Get(135540);
            labelCoordinates.Size = new Size(79, 13);
            labelCoordinates.TabIndex = 35;
            labelCoordinates.Text = RuntimeSupport.MainHiddenStrings.Get(135576);
            // 
            // labelWidth
            // 
            labelWidth.AutoSize = true;
            labelWidth.Location = new Point(114, 15);
            labelWidth.Name = RuntimeSupport.MainHiddenStrings.Get(135608);
            labelWidth.Size = new Size(49, 13);
            labelWidth.TabIndex = 35;
            labelWidth.Text = RuntimeSupport.MainHiddenStrings.Get(135634);
            // 
            // labelHeight
            // 
            labelHeight.AutoSize = true;
            labelHeight.Location = new Point(12, 15);
            labelHeight.Name = RuntimeSupport.MainHiddenStrings.Get(135656);
            labelHeight.Size = new Size(46, 13);
            labelHeight.TabIndex = 35;
            labelHeight.Text = RuntimeSupport.MainHiddenStrings.Get(135678);
            // 
            // toolStrip
            // 
            toolStrip.Dock = DockStyle.None;
            toolStrip.Items.AddRange(new ToolStripItem[] { labelAddress, textBoxAddress, buttonSearch, labelSpacer1, separator, labelSpacer2, buttonRotateLeft, buttonNorth, buttonRotateRight, buttonZoomIn, buttonZoomOut });
            toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            toolStrip.Location = new Point(10, 10);
            toolStrip.Name = RuntimeSupport.MainHiddenStrings.Get(22016);
            toolStrip.Padding = new Padding(0, 2, 0, 0);
            toolStrip.Size = new Size(505, 25);
            toolStrip.TabIndex = 41;
            toolStrip.Text = RuntimeSupport.MainHiddenStrings.Get(22016);
            // 
            // labelAddress
            // 
            labelAddress.Name = RuntimeSupport.MainHiddenStrings.Get(22522);
            labelAddress.Size = new Size(48, 15);
            labelAddress.Text = RuntimeSupport.MainHiddenStrings.Get(33824);
            // 
            // textBoxAddress
            // 
            textBoxAddress.BorderStyle = BorderStyle.FixedSingle;
            textBoxAddress.Font = new Font(RuntimeSupport.MainHiddenStrings.Get(135696), 9F);
            textBoxAddress.Name = RuntimeSupport.MainHiddenStrings.Get(135716);
            textBoxAddress.Size = new Size(260, 23);
            textBoxAddress.KeyPress += textBoxAddress_KeyPress;
            // 
            // buttonSearch
            // 
            buttonSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonSearch.Image = Images.suche;
            buttonSearch.ImageTransparentColor = Color.Magenta;
            buttonSearch.Name = RuntimeSupport.MainHiddenStrings.Get(66182);
            buttonSearch.Size = new Size(23, 20);
            buttonSearch.Text = RuntimeSupport.MainHiddenStrings.Get(66182);
            buttonSearch.ToolTipText = RuntimeSupport.MainHiddenStrings.Get(135742);
            buttonSearch.Click += buttonSearch_Click;
            // 
            // labelSpacer1
            // 
            labelSpacer1.Name = RuntimeSupport.MainHiddenStrings.Get(135758);
            labelSpacer1.Size = new Size(10, 15);
            labelSpacer1.Text = RuntimeSupport.MainHiddenStrings.Get(742);
            // 
            // separator
            // 
            separator.Name = RuntimeSupport.MainHiddenStrings.Get(10654);
            separator.Size = new Size(6, 23);
            // 
            // labelSpacer2
            // 
            labelSpacer2.Name = RuntimeSupport.MainHiddenStrings.Get(22618);
            labelSpacer2.Size = new Size(10, 15);
            labelSpacer2.Text = RuntimeSupport.MainHiddenStrings.Get(742);
            // 
            // buttonRotateLeft
            // 
            buttonRotateLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonRotateLeft.Image = Images.arrow_turn_left;
            buttonRotateLeft.ImageTransparentColor = Color.Magenta;
            buttonRotateLeft.Name = RuntimeSupport.MainHiddenStrings.Get(135792);
            buttonRotateLeft.Size = new Size(23, 20);
            buttonRotateLeft.Text = RuntimeSupport.MainHiddenStrings.Get(22412);
            buttonRotateLeft.ToolTipText = RuntimeSupport.MainHiddenStrings.Get(135810);
            buttonRotateLeft.MouseDown += buttonRotateLeft_MouseDown;
            buttonRotateLeft.MouseLeave += buttonRotateLeft_MouseLeave;
            buttonRotateLeft.MouseUp += buttonRotateLeft_MouseUp;
            // 
            // buttonNorth
            // 
            buttonNorth.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonNorth.Image = (Image)resources.GetObject(RuntimeSupport.MainHiddenStrings.Get(135838));
            buttonNorth.ImageTransparentColor = Color.Magenta;
            buttonNorth.Name = RuntimeSupport.MainHiddenStrings.Get(135872);
            buttonNorth.Size = new Size(23, 20);
            buttonNorth.Text = RuntimeSupport.MainHiddenStrings.Get(135894);
            buttonNorth.Click += buttonNorth_Click;
            // 
            // buttonRotateRight
            // 
            buttonRotateRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonRotateRight.Image = Images.arrow_turn_right;
            buttonRotateRight.ImageTransparentColor = Color.Magenta;
            buttonRotateRight.Name = RuntimeSupport.MainHiddenStrings.Get(135906);
            buttonRotateRight.Size = new Size(23, 20);
            buttonRotateRight.Text = RuntimeSupport.MainHiddenStrings.Get(66266);
            buttonRotateRight.ToolTipText = RuntimeSupport.MainHiddenStrings.Get(135926);
            buttonRotateRight.MouseDown += buttonRotateRight_MouseDown;
            buttonRotateRight.MouseLeave += buttonRotateRight_MouseLeave;
            buttonRotateRight.MouseUp += buttonRotateRight_MouseUp;
            // 
            // buttonZoomIn
            // 
            buttonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonZoomIn.Image = (Image)resources.GetObject(RuntimeSupport.MainHiddenStrings.Get(135956));
            buttonZoomIn.ImageTransparentColor = Color.Magenta;
            buttonZoomIn.Name = RuntimeSupport.MainHiddenStrings.Get(135990);
            buttonZoomIn.Size = new Size(23, 20);
            buttonZoomIn.Text = RuntimeSupport.MainHiddenStrings.Get(22448);
            buttonZoomIn.ToolTipText = RuntimeSupport.MainHiddenStrings.Get(136012);
            buttonZoomIn.Click += buttonZoomIn_Click;
            // 
            // buttonZoomOut
            // 
            buttonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            buttonZoomOut.Image = (Image)resources.GetObject(RuntimeSupport.MainHiddenStrings.Get(136036));
            buttonZoomOut.ImageTransparentColor = Color.Magenta;
            buttonZoomOut.Name = RuntimeSupport.MainHiddenStrings.Get(136072);
            buttonZoomOut.Size = new Size(23, 20);
            buttonZoomOut.Text = RuntimeSupport.MainHiddenStrings.Get(136096);
            buttonZoomOut.ToolTipText = RuntimeSupport.MainHiddenStrings.Get(136132);
            buttonZoomOut.Click += buttonZoomOut_Click;
            // 
            // panelMap
            // 
            panelMap.Controls.Add(comboBoxMapProvider);
            panelMap.Controls.Add(toolStrip);
            panelMap.Controls.Add(gMapControl);
            panelMap.Dock = DockStyle.Fill;
            panelMap.Location = new Point(0, 0);
            panelMap.Name = RuntimeSupport.MainHiddenStrings.Get(136158);
            panelMap.Size = new Size(904, 624);
            panelMap.TabIndex = 37;
            // 
            // comboBoxMapProvider
            // 
            comboBoxMapProvider.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBoxMapProvider.FormattingEnabled = true;
            comboBoxMapProvider.Location = new Point(756, 14);
            comboBoxMapProvider.Name = RuntimeSupport.MainHiddenStrings.Get(136180);
            comboBoxMapProvider.Size = new Size(136, 21);
            comboBoxMapProvider.TabIndex = 38;
            comboBoxMapProvider.SelectedIndexChanged += comboBoxMapProvider_SelectedIndexChanged;
            // 
            // FormMap
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(904, 664);
            Controls.Add(panelMap);
            Controls.Add(panelBottom);
            MinimumSize = new Size(750, 650);
            Name = RuntimeSupport.MainHiddenStrings.Get(136206);
            ShowIcon = false;
            ShowInTaskbar = false;
            Resize += FormMap_Resize;
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            panelMap.ResumeLayout(false);
            panelMap.PerformLayout();
            ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gMapControl_OnMapZoomChanged()
        {
            UpdateMapInfo();
        }

        /// <summary>
        /// Fires for panning and for searches alike, so every position change re-measures the area
        /// and updates the coordinates label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gMapControl_OnPositionChanged(PointLatLng point)
        {
            UpdateMapInfo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gMapControl_OnEmptyTileError(int zoom, GPoint pos)
        {
            ReportEmptyTile();
        }

        /// <summary>
        /// Tile loading start and finish toggle the loading label through SetLoadingLabelVisible,
        /// which queues the change on the UI thread when needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gMapControl_OnTileLoadStart()
        {
            ShowLoadingLabel();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void gMapControl_OnTileLoadComplete(long elapsedMilliseconds)
        {
            HideLoadingLabel();
        }
    }
}
