/*
 * Holds monthly irradiance values in a table indexed by orientation, tilt and month, sized 8 × 5 ×
 * 12 by the constructor. ReadMonatlicheEinstrahlungen fills it from a semicolon-separated file.
 * Writetofile dumps it back out as text.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace QuareTix.PV.Main
{
    public class ENeVMeteo
    {
        public int[,,] MonatlicheEinstrahlung;

        public void Writetofile(string filename)
        {
            // Silently skips writing when the target directory is missing.
            if (!Directory.Exists(Path.GetDirectoryName(filename)))
            {
                return;
            }

            List<string> values = new List<string>();
            string temp = "";
            // For every orientation and every tilt it writes a blank line and then one line with
            // twelve values, each preceded by a semicolon.
            foreach (Himmelsrichtungen ori in Enum.GetValues(typeof(Himmelsrichtungen)))
            {
                values.Add("");
                foreach (Neigungen neig in Enum.GetValues(typeof(Neigungen)))
                {
                    values.Add("");
                    for (int i = 1; i < 13; i++)
                    {
                        temp += ";" + MonatlicheEinstrahlung[(byte)ori, (byte)neig, i - 1];
                    }
                    values.Add(temp);
                    temp = "";
                }
            }
            File.WriteAllLines(filename, values);
        }

        // Einstrahlungswerte aus Datei laden
        public void ReadMonatlicheEinstrahlungen(String filename)
        {
            using (StreamReader sr = new StreamReader(filename))
            {
                // The first line is skipped. The second line supplies the tilt-0 values, and the
                // same line is reused for every orientation.
                sr.ReadLine();
                string einstellungsZeile = sr.ReadLine();
                foreach (Himmelsrichtungen ori in Enum.GetValues(typeof(Himmelsrichtungen)))
                {
                    // This line is read once per orientation but never parsed, because tilt 0
                    // replaces it and the later tilts read fresh lines.
                    string zeile = sr.ReadLine();
                    foreach (Neigungen neig in Enum.GetValues(typeof(Neigungen)))
                    {
                        if ((byte)neig == 0)
                            zeile = einstellungsZeile;
                        else
                            zeile = sr.ReadLine();
                        // Field 0 of each line is ignored, and fields 1 to 12 become the months.
                        // int.Parse throws on a non-integer field, and a line with fewer than 13
                        // fields throws as well.
                        string[] zeilenTeile = zeile.Split(';');

                        for (int i = 1; i < 13; i++)
                            MonatlicheEinstrahlung[(byte)ori, (byte)neig, i - 1] = int.Parse(zeilenTeile[i]);
                    }
                }
            }
        }


        // Konstruktor
        public ENeVMeteo()
        {
            MonatlicheEinstrahlung = new int[8, 5, 12];
        }
    }
}
