/*
 * Builds and fully configures one WMS image layer in spatial reference 25832 when the object is
 * created. WmsLayer() returns that layer unchanged.
 */
using System;
using System.Windows.Forms;
using SharpMap.Layers;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;

internal class Thueringen
{
	private string _host = "https://www.geoproxy.geoportal-th.de/geoproxy/services/DOP20RGB?version=1.3.0";

	private readonly string _mapLayerToShow = "th_dop20rgb";

	private WmsLayer _wmsLayer;

	public Thueringen()
	{
		try
		{
			_wmsLayer = new WmsLayer("WmsLayerTh", _host);
			_wmsLayer.AddLayer(_mapLayerToShow);
		}
		catch (ApplicationException ex)
		{
			MessageBox.Show(Resources.RS_MapUnavailable + ex.Message);
			// Returning early skips the configuration below, so WmsLayer() then returns null or a
			// layer with no format or SRID set.
			return;
		}
		_wmsLayer.SetImageFormat(_wmsLayer.OutputFormats[0]);
		_wmsLayer.ContinueOnError = true;
		_wmsLayer.TimeOut = 20000;
		_wmsLayer.SRID = 25832;
		_wmsLayer.TargetSRID = 25832;
	}

	public WmsLayer WmsLayer()
	{
		return _wmsLayer;
	}
}
