namespace BravoMex.PV.Main.MVVM.Models.PVSolMap.MapProvider;


	/// <summary>
	/// Protocol a map provider uses to fetch its tiles.
	/// </summary>
	public enum MapProviderProtocolType
	{
		Wmts,
		Wms
	}
