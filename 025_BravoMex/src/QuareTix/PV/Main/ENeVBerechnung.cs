/*
 * Estimates the monthly and yearly photovoltaic energy of one module area from a table of monthly
 * irradiance values, which the constructor loads from a file into an ENeVMeteo instance.
 * CalculateENevPVEnergy maps the azimuth and tilt to table indices through getHimmelsrichtung and
 * getNeigung. It then takes one factor per cell type from getKpk and a performance factor from
 * fperf. For each month it multiplies the irradiance-derived hours by area, that factor and the
 * performance factor. Every call overwrites MonthlyValues, YearlyValue, fp, Himmelsrichtung and
 * Neigung, so callers must read the monthly results before calculating the next area.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Resources = BravoMex.Infrastructure.Resources;

namespace QuareTix.PV.Main
{
    public class ENeVBerechnung
    {
        /// <summary>
        /// Performance factor from the last calculation, exposed through fp.
        /// </summary>
        private double fp_performanceRatio;


        /// <summary>
        /// Reads the irradiance file immediately, so errors from opening or parsing it propagate
        /// out of the constructor and no instance is created.
        /// </summary>
        public ENeVBerechnung(String filename)
        {
            MonthlyValues = new double[12];
            for (int i = 0; i < 12; i++)
                MonthlyValues[i] = 0.0;
            YearlyValue = 0.0;

            meteo = new ENeVMeteo();
            meteo.ReadMonatlicheEinstrahlungen(filename);
        }

        /// <summary>
        /// Does nothing when the target directory does not exist. Otherwise it writes a single line
        /// made of twelve values, each preceded by a semicolon. The numbers are formatted with the
        /// current culture by string concatenation.
        /// </summary>
        public void Writetofile(string filename)
        {
            if(!Directory.Exists(Path.GetDirectoryName(filename)))
            {
                return;
            }

            List<string> values = new List<string>();
            string temp = string.Empty;
            for (int i = 1; i < 13; i++)
            {
                temp += ";" + this.MonthlyValues[i - 1];
            }
            values.Add(temp);
            File.WriteAllLines(filename, values);
        }

        public double[] MonthlyValues
        {
            get { return _monthlyValues; }
            set { _monthlyValues = value; }
        }

        public double YearlyValue
        {
            get { return _yearlyValue; }
            set { _yearlyValue = value; }
        }

        public double fp
        {
            get { return fp_performanceRatio; }
            set { fp_performanceRatio = value; }
        }

        public MyPoint Himmelsrichtung
        {
            get { return _himmelsrichtung; }
            set { _himmelsrichtung = value; }
        }

        public MyPoint Neigung
        {
            get { return _neigung; }
            set { _neigung = value; }
        }

        /// <summary>
        /// Cell type ids without their own case, including 3 to 7, fall back to the same factor as
        /// id 0.
        /// </summary>
        public static double getKpk(int celltype)
        {
            switch (celltype)
            {
                case 0://"polykristalliner Siliziumabsorber"
                    return 0.182;

                case 1://"monokristalliner Siliziumabsorber"
                    return 0.166;

                case 2://Dünnschicht - kristalliner Silizium
                    return 0.0555;

                case 10://cigs
                case 11://cdte
                    return 0.065;

                case 8://4JCpv
                case 9://5JCpv
                    return 0.090;

                default:
                    return 0.182;
            }
        }
        /// <summary>
        /// Cell types 7, 10 and 11 use their own table; all others share the second one. In both
        /// tables, hinterlueftung 0 and 1 give the same value, 2 gives a lower one, and any other
        /// value gives 0.8.
        /// </summary>
        public static double fperf(int Celltype, int hinterlueftung)
        {
            if (Celltype == 7 || Celltype == 10 || Celltype == 11)
            {
                if (hinterlueftung == 0 || hinterlueftung == 1)
                    return 0.77;
                else
                    if (hinterlueftung == 2)
                    return 0.75;
                else
                    return 0.8;

            }
            if (hinterlueftung == 0 || hinterlueftung == 1)
                return 0.75;
            else
                if (hinterlueftung == 2)
                return 0.7;
            else
                return 0.8;
        }

        /// <summary>
        /// Resets YearlyValue before summing, but MonthlyValues is overwritten month by month
        /// rather than cleared. The int orient and neig are widened to double for the sector
        /// lookups.
        /// </summary>
        public double CalculateENevPVEnergy(double flaeche, int celltype, int hinterlueftung, int orient, int neig)
        {
            double kpk = getKpk(celltype);
            double temp = flaeche * kpk;
            fp = fperf(celltype, hinterlueftung);
            YearlyValue = 0.0;
            Himmelsrichtung = getHimmelsrichtung(orient);
            Neigung = getNeigung(neig);
            for (int i = 0; i < 12; i++)
            {
                // The indices from getHimmelsrichtung and getNeigung must fall within the 8 × 5 ×
                // 12 table and must match the enum byte values used when the table was loaded.
                int einstrahlung = this.meteo.MonatlicheEinstrahlung[this.Himmelsrichtung.Int, this.Neigung.Int, i];
                // Uses the non-leap year 2014, so February always counts 28 days. For example, an
                // irradiance of 100 in January gives 100 × 31 × 24 / 1000 = 74.4. With area 10,
                // cell type 0 (factor 0.182) and hinterlueftung 0 (0.75), the month yields 74.4 ×
                // 1.82 × 0.75 = 101.556.
                double stunden = ((double)einstrahlung) * ((double)DateTime.DaysInMonth(2014, i + 1)) * 24.0 / 1000.0;

                MonthlyValues[i] = BerechnungE(stunden, temp, fp);
                YearlyValue += MonthlyValues[i];
            }
            return YearlyValue;
        }
        /// <summary>
        /// Upper bounds are inclusive: 15 maps to 0 and 37.5 to 1. Negative tilts fall into class
        /// 0. Anything above 75, and NaN because every comparison fails, ends in class 4.
        /// </summary>
        public static MyPoint getNeigung(double Neig)
        {
            MyPoint n = new MyPoint();
            if (Neig <= 15.0)
            {
                n.Int = 0;
                n.Wert = Resources.Properties.Resources.RS_Flach;
                return n;
            }
            if (Neig > 15.0 && Neig <= 37.5)
            {
                n.Int = 1;
                n.Wert = Resources.Properties.Resources.RS_Moderat;
                return n;
            }
            if (Neig > 37.5 && Neig <= 52.5)
            {
                n.Int = 2;
                n.Wert = Resources.Properties.Resources.RS_Mittel;
                return n;
            }
            if (Neig > 52.5 && Neig <= 75.0)
            {
                n.Int = 3;
                n.Wert = Resources.Properties.Resources.RS_Steil;
                return n;
            }
            n.Int = 4;
            n.Wert = Resources.Properties.Resources.RS_Vertikal;
            return n;
        }
        /// <summary>
        /// Splits the circle into 45° sectors, each closed at the lower bound and open at the upper
        /// one. For example, 180 lies in [157.5, 202.5) and gives 0. Everything unmatched becomes
        /// 7: that covers [337.5, 360), [0, 22.5), and also negative values or values of 360 and
        /// above.
        /// </summary>
        public static MyPoint getHimmelsrichtung(double orient)
        {
            MyPoint h = new MyPoint();
            if (orient >= 157.5 && orient < 202.5)
            {
                h.Int = 0;
                h.Wert = Resources.Properties.Resources.RS_Süd;
                return h;
            }
            if (orient >= 112.5 && orient < 157.5)
            {
                h.Int = 1;
                h.Wert = Resources.Properties.Resources.RS_SüdOst;
                return h;
            }
            if (orient >= 202.5 && orient < 247.5)
            {
                h.Int = 2;
                h.Wert = Resources.Properties.Resources.RS_SüdWest;
                return h;
            }
            if (orient >= 67.5 && orient < 112.5)
            {
                h.Int = 3;
                h.Wert = Resources.Properties.Resources.RS_Ost;
                return h;
            }
            if (orient >= 247.5 && orient < 292.5)
            {
                h.Int = 4;
                h.Wert = Resources.Properties.Resources.RS_West;
                return h;
            }
            if (orient >= 292.5 && orient < 337.5)
            {
                h.Int = 5;
                h.Wert = Resources.Properties.Resources.RS_NordWest;
                return h;
            }
            if (orient >= 22.5 && orient < 67.5)
            {
                h.Int = 6;
                h.Wert = Resources.Properties.Resources.RS_NordOst;
                return h;
            }
            h.Int = 7;
            h.Wert = Resources.Properties.Resources.RS_Nord;
            return h;
        }

        double BerechnungE(double Einstrahlung, double flaeche, double performance)
        {
            return Einstrahlung * flaeche * performance;
        }

        private double[] _monthlyValues;
        private double _yearlyValue;
        private MyPoint _himmelsrichtung = null;
        private MyPoint _neigung = null;
        /// <summary>
        /// Filled once in the constructor and read by every later calculation on this instance.
        /// </summary>
        private readonly ENeVMeteo meteo;
    }
}
