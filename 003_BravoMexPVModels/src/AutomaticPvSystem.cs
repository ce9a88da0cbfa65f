/*
 * Represents one candidate inverter group with the metrics used to rank it. SetValues fills them
 * from the inverters in order: total quantity, number of distinct configuration codes, spread of
 * sizing factors, a sort key, module count and per-module efficiency loss.
 * Dimensionierungsfaktoren must hold the InverterConfigurationGuid of every inverter before
 * SetValues runs when there is more than one, otherwise the dictionary lookup throws. Guete starts
 * at -1.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace BravoMex.PV.Models
{
	public class AutomaticPvSystem : WRVerschaltung
	{
		public AutomaticPvSystem()
		{
			Guete = -1;
			Dimensionierungsfaktoren = new();
		}

		private int _anzahlWrTypen;
		public int AnzahlWrTypen
		{
			get => _anzahlWrTypen;
			set => _anzahlWrTypen = value;
		}

		private double _minDifferenzTeildimFaktor;
		public double DiffTeilDim
		{
			get => _minDifferenzTeildimFaktor;
			set => _minDifferenzTeildimFaktor = value;
		}

		private double _minDifferenzMPP;
		public double DiffMPP
		{
			get => _minDifferenzMPP;
			set => _minDifferenzMPP = value;
		}

		private int _gesAnzahlAutomatic;
		public int GesAnzahlAutomatic
		{
			get => _gesAnzahlAutomatic;
			set => _gesAnzahlAutomatic = value;
		}

		private int _gesModulAnzahl;
		public int GesModulAnzahl
		{
			get => _gesModulAnzahl;
			set => _gesModulAnzahl = value;
		}

		private int _punkte;
		public int Punkte
		{
			get => _punkte;
			set => _punkte = value;
		}

		private double _guete;
		public double Guete
		{
			get => _guete;
			set => _guete = value;
		}

		private int _sortType;
		public int SortType
		{
			get => _sortType;
			set => _sortType = value;
		}

		private double _wirkungsgradverlust;
		public double Wirkungsgradverlust
		{
			get => _wirkungsgradverlust;
			set => _wirkungsgradverlust = value;
		}

		public void SetValues(double wirkungsgradverlust)
		{
			GesAnzahlAutomatic = this.Sum(awr => awr.Data.Quantity);
			CalcAnzahlWrTypen();
			CalcDims();
			CalcSortType();
			GesModulAnzahl = this.Sum(awr => awr.Modulanzahl);
			Wirkungsgradverlust = wirkungsgradverlust / Modulanzahl;
		}

		private void CalcSortType()
		{
			// SortType is added to rather than reset. Example: quantity 3 and codes 5, 7, 2 give
			// 300000000 + 5000000 + 700 + 20000 = 305020700; the third inverter weighs more than
			// the second. From a quantity of 22 up the first term exceeds the int range.
			SortType += GesAnzahlAutomatic * 100000000;
			SortType += this[0].Data.AutomaticConfigurationCode * 1000000;
			if (Count > 1)
			{
				SortType += this[1].Data.AutomaticConfigurationCode * 100;
			}
			if (Count > 2)
			{
				SortType += this[2].Data.AutomaticConfigurationCode * 10000;
			}
		}

		public void SortMppListen()
		{
			this.ForEach(anWr => anWr.SortMppList());
		}

		private void CalcAnzahlWrTypen()
		{
			AnzahlWrTypen = 1;
			if (Count == 1)
			{
				return;
			}

			if (Count == 2)
			{
				if (this[0].Data.AutomaticConfigurationCode != this[1].Data.AutomaticConfigurationCode)
				{
					AnzahlWrTypen = 2;
				}
				return;
			}

			// Counts distinct codes for three or more inverters: codes 4, 4, 9 give 2.
			System.Collections.Generic.List<int> verschiedeneAutomaticCodes = new() { this[0].Data.AutomaticConfigurationCode };
			for (int i = 1; i < Count; i++)
			{
				int automaticCode = this[i].Data.AutomaticConfigurationCode;

				var automaticCodes2 = verschiedeneAutomaticCodes;
				if (!automaticCodes2.Contains(automaticCode))
				{
					automaticCodes2.Add(automaticCode);
				}
			}
			AnzahlWrTypen = verschiedeneAutomaticCodes.Count;
		}

		private void CalcDims()
		{
			DiffTeilDim = 0;
			if (Count == 1)
			{
				// Einen TDF hat jeder. Wer mit einem WR starten will, muss deshalb nichts extra dafür berechnen.
				return;
			}

			// The differences of neighbouring factors add up to the last factor minus the first;
			// factors 1.0, 1.2, 0.9 give -0.1, divided by 2 and made positive gives 0.05.
			for (int i = Count - 1; i >= 0; i--)
			{
				if (i != 0)
				{
					DiffTeilDim += Dimensionierungsfaktoren[this[i].Data.InverterConfigurationGuid] - Dimensionierungsfaktoren[this[i - 1].Data.InverterConfigurationGuid];
				}
			}

			DiffTeilDim = Math.Abs(DiffTeilDim / (Count - 1));
		}

		private System.Collections.Generic.Dictionary<Guid, double> _dimensionierungsfaktoren;
		public System.Collections.Generic.Dictionary<Guid, double> Dimensionierungsfaktoren
		{
			get { return _dimensionierungsfaktoren; }
			set { _dimensionierungsfaktoren = value; }
		}
	}
}
