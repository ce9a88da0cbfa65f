/*
 * Wraps one WMS elevation layer. The constructor only shows a message when it cannot connect, so a
 * failed connection leaves the layer null. Each WmsLayer() call then configures and returns that
 * one shared layer.
 */
using System;
using System.Windows.Forms;
using SharpMap.Layers;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;

public class Rheinlandpfalz
{
	private readonly string _host = "https://geo4.service24.rlp.de/wms/da_hoehen.fcgi?version=1.3.0";
	private readonly string _mapLayerToShow = "rp_lgb_hoehen_pan_rgb";
	private WmsLayer _wmsLayer;

	public Rheinlandpfalz()
	{
		try
		{
			_wmsLayer = new WmsLayer("WmsLayerRlp", _host);
		}
		catch (ApplicationException ex)
		{
			MessageBox.Show(Resources.RS_MapUnavailable + ex.Message);
		}
	}

	/// <summary>
	/// Returns null if the constructor's WmsLayer creation failed, because the field then stays null.
	/// </summary>
	public WmsLayer WmsLayer()
	{
		if (_wmsLayer == null) return null;
		_wmsLayer.AddLayer(_mapLayerToShow);
		// Uses the second advertised output format, so indexing throws if the server lists fewer
		// than two.
		_wmsLayer.SetImageFormat(_wmsLayer.OutputFormats[1]);
		_wmsLayer.ContinueOnError = true;
		_wmsLayer.TimeOut = 20000;
		_wmsLayer.SRID = 3857;
		_wmsLayer.TargetSRID = 3857;
		return _wmsLayer;
	}
}
