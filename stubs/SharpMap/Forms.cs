// Stand-in for SharpMap.Forms (MapBox and its image generators) and SharpMap.UI.WPF's refresh
// and screenshot messages: the MapBox draws its map into a Windows Forms control; the layer-list generator draws
// the layers (waiting for the tiles) and tells the MvvmLight messenger when all are done.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalaSoft.MvvmLight.Messaging;
using SharpMap.Forms.ImageGenerator;
using SharpMap.Layers;

namespace SharpMap.Forms
{
    public class MapBox : Control
    {
        /// <summary>How a MapBox makes its image; set by the program before maps are shown.</summary>
        public static Func<MapBox, ProgressBar, IMapBoxImageGenerator> MapImageGeneratorFunction = LayerListImageGenerator;

        public static readonly Func<MapBox, ProgressBar, IMapBoxImageGenerator> LayerListImageGenerator =
            (mapBox, progressBar) => new LayerListImageGenerator(mapBox);

        Map _map = new Map();
        IMapBoxImageGenerator _generator;

        public MapBox()
        {
            DoubleBuffered = true;
            _generator = MapImageGeneratorFunction(this, null);
        }

        public Map Map
        {
            get => _map;
            set
            {
                _map = value;
                Invalidate();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Width > 0 && Height > 0)
            {
                _map.Size = Size;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = _generator.Image;
            if (image != null)
            {
                e.Graphics.DrawImageUnscaled(image, 0, 0);
            }
        }

        public override void Refresh()
        {
            _generator.Generate();
            base.Refresh();
        }
    }
}

namespace SharpMap.Forms.ImageGenerator
{
    public interface IMapBoxImageGenerator
    {
        Image Image { get; }

        /// <summary>Makes the image anew in the background; the MapBox repaints when it is done.</summary>
        void Generate();
    }

    /// <summary>Sent through the MvvmLight messenger when a layer-list image is complete.</summary>
    public class LayerListImageGeneratorAllFinishedMessage
    {
    }

    public class LayerListImageGenerator : IMapBoxImageGenerator
    {
        static readonly TimeSpan TileTimeout = TimeSpan.FromSeconds(10);
        readonly MapBox _mapBox;

        public LayerListImageGenerator(MapBox mapBox)
        {
            _mapBox = mapBox;
        }

        public Image Image { get; private set; }

        public void Generate()
        {
            Map map = _mapBox.Map;
            Task.Run(() =>
            {
                var image = new Bitmap(Math.Max(1, map.Size.Width), Math.Max(1, map.Size.Height));
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(map.BackColor);
                    foreach (ILayer layer in map.Layers)
                    {
                        if (!layer.Enabled)
                        {
                            continue;
                        }

                        if (layer is TileAsyncLayer tiles)
                        {
                            tiles.RenderAndWait(g, map, TileTimeout);
                        }
                        else
                        {
                            layer.Render(g, map);
                        }
                    }

                    foreach (Rendering.Decoration.IMapDecoration decoration in map.Decorations)
                    {
                        decoration.Render(g, map);
                    }
                }

                Image = image;
                if (_mapBox.IsHandleCreated)
                {
                    _mapBox.BeginInvoke(new Action(_mapBox.Invalidate));
                }

                Messenger.Default.Send(new LayerListImageGeneratorAllFinishedMessage());
            });
        }
    }
}

namespace SharpMap.UI.WPF
{
    /// <summary>Asks the map control, through the MvvmLight messenger, to draw its map anew.</summary>
    public class RefreshNeededMessage
    {
    }

    /// <summary>Asks the map control, through the MvvmLight messenger, to save its map image to ImagePath.</summary>
    public class TakeScreenshotMessage
    {
        public TakeScreenshotMessage(string imagePath)
        {
            ImagePath = imagePath;
        }

        public string ImagePath { get; }
    }
}
