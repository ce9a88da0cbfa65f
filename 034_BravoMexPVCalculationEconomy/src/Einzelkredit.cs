/*
 * Groups eight VisibleText values, each behind a plain get/set property with its own backing
 * field. Nothing is derived, validated or calculated here; callers read and write the VisibleText
 * objects directly.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Calculation.Economy;

public class Einzelkredit
{
	private VisibleText _Anlaufjahre;

	private VisibleText _Auszahlungsrate;

	private VisibleText _Kreditart;

	private VisibleText _Fremdkapital;

	private VisibleText _KreditLaufzeit;

	private VisibleText _Kreditname;

	private VisibleText _Kreditzins;

	private VisibleText _Tilgungsfrist;

	public VisibleText Anlaufjahre
	{
		get
		{
			return _Anlaufjahre;
		}
		set
		{
			_Anlaufjahre = value;
		}
	}

	public VisibleText Auszahlungsrate
	{
		get
		{
			return _Auszahlungsrate;
		}
		set
		{
			_Auszahlungsrate = value;
		}
	}

	public VisibleText Fremdkapital
	{
		get
		{
			return _Fremdkapital;
		}
		set
		{
			_Fremdkapital = value;
		}
	}

	public VisibleText KreditLaufzeit
	{
		get
		{
			return _KreditLaufzeit;
		}
		set
		{
			_KreditLaufzeit = value;
		}
	}

	public VisibleText Kreditart
	{
		get
		{
			return _Kreditart;
		}
		set
		{
			_Kreditart = value;
		}
	}

	public VisibleText Kreditname
	{
		get
		{
			return _Kreditname;
		}
		set
		{
			_Kreditname = value;
		}
	}

	public VisibleText Kreditzins
	{
		get
		{
			return _Kreditzins;
		}
		set
		{
			_Kreditzins = value;
		}
	}

	public VisibleText Tilgungsfrist
	{
		get
		{
			return _Tilgungsfrist;
		}
		set
		{
			_Tilgungsfrist = value;
		}
	}

	/// <summary>
	/// Each of the eight properties gets its own new VisibleText, so a freshly built instance can
	/// be read without null checks; the setters can still replace any of them later, including with
	/// null.
	/// </summary>
	public Einzelkredit()
	{
		Anlaufjahre = new VisibleText();
		Auszahlungsrate = new VisibleText();
		Kreditart = new VisibleText();
		Fremdkapital = new VisibleText();
		KreditLaufzeit = new VisibleText();
		Kreditname = new VisibleText();
		Kreditzins = new VisibleText();
		Tilgungsfrist = new VisibleText();
	}
}
