/*
 * Wraps one WMS aerial-image layer. The constructor connects to the service, registers the layer
 * and records its bounding box. WmsLayer() and Map() configure and hand out the same shared layer
 * instance, so settings made by one are seen by the other. Map() builds a SharpMap map around that
 * layer with a scale bar and an empty disclaimer.
 */
using System;
using System.Windows.Forms;
using GeoAPI.Geometries;
using SharpMap;
using SharpMap.Layers;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;

public class Bavaria
{
	private string _host = "https://geoservices.bayern.de/od/wms/dop/v1/dop20?version=1.3.0";
	private readonly string _mapLayerToShow = "by_dop20c";
	private WmsLayer _wmsLayer;
	public readonly Envelope BavariaBoundingBox;

	public Bavaria()
	{
		try
		{
			_wmsLayer = new WmsLayer("WmsLayerBay", _host);
		}
		catch (ApplicationException ex)
		{
			MessageBox.Show(Resources.RS_MapUnavailable + ex.Message);
			// Rethrows after the message, so no instance exists with a null layer.
			throw;
		}
		_wmsLayer.AddLayer(_mapLayerToShow);
		BavariaBoundingBox = new Envelope();
		// Takes the first bounding box the root layer reports; indexing throws if the service
		// lists none.
		BavariaBoundingBox = _wmsLayer.RootLayer.SRIDBoundingBoxes[0];
	}

	public WmsLayer WmsLayer()
	{
		_wmsLayer.AddLayer(_mapLayerToShow);
		_wmsLayer.SetImageFormat(_wmsLayer.OutputFormats[0]);
		_wmsLayer.ContinueOnError = true;
		_wmsLayer.TimeOut = 20000;
		// Source and target reference are both 3857, so no reprojection is requested.
		_wmsLayer.SRID = 3857;
		_wmsLayer.TargetSRID = 3857;
		return _wmsLayer;
	}

	public Map Map(Coordinate mapCenter, double zoom)
	{
		Map map = new Map();
		_wmsLayer.SetImageFormat(_wmsLayer.OutputFormats[0]);
		_wmsLayer.ContinueOnError = true;
		_wmsLayer.TimeOut = 20000;
		_wmsLayer.SRID = (map.SRID = 3857);
		map.Layers.Add(_wmsLayer);
		map.MaximumExtents = _wmsLayer.Envelope;
		SharpMap.Rendering.Decoration.ScaleBar.ScaleBar decoration = new SharpMap.Rendering.Decoration.ScaleBar.ScaleBar
		{
			Anchor = SharpMap.Rendering.Decoration.MapDecorationAnchor.LeftBottom
		};
		SharpMap.Rendering.Decoration.Disclaimer decoration2 = new SharpMap.Rendering.Decoration.Disclaimer
		{
			Anchor = SharpMap.Rendering.Decoration.MapDecorationAnchor.RightBottom,
			Text = ""
		};
		map.Decorations.Add(decoration);
		map.Decorations.Add(decoration2);
		// The requested center and zoom are kept only if the point lies inside the layer envelope;
		// otherwise the map zooms to the full extent.
		if (_wmsLayer.Envelope.Contains(mapCenter))
		{
			map.Center = mapCenter;
			map.Zoom = zoom;
		}
		else
		{
			map.ZoomToExtents();
		}
		return map;
	}
}
