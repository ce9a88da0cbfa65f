/*
 * Builds and edits a 2D roof layout of a roof outline, allocation fields and module rectangles,
 * all stored as invariant-culture strings. FillAndSerializeRoofAsXml copies module, orientation
 * and sun-position data into that layout and writes it as XML. ImportPhotoplan turns
 * semicolon-separated "x,y" rows into allocation fields. During an import,
 * BerechneAbstandDachkoordinaten must run first, because XAnzeige and YAnzeige add the offsets it
 * stores. Get_AbstandModule leaves measured module pitches in modulhoehe and modulbreite for
 * ImportPhotoplan to read.
 */
#region usings

using System;
using System.IO;
using Newtonsoft.Json;
using System.Linq;
using System.Xml.Serialization;
using QuareTix.Common;
using BravoMex.PV.ProjectModel;

#endregion


namespace BravoMex.PV.Models
{
    /// <summary>
    /// Opt-in serialisation means only Data takes part in JSON; the offset and pitch fields are
    /// working state for an import.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Roof2DModel
    {
        [JsonProperty]
        public Roof2D Data { get; set; }


        /// <summary>
        /// A new model starts with the sample roof from GetDefaultDataSource, not an empty layout.
        /// </summary>
        public Roof2DModel()
        {
            Data = GetDefaultDataSource();
        }


        /// <summary>
        /// Writes the roof object of areaModel as XML to path, after filling reference-module and
        /// project fields from the module, the area and the climate location.
        /// </summary>
        public static void FillAndSerializeRoofAsXml(ModuleAreaModel areaModel, ClimateLocationModel climateLocationModel, string path)
        {
            var module = areaModel.Data.PvModuleModel;
            var roof = areaModel.Data.Roof2DModel.Data;
            var roofProjectData = roof.Projektdaten;

            // Es kann vorkommen, dass Items in der xml-Datei fehlen. Dann kann man diese nicht überschreiben. Lösung: Wenn default nicht vorkommt, neues Objekt anlegen.
            bool reinitialiseReferencePvModule = false;
            // Orientation defaults are only filled in when no reference module exists yet; an
            // existing one keeps its stored angles and spacing.
            if (areaModel.Data.Roof2DModel.Data.ReferencePVModule == null)
            {
                areaModel.Data.Roof2DModel.Data.ReferencePVModule = new Roof2DReferencePVModule();
                reinitialiseReferencePvModule = true;
            }

            var referencePvModule = roof.ReferencePVModule;
            if (reinitialiseReferencePvModule)
            {
                referencePvModule.ID = module.Data.Id;
                referencePvModule.AbstandModuleX = "800.0";
                referencePvModule.AbstandModuleY = "500.0";
                // The mounting angle is the module tilt minus the roof tilt, e.g. 30° module tilt
                // on a 20° roof gives 10.
                referencePvModule.Aufstaenderungswinkel = (areaModel.Data.ModulneigungDirekteEingabe!.Value.ToFloat() - areaModel.Data.Roof2DModel.Data.Projektdaten.DachNeigung.ToFloat()).ToInvString();
                referencePvModule.Azimut = areaModel.Data.ModulausrichtungDirekteEingabe!.Value.ToInvString();
                referencePvModule.Neigung = areaModel.Data.ModulneigungDirekteEingabe!.Value.ToInvString();
                referencePvModule.OrientierungZumDach = "Quer";
                referencePvModule.IsFieldItemHorizontal = false.ToInvString();

                roofProjectData.AnlagenArt = areaModel.Data.EinbausituationDirekteEingabe!.Value.ToInvString();

                // Einzelne Feldpunkte sind nachher aufgeständerten Modulen zugeordnet. Gibt es keine aufgeständerten Module, werden alle Modulpunkte den entsprechenden Modulpunkten zugeordnet.
                if (areaModel.IsAufgestaendert)
                {
                    // The stored roof azimuth is rounded to a whole degree before
                    // AzimutToAusrichtung converts it for the site's hemisphere.
                    var azimut = roof.Projektdaten.Azimut_Dach.ToDouble().Round(0).ToInt();
                    roofProjectData.Azimut_Dach = areaModel.AzimutToAusrichtung(azimut, climateLocationModel.IsNorthernHemisphere).ToInvString();
                }
                else
                {
                    roofProjectData.Azimut_Dach = areaModel.Data.ModulausrichtungDirekteEingabe!.Value.ToInvString();
                }
            }

            // Must run before ID is overwritten below, because it compares the stored ID with the
            // current module; a freshly created reference module already carries the module ID and
            // so gets false.
            referencePvModule.IstNeuesPVModul = (new Guid(referencePvModule.ID.ToString()) != module.Data.Id).ToInvString();

            // Size, power, description and coordinates are refreshed on every call, whether or not
            // the reference module was just created.
            referencePvModule.Height = (module.HoeheInMetern()).ToInvString();
            referencePvModule.Width = (module.BreiteInMetern()).ToInvString();
            referencePvModule.ID = module.Data.Id;
            referencePvModule.PV_Power = (module.NennleistungInKw()).ToInvString();
            referencePvModule.PVModuleDescription = module.Data.Name;
            referencePvModule.Laengengrad = (climateLocationModel.Data.LongitudeInDegrees).ToInvString();
            referencePvModule.Breitengrad = (climateLocationModel.Data.LatitudeInDegrees).ToInvString();

            roofProjectData.HoehenWinkel = climateLocationModel.Data.LowestSunPositionAtNoon.ToInvString();
            roofProjectData.Datum = (climateLocationModel.DateOfLowestSunPosition).ToInvString();
            roofProjectData.ModulflaechenName = areaModel.Data.Name;

            // StreamWriter creates the file or overwrites an existing one at path; disposing it
            // flushes the XML.
            using (TextWriter writer = new StreamWriter(path))
            {
                var serializer = new XmlSerializer(typeof(Roof2D));
                serializer.Serialize(writer, roof);
            }
        }

        /// <summary>
        /// Returns the four corners of an axis-aligned rectangle in the order (xMin,yMin),
        /// (xMax,yMin), (xMax,yMax), (xMin,yMax), passing the strings through unchanged.
        /// </summary>
        private static PointType[] GetCorners(string xMin, string xMax, string yMin, string yMax)
        {
            return new[]
            {
                new PointType { X = xMin, Y = yMin},
                new PointType { X = xMax, Y = yMin},
                new PointType { X = xMax, Y = yMax},
                new PointType { X = xMin, Y = yMax}
            };
        }

        /// <summary>
        /// Builds a sample roof with one allocation field, 18 module rectangles in rows of four, a
        /// rectangular roof outline, side labels from resources and no restricted areas or edge
        /// distances.
        /// </summary>
        private Roof2D GetDefaultDataSource()
        {
            var roof2DData = new Roof2D
            {
                AllocationField = new Roof2DAllocationField[1],
                RestrictedArea = new RoofItemType[] { }
            };
            roof2DData.AllocationField[0] = new Roof2DAllocationField();
            var allocationField = roof2DData.AllocationField[0];
            allocationField.RoofItem = new RoofItemType { Point = GetCorners("8.2", "8.0", "13.0", "13.2"), Name = Infrastructure.Resources.Properties.Resources.RS_Belegungsfeld, IsBlocked = false.ToInvString() };
            allocationField.IsHorizontal = true.ToInvString();
            allocationField.AbstandModuleY = "0.0";
            allocationField.AbstandModuleX = "0.5";
            allocationField.AllocationFieldItems = new RoofItemType[18];
            double x1 = 11.75;
            double x2 = 13.43;
            double y1 = 7.7;
            double y2 = 8.7;
            // Each rectangle is 1.68 wide and 1.0 high, and x moves by exactly 1.68, so neighbours
            // touch; e.g. index 1 spans x 13.43 to 15.11.
            for (int index = 0; index < allocationField.AllocationFieldItems.Length; index++)
            {
                // Every fourth item starts a new row one unit lower by integer division: indices
                // 0–3 use y 7.7–8.7, 4–7 use 6.7–7.7, and 16–17 form a last row of two.
                if (index % 4 == 0)
                {
                    x1 = 11.75;
                    x2 = 13.43;
                    y1 = 7.7 - (index / 4);
                    y2 = 8.7 - (index / 4);
                }
                allocationField.AllocationFieldItems[index] = new RoofItemType();
                allocationField.AllocationFieldItems[index].Name = Infrastructure.Resources.Properties.Resources.RS_Belegungsfeld;
                allocationField.AllocationFieldItems[index].Point = GetCorners((x1).ToInvString(), (x2).ToInvString(), (y1).ToInvString(), (y2).ToInvString());
                x1 += 1.68;
                x2 += 1.68;
            }

            roof2DData.Projektdaten =  new Roof2DProjektdaten
            {
                s_links = Infrastructure.Resources.Properties.Resources.RS_GiebelseiteWest,
                s_rechts = Infrastructure.Resources.Properties.Resources.RS_GiebelSeiteOst,
                s_oben = Infrastructure.Resources.Properties.Resources.RS_First,
                s_unten = Infrastructure.Resources.Properties.Resources.RS_Traufe
            };

            roof2DData.Roof =  new Roof2DRoof();
            roof2DData.Roof.RoofItem = new RoofItemType { Point = GetCorners("7.8", "15.8", "4.0", "17.0"), Name = Infrastructure.Resources.Properties.Resources.RS_Dachansicht, Ofs = new PointType { X = "0.0", Y = "0.0" }, Color = "-16777216", IsBlocked = false.ToInvString() };
            // Empty arrays rather than null leave the serialised roof with no edge distances and
            // no restricted areas.
            roof2DData.Roof.RoofItem.Randabstand = new RoofItemTypeRandabstand[] { };
            return roof2DData;
        }

        /// <summary>
        /// Y-Verschiebung in Metern des Daches erstellt bei ImportPhotoplan (um Ecken des Daches bei (0/0) starten zu lassen)
        /// </summary>
        private double _UAbstandDachkoordinienY;

        /// <summary>
        /// X-Verschiebung in Metern des Daches erstellt bei ImportPhotoplan (um Ecken des Daches bei (0/0) starten zu lassen)
        /// </summary>
        private double _VAbstandDachkoordinienX;

        /// <summary>
        /// X- und Y-Abstand der Koordinaten bei Import aus Photoplan.
        /// Weist der Plan negative Koordinaten auf, werden alle Koordinaten um den Betrag der kleinsten X- bzw. Y-Koordinate verschoben.
        /// </summary>
        /// <param name="martix">Dach aus Photoplan</param>
        private void BerechneAbstandDachkoordinaten(string[] martix)
        {
            // The minima start at 0, so offsets stay 0 unless a coordinate is negative; a smallest
            // x of -3.5 gives an X offset of 3.5.
            _UAbstandDachkoordinienY = 0;
            _VAbstandDachkoordinienX = 0;

            foreach (var row in martix)
            {
                // Empty entries, such as the one after a trailing ';', are skipped; each remaining
                // entry must hold "x,y".
                foreach (var koordinate in row.Split(';').Where(koordinate => !koordinate.IsEmpty()).Select(koordinate => koordinate.Split(',')))
                {
                    _UAbstandDachkoordinienY = Math.Min(_UAbstandDachkoordinienY, koordinate[1].ToDouble());
                    _VAbstandDachkoordinienX = Math.Min(_VAbstandDachkoordinienX, koordinate[0].ToDouble());
                }
            }

            _UAbstandDachkoordinienY = Math.Abs(_UAbstandDachkoordinienY);
            _VAbstandDachkoordinienX = Math.Abs(_VAbstandDachkoordinienX);
        }

        /// <summary>
        /// Builds one allocation field outline per roof line and sets the roof rectangle to the
        /// bounding box of all shifted points.
        /// </summary>
        private void SetDachCorners(Roof2D dataSource, string[] dachkoordinaten)
        {
            // highestX and highestY start at 0 because shifted coordinates are not negative;
            // lowestX and lowestY start at MaxValue so the first point sets them.
            var lowestX = double.MaxValue;
            var lowestY = double.MaxValue;
            var highestX = 0.0;
            var highestY = 0.0;
            // Replaces all existing allocation fields with one field per roof row, which
            // ImportPhotoplan later addresses by the same index.
            dataSource.AllocationField = new Roof2DAllocationField[dachkoordinaten.Length];
            for (var i = 0; i < dachkoordinaten.Length; i++)
            {
                var dachlinie = dachkoordinaten[i].Split(';');

                dataSource.AllocationField[i] = new Roof2DAllocationField();
                // Sizing the point array at one less than the split count relies on each row
                // ending with ';'; e.g. "1,2;3,4;" splits into three entries and gives two points.
                dataSource.AllocationField[i].RoofItem = new RoofItemType
                {
                    Point = new PointType[dachlinie.Length - 1],
                    Name = Infrastructure.Resources.Properties.Resources.RS_Belegungsfeld
                    
                };

                for (var j = 0; j < dachlinie.Length; j++)
                {
                    if (dachlinie[j].IsEmpty())
                    {
                        continue;
                    }

                    var koordinaten = dachlinie[j].Split(',');
                    lowestX = Math.Min(lowestX, XAnzeige(koordinaten[0]).ToDouble());
                    highestX = Math.Max(highestX, XAnzeige(koordinaten[0]).ToDouble());
                    lowestY = Math.Min(lowestY, YAnzeige(koordinaten[1]).ToDouble());
                    highestY = Math.Max(highestY, YAnzeige(koordinaten[1]).ToDouble());
                    dataSource.AllocationField[i].RoofItem.Point[j] = new PointType
                    {
                        X = XAnzeige(koordinaten[0]),
                        Y = YAnzeige(koordinaten[1])
                    };
                }
            }

            // Dachkoordinaten setzen
            dataSource.Roof.RoofItem.Point[0].X = lowestX.ToInvString();
            // Requires the roof outline to already hold four points, as the default roof does;
            // they are overwritten with the bounding box in GetCorners order.
            dataSource.Roof.RoofItem.Point[0].Y = lowestY.ToInvString();
            dataSource.Roof.RoofItem.Point[1].X = highestX.ToInvString();
            dataSource.Roof.RoofItem.Point[1].Y = lowestY.ToInvString();
            dataSource.Roof.RoofItem.Point[2].X = highestX.ToInvString();
            dataSource.Roof.RoofItem.Point[2].Y = highestY.ToInvString();
            dataSource.Roof.RoofItem.Point[3].X = lowestX.ToInvString();
            dataSource.Roof.RoofItem.Point[3].Y = highestY.ToInvString();
        }

        /// <summary>
        /// positioniert die X-Koordinaten bzw. YKoordinaten
        /// </summary>
        private string XAnzeige(string x)
        {
            // Shifts a raw coordinate by the offset from BerechneAbstandDachkoordinaten, e.g.
            // "-3.5" with offset 3.5 gives "0".
            return (x.ToDouble() + _VAbstandDachkoordinienX).ToInvString();
        }

        private string YAnzeige(string y)
        {
            return (y.ToDouble() + _UAbstandDachkoordinienY).ToInvString();
        }

        /// <summary>
        /// Measured module pitch along x, written by Get_AbstandModule and read by ImportPhotoplan;
        /// modulbreite below is the pitch along y.
        /// </summary>
        private double modulhoehe;
        private double modulbreite;
        /// <summary>
        /// Runs the offset calculation, then the roof outline, then each module row;
        /// modulkoordinaten row i fills AllocationField[i], so it needs no more rows than
        /// dachkoordinaten.
        /// </summary>
        public void ImportPhotoplan(Roof2D roofData, double heightModul, double widthModul, string[] dachkoordinaten, string[] modulkoordinaten)
        {
            BerechneAbstandDachkoordinaten(dachkoordinaten);
            SetDachCorners(roofData, dachkoordinaten);
            roofData.Roof.RoofItem.Randabstand = new RoofItemTypeRandabstand[] { };
            roofData.RestrictedArea = new RoofItemType[] { };

            for (var i = 0; i < modulkoordinaten.Length; i++)
            {
                var infoAreaFields = modulkoordinaten[i].Split(';');
                // As with the roof rows, the last split entry is taken to be the empty one after a
                // trailing ';'.
                roofData.AllocationField[i].AllocationFieldItems = new RoofItemType[infoAreaFields.Length - 1];

                // Sets IsHorizontal on the field and the measured pitches, which the spacing lines
                // below depend on.
                Get_AbstandModule(heightModul, widthModul, roofData.AllocationField[i], infoAreaFields);
                bool isHorizontal = roofData.AllocationField[i].IsHorizontal.ToBool();

                // A horizontal field lays heightModul along x and widthModul along y; otherwise
                // the two are swapped.
                var height = isHorizontal ? heightModul : widthModul;
                var width = isHorizontal ? widthModul : heightModul;
                // Spacing is measured pitch minus module extent; e.g. heightModul 1.7, horizontal,
                // x pitch 1.72 gives AbstandModuleX 0.02.
                roofData.AllocationField[i].AbstandModuleX = (modulhoehe - height).ToInvString();
                roofData.AllocationField[i].AbstandModuleY = (modulbreite - width).ToInvString();

                for (var j = 0; j < infoAreaFields.Length - 1; j++)
                {
                    if (infoAreaFields[j].IsEmpty())
                    {
                        continue;
                    }

                    // Each entry is the lower-left corner of one module; the rectangle extends by
                    // height along x and width along y, with points in the order (min,min),
                    // (min,max), (max,max), (max,min).
                    roofData.AllocationField[i].AllocationFieldItems[j] = new RoofItemType
                    {
                        Point = new PointType[4]
                    };
                    var koordinaten = infoAreaFields[j].Split(',');
                    var xMin = XAnzeige(koordinaten[0]);
                    var yMin = YAnzeige(koordinaten[1]);
                    // Applies the same shift as XAnzeige, plus the module extent.
                    var xMax = (koordinaten[0].ToDouble() + height + _VAbstandDachkoordinienX).ToInvString();
                    var yMax = (koordinaten[1].ToDouble() + width + _UAbstandDachkoordinienY).ToInvString();

                    roofData.AllocationField[i].AllocationFieldItems[j].Point[0] = new PointType { X = xMin, Y = yMin };
                    roofData.AllocationField[i].AllocationFieldItems[j].Point[1] = new PointType { X = xMin, Y = yMax };
                    roofData.AllocationField[i].AllocationFieldItems[j].Point[2] = new PointType { X = xMax, Y = yMax };
                    roofData.AllocationField[i].AllocationFieldItems[j].Point[3] = new PointType { X = xMax, Y = yMin };
                }
            }
        }

        /// <summary>
        /// Finds the module pitch from consecutive corner points and decides the field's
        /// orientation. An x step within 0.5 of either module dimension is taken as modulhoehe, and
        /// a y step as modulbreite. Values below 0.1 count as not found. The scan stops when both
        /// values are found or the pairs run out.
        /// </summary>
        private void Get_AbstandModule(double _heightModul, double _widthModul, Roof2DAllocationField Belegungsfeld, string[] infoAreaFields)
        {
            // With fewer than two entries there is no pair to measure, so the pitches and
            // IsHorizontal are left unchanged.
            if (infoAreaFields.Length < 2)
            {
                return;
            }

            modulbreite = 0;
            modulhoehe = 0;

            for (var i = 0; i < infoAreaFields.Length - 1; i++)
            {
                var koordinaten = infoAreaFields[i].Split(',');

                // neue Punkte dürfen nur ausgelesen werden, wenn noch die maximalen Modulabstände noch nicht ausgelesen wurden
                if (i + 1 >= infoAreaFields.Length - 1 || (modulhoehe >= 0.1 && modulbreite >= 0.1))
                {
                    break;
                }

                // Example: heightModul 1.7, widthModul 1.0 and "0,0;1.72,0;3.44,0;" give an x step
                // of 1.72, so modulhoehe becomes 1.72, while y steps of 0 leave modulbreite at 0.
                var koordinatenNaechster = infoAreaFields[i + 1].Split(',');

                // neue Punkte dürfen nur ausgelesen werden, wenn noch das maximale Modulabstände noch nicht ausgelesen wurde
                if (modulhoehe < 0.1)
                {
                    var dif_modulbreite = koordinatenNaechster[0].ToDouble() - koordinaten[0].ToDouble();
                    // Steps to the left or across rows are negative or far off and do not match,
                    // so only a forward neighbour sets a pitch.
                    if (Math.Abs(dif_modulbreite - _heightModul) < 0.5 || (Math.Abs(dif_modulbreite - _widthModul) < 0.5))
                    {
                        modulhoehe = dif_modulbreite;
                    }
                }

                // neue Punkte dürfen nur ausgelesen werden, wenn noch das maximale Modulabstände noch nicht ausgelesen wurde
                if (modulbreite < 0.1)
                {
                    var dif_modulhoehe = koordinatenNaechster[1].ToDouble() - koordinaten[1].ToDouble();
                    if (Math.Abs(dif_modulhoehe - _heightModul) < 0.5 || (Math.Abs(dif_modulhoehe - _widthModul) < 0.5))
                    {
                        modulbreite = dif_modulhoehe;
                    }
                }
            }

            // With only an x pitch, the field is horizontal when that pitch matches heightModul
            // within 0.5; in the example, 1.72 against 1.7 gives true.
            if (modulbreite < 0.1)
            {
                Belegungsfeld.IsHorizontal = Math.Abs(modulhoehe - _heightModul) < 0.5;
            }
            else 
                if (modulhoehe < 0.1)
            {
                // With only a y pitch, the field is horizontal when that pitch matches widthModul
                // within 0.5.
                Belegungsfeld.IsHorizontal = Math.Abs(modulbreite - _widthModul) < 0.5;
            }
            else
            {
                // With both pitches, the field is horizontal when the x pitch is the larger one.
                Belegungsfeld.IsHorizontal = modulhoehe > modulbreite;
            }
        }
    }
}
