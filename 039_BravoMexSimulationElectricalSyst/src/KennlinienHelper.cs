using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Simulation.MathHelpers;


namespace BravoMex.Simulation.ElectricalSystems
{
    //Unique PV-Modules sind in diesem Kontext Module, die in der gleichen Farbgruppe innerhalb eines Stringverbandes sind.
    public class KennlinienHelper
    {
        /// <summary>
        /// Alle Module richtig skalieren
        /// </summary>
        public static List<IPvModul> ScaleKennlinieOfUniqueGroup(List<KeyValuePair<IPvModul, int>> uniqueMod)
        {
            // Each unique module's curve voltage and Pmpp are multiplied by its count, in place.
            // ResetKennlinieOfUniqueGroup must run afterwards to undo this. The input objects
            // themselves are changed.
            List<IPvModul> uniqueScaleModul = new List<IPvModul>();
            foreach (KeyValuePair<IPvModul, int> i in uniqueMod)
            {
                IPvModul currentModul = i.Key;
                int anzahlUniqueMod = i.Value;
                for (int a = 0; a < currentModul.UvonIKennlinie.yWerte.Length; a++)
                {
                    currentModul.UvonIKennlinie.yWerte[a] *= anzahlUniqueMod;
                }

                currentModul.Pmpp *= anzahlUniqueMod;

                // Before rebuilding, the two end points IsoInterpolation added are removed, so the
                // end points are added freshly to the scaled curve and not stacked on top of the
                // old ones.
                if (currentModul.UvonIKennlinie is IsoInterpolation)
                {
                    List<double> xl = new List<double>();
                    List<double> yl = new List<double>();
                    for (int a = 1; a < currentModul.UvonIKennlinie.xWerte.Length - 1; a++)
                    {
                        xl.Add(currentModul.UvonIKennlinie.xWerte[a]);
                        yl.Add(currentModul.UvonIKennlinie.yWerte[a]);
                    }

                    currentModul.UvonIKennlinie = new IsoInterpolation(xl.ToArray(), yl.ToArray());
                }

                uniqueScaleModul.Add(currentModul);
            }

            return uniqueScaleModul;
        }

        /// <summary>
        /// Gibt die in einem Strang vorhandenen, sich möglichst wenig unterscheidenden Module aus. Das Modul mit dem sich Durchschnitlich am wenigsten unterscheidet wird in diesen Testfall aufgenommen. Enhält einen KeyValuePair<Modul,Anzahl uniquer Module>
        /// </summary>
        public static List<KeyValuePair<IPvModul, int>> GetUniqueModules(List<IPvModul> moduleImStrang, SimulationInfo info, bool isThereEverDirectShadow)
        {
            Dictionary<string, KeyValuePair<IPvModul, int>> keyModContainer = new Dictionary<string, KeyValuePair<IPvModul, int>>();

            // Prüfung, ob alle PV-Module im Strang einen PowerOptimizer besitzen
            bool isUniversalPowerOptimizer = true;
            foreach (IPvModul module in moduleImStrang)
            {
                // Only PVModul instances are checked. Other IPvModul types do not clear the flag,
                // so an empty string or a string with no PVModul counts as having an optimizer
                // everywhere.
                var pvModule = module as PVModul;
                if (pvModule != null)
                {
                    isUniversalPowerOptimizer &= pvModule.HasPowerOptimizer;
                }
            }
            bool singleMod = (moduleImStrang.Count == 1) | isUniversalPowerOptimizer;

            foreach (IPvModul stringMod in moduleImStrang)
            {
                // Modules with the same id for this time and step size are simulated only once.
                // The others copy that result, and the pair's count grows by one.
                var keyModName = stringMod.GetIdForUniqueModule(info.SimulationTime, info.StepSize);
                if (keyModContainer.ContainsKey(keyModName))
                {
                    var currentMod = keyModContainer[keyModName].Key;
                    var currentAnz = keyModContainer[keyModName].Value;

                    // Kopiere Simulationsergebnisse vom bereits simulierten Modul
                    stringMod.CopyFromUniqueModule(currentMod);

                    keyModContainer[keyModName] = new KeyValuePair<IPvModul, int>(currentMod, currentAnz + 1);
                }
                else
                {              
                    stringMod.CalculateKennlinie(info, isThereEverDirectShadow, singleMod);

                    keyModContainer.Add(keyModName, new KeyValuePair<IPvModul, int>(stringMod, 1));
                }
            }

            // Erstelle die KeyValuePairs neu, weil diese normalerweise nur im Block eines dictionaries lesbar sind
            List<KeyValuePair<IPvModul, int>> keyModList = new List<KeyValuePair<IPvModul, int>>();
            foreach (var kvp in keyModContainer)
            {
                keyModList.Add(kvp.Value);
            }

            return keyModList;
        }

        /// <summary>
        /// Setzt die skalierten Kennlinien wieder auf einheitliche Werte zurück
        /// </summary>
        public static void ResetKennlinieOfUniqueGroup(List<KeyValuePair<IPvModul, int>> uniqueMod)
        {
            // Dividing by the count undoes the scaling. A count of 0 is never produced by
            // GetUniqueModules. When the curve was rebuilt as an IsoInterpolation, the division
            // acts on the new arrays, which include the added end points.
            foreach (KeyValuePair<IPvModul, int> i in uniqueMod)
            {
                IPvModul currentModul = i.Key;
                int anzahlUniqueMod = i.Value;
                for (int a = 0; a < currentModul.UvonIKennlinie.yWerte.Length; a++)
                {
                    currentModul.UvonIKennlinie.yWerte[a] /= anzahlUniqueMod;
                }

                currentModul.Pmpp /= anzahlUniqueMod;
            }
        }

        /// <summary>
        /// Siehe Paper Interpolation VP
        /// </summary>
        public static LinearInterpolation CleanKennlinie(LinearInterpolation strangKennlinie, double schwellwert)
        {
            // The first and last points are always kept. An inner point is kept only when the
            // ratio of its slope to the last kept slope changes by at least schwellwert. Example:
            // with schwellwert 0.05, slopes of 1.0 and then 1.03 drop the point.
            List<double> xWerte = new List<double>();
            List<double> yWerte = new List<double>();

            xWerte.Add(strangKennlinie.xWerte[0]);
            yWerte.Add(strangKennlinie.yWerte[0]);

            //die Maximalwerte der Kennlinie ermitteln
			//bei der Isolierung muss ggf die Coordinate geändert werden, welche maximal ist

			var xMax = System.Math.Max(strangKennlinie.xWerte[0], strangKennlinie.xWerte[strangKennlinie.xWerte.Length-1]);
			var yMax = System.Math.Max(strangKennlinie.yWerte[0], strangKennlinie.yWerte[strangKennlinie.yWerte.Length - 1]);

            double steigungAlt = 0; //zur Erstkalibrierung steigungAlt = 0

            //die Kennlinie von Punkt (0|0) der Kennlinie bis zum Punkt vor (Voc|0) der Kennlinie an relevanten Punkten vereinfachen
			for (int i = 1; i < strangKennlinie.xWerte.Length-1; i++)
			{
				var devideddX = System.Math.Abs((strangKennlinie.xWerte[i] - strangKennlinie.xWerte[i - 1]) / xMax);
				var devideddY = System.Math.Abs((strangKennlinie.yWerte[i] - strangKennlinie.yWerte[i - 1]) / yMax);
				var steigungNeu = (devideddY > 0) ? devideddX / devideddY : 0;    // ggf vollkommen überflüssig, da hier nur die Streigung vor der Isolierung interessiert wird... 
				var steigungDet = (steigungAlt > 0) ? steigungNeu / steigungAlt - 1 : 1;
				// steigungDet is −1 when the new slope is 0, that is, a flat segment, and such a
				// point is dropped.
				if (steigungDet == -1 || System.Math.Abs(steigungDet) < schwellwert)
					continue;
				else
				{
					xWerte.Add(strangKennlinie.xWerte[i]);
					yWerte.Add(strangKennlinie.yWerte[i]);
					steigungAlt = steigungNeu;
				}
			}
		
			xWerte.Add(strangKennlinie.xWerte[strangKennlinie.xWerte.Length - 1]);
			yWerte.Add(strangKennlinie.yWerte[strangKennlinie.yWerte.Length - 1]);

			// The result keeps the input's type. Note that an IsoInterpolation input has its ends
			// closed a second time here.
			if (strangKennlinie is IsoInterpolation)
				return new IsoInterpolation(xWerte.ToArray(), yWerte.ToArray());
	
			return new LinearInterpolation(xWerte.ToArray(), yWerte.ToArray());
        }

        /// <summary>
        /// Berechnung der Kennlinie am Optimizer.
        /// Der Optimierungsgrad wird anhand von mpp-Strom und Spannung berechnet und auf die Ausgangsspannung umgerechnet, so dass eine konstante Effizienz im mpp entsteht.
        /// </summary>
        public static IsoInterpolation CalculatePowerOptimizerOutput(LinearInterpolation uVonIKennlinie, double iMaxIn, double uMaxIn, double loMaxCurrent, double loMaxVoltage, string loMode, LinearInterpolation etaInterpolation, double vocReduction, double pDcNenn)
        {
            if (uVonIKennlinie.xWerte.Length < 2)
            {
                // Curves with fewer than two points give a one-point curve at 0.
                return new IsoInterpolation(new double[1], new double[1]);
            }
            int numberEntries = uVonIKennlinie.xWerte.Length;
            double pMppOpt = 0;
            double uMppOpt = 0;
            // Klären, ob die Kennlinie "begrenzt" ist:
            bool bUMaxBegrenzt = false;
            bool bIMaxBegrenzt = false;

            // Pmpp_out und Ump_mpp berechnen
            for (int i = 0; i < numberEntries; i++)
            {
                Double ix = uVonIKennlinie.xWerte[i];
                Double iy = uVonIKennlinie.yWerte[i];
                // The MPP is searched only among points inside iMaxIn and uMaxIn. The
                // limit-crossing checks below may raise pMppOpt and move uMppOpt with it.
                if (ix <= iMaxIn && iy <= uMaxIn)
                {
                    Double pMpp = uVonIKennlinie.xWerte[i] * uVonIKennlinie.yWerte[i];
                    if (pMpp > pMppOpt)
                    {
                        pMppOpt = pMpp;
                        uMppOpt = uVonIKennlinie.yWerte[i];
                    }
                }

                if (iy > uMaxIn)
                {
                    bUMaxBegrenzt = true;
                }

                if (ix > iMaxIn)
                {
                    bIMaxBegrenzt = true;
                }
            }

            // Schnittpunkt zur Kennlinie berechnen: aus Vin=Vin_mpp wird ein entsprechender Iin berechnet und aus Iin=Iin_mpp ein Vin, 
            // was auf deren Schnittpunkt (mpp) führt. Dieser wird bewertet und der insgesamt größte wert als mpp von Pin und Vin behandelt.
            if (bUMaxBegrenzt)
            {
                // With the axes swapped, the current at uMaxIn is read off the curve, which gives
                // the power at the voltage limit.
                LinearInterpolation uIKennlinie = new LinearInterpolation(uVonIKennlinie.yWerte, uVonIKennlinie.xWerte);
                double iMppOpt = uIKennlinie.GetLinearY(uMaxIn);
                Double pMpp = uMaxIn * iMppOpt;
                if (pMpp > pMppOpt)
                {
                    pMppOpt = pMpp;
                    uMppOpt = uMaxIn;
                }
            }
            if (bIMaxBegrenzt)
            {
                double uMppOpt2 = uVonIKennlinie.GetLinearY(iMaxIn);
                Double pMpp2 = iMaxIn * uMppOpt2;
                if (pMpp2 > pMppOpt)
                {
                    pMppOpt = pMpp2;
                    uMppOpt = uMppOpt2;
                }
            }

            // Efficiency is read at the relative load pMppOpt/pDcNenn, so pDcNenn must not be 0.
            double eta = etaInterpolation.GetY(pMppOpt / pDcNenn);

            //eigentliches Ziel der gesamten Methode ist: die Optimiererkennlinie
            //Anhand von vmax (Stringvoc ohne Verschaltung) und imax (optiverterspezifischer MaximumPowerPointCurrent) wird die Optimiererkennlinie interpoliert
            loMaxCurrent = loMaxCurrent < 0 ? uVonIKennlinie.xWerte.Max() : loMaxCurrent;
            loMaxVoltage = loMaxVoltage < 0 ? uVonIKennlinie.yWerte.Max() : loMaxVoltage;

            // String-Spannung/-Effizienz/P-Eingang im Wirkungsgradpunkt
            loMaxCurrent /= eta;


            // Mode is chosen by substring. "Isolieren" is checked first, so a mode string
            // containing both names takes this branch.
            if (loMode.Contains("Isolieren"))
	        {
		        //die Anzahl der Wertepunkte der Kennlinie verdreifachen
		        numberEntries *= 3;
		        var intervallBeginn = new List<double>();
		        var intervallEnd = new List<double>();

		        //intervall-Werte berechnen
		        for (int i = 0; i < numberEntries; i++)
		        {
			        //Test/Änder die Schrittweite
			        var omaxStep = loMaxVoltage * (numberEntries - i) / (1.0 * numberEntries);
			        //der Strom für die Trägheit ist das Minimum aus der Dreieckfläche geteilt durch Spannung bzw dessen max Stromwert
			        var currEnd = System.Math.Min(pMppOpt / omaxStep, loMaxCurrent);
			        // Voltage falls by 0.3 per ampere from loMaxVoltage.
			        var spoffStep = loMaxVoltage - 0.3 * currEnd; //evtl durch bestimmte Optimizer im dataset kontrollierbar

			        currEnd *= eta;

			        intervallBeginn.Add(currEnd);
			        intervallEnd.Add(System.Math.Min(omaxStep, spoffStep));
		        }

		        double[] iBegin = intervallBeginn.ToArray();
		        double[] uEnd = intervallEnd.ToArray();


		        //zweite Schleife für den vorderen Teil der originalen Kennlinie 
		        List<double> iVong = new List<double>();
		        List<double> uVong = new List<double>();

		        for (int i = 0; i < uVonIKennlinie.xWerte.Length; i++)
		        {
			        var omMppOpt = uVonIKennlinie.yWerte[i];
			        // Original points at or above the MPP voltage are kept, with current scaled by
			        // eta and voltage capped by the same falloff line.
			        if (omMppOpt >= uMppOpt)
			        {
				        var imaxStep = uVonIKennlinie.xWerte[i];
				        var spoffStep = loMaxVoltage - 0.3*imaxStep; 
				        uVong.Add(System.Math.Min(omMppOpt, spoffStep));
				        iVong.Add(imaxStep * eta);
			        }
		        }
		        //weitere Wertübergabe 
		        for (int i = 0; i < uEnd.Length; i++)
		        {
			        if (uEnd[i] >= uMppOpt)
				        continue;
			        uVong.Add(uEnd[i]);
			        iVong.Add(iBegin[i]);
		        }
		        

		        // The curve is closed slightly beyond the highest current at 0 V.
		        iVong.Add(iVong.Max() + 0.0001);
				uVong.Add(0.0);

				//Bildet die iso-Interpolierte Kennlinie
				return new IsoInterpolation(iVong.ToArray(), uVong.ToArray());
		        
	        }
            if (loMode.Contains("Trapezoidal"))
            {
                // Trapezoidale Optimiererkennlinie
                // ein Trapez wird über die Kennlinie gelegt ohne vorher zu isolieren
                numberEntries *= 2;
                var intervallBeginn = new List<double>();
                var intervallEnd = new List<double>();
                for (int i = 0; i < numberEntries; i++)
                {
                    var omaxStep = loMaxVoltage * (numberEntries - i) / (1.0 * numberEntries);   // Test/Änder die Schrittweite
                    var currEnd = System.Math.Min(pMppOpt / omaxStep, loMaxCurrent);   // der Strom für die Trägheit ist das Minimum aus der Dreieckfläche geteilt durch Spannung bzw dessen max Stromwert
                    currEnd *= eta;

                    intervallBeginn.Add(currEnd);
                    intervallEnd.Add(omaxStep);
                }

                double[] iBegin = intervallBeginn.ToArray();
                double[] uEnd = intervallEnd.ToArray();

                IsoInterpolation ip = new IsoInterpolation(iBegin, uEnd);

                // Length 3 means the constructor plus one point, so the trapezoid input gave only
                // one point. The curve is then built again with 90 % of loMaxCurrent·loMaxVoltage
                // as power.
                if (ip.xWerte.Length == 3)
                {
                    var p2 = 0.9 * loMaxCurrent * loMaxVoltage;

                    intervallBeginn = new List<double>();
                    intervallEnd = new List<double>();
                    for (int i = 0; i < numberEntries; i++)
                    {
                        double omaxStep = loMaxVoltage * (numberEntries - i) / (1.0 * numberEntries);   // Test/Änder die Schrittweite
                        double currEnd = System.Math.Min(p2 / omaxStep, loMaxCurrent);   // der Strom für die Trägheit ist das Minimum aus der Dreieckfläche geteilt durch Spannung bzw dessen max Stromwert
                        currEnd *= eta;

                        intervallBeginn.Add(currEnd);
                        intervallEnd.Add(omaxStep);
                    }

                    iBegin = intervallBeginn.ToArray();
                    uEnd = intervallEnd.ToArray();

                    return new IsoInterpolation(iBegin, uEnd);
                }

                return ip;
            }
            // von hier ab ohne Optimierer
            return new IsoInterpolation(uVonIKennlinie.xWerte, uVonIKennlinie.yWerte);
        }

        /// <summary>
        /// Compares the first anzahlStraenge strings with the length of the first one. feld must
        /// hold at least that many strings.
        /// </summary>
        public static bool CheckStränge(int anzahlStraenge, List<List<IPvModul>> feld)
        {
            int lengthStrang = feld[0].Count;
            for (int i = 0; i < anzahlStraenge; i++)
            {
                if (!feld[i].Count.Equals(lengthStrang))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool AlleRefModsGleich(List<List<IPvModul>> feld)
        {
            // Every id of every module must equal the first id of the first module. feld must not
            // be empty.
            string refMod11 = feld[0][0].GetRefModWithPowerOptimizerComparer()[0];

            foreach (List<IPvModul> module in feld)
            {
                foreach (IPvModul module2 in module)
                {
                    foreach (string id in module2.GetRefModWithPowerOptimizerComparer())
                    {
                        if (!id.Equals(refMod11))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        public static bool AlleDiffusAbschattungenGleich(List<List<IPvModul>> feld)
        {
            var refVal = feld[0][0].GetDiffuseShadowComparer();
            foreach (List<IPvModul> module in feld)
            {
                foreach (IPvModul module2 in module)
                {
                    var diffuse = module2.GetDiffuseShadowComparer();
                    // Uses != on the comparer values, so whether this compares by value or by
                    // reference depends on the type GetDiffuseShadowComparer returns.
                    if (diffuse != refVal)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public static bool AlleUnverschattet(SimulationInfo info, List<List<IPvModul>> feld)
        {
            foreach (List<IPvModul> module in feld)
            {
                foreach (IPvModul module2 in module)
                {
                    if (module2.HasShadow(info.SimulationTime, info.StepSize))
                    {
                        return false;
                    }
                }
            }

            return true;

        }

    }
}
