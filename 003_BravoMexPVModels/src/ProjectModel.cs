/*
 * Holds a PV project's root model and the 2D plan drawing primitives. ProjectModel builds every
 * sub-model up front, saves itself to a JSON string and loads a new instance back. Its read-only
 * flags combine SystemTypeInfo switches, the first battery system and 3D and meteo data into
 * yes/no answers about the configured system. The plan classes form a hierarchy: a PlanElement has
 * an anchor point, colours, a layer and four port lists, and each subclass computes its own
 * bounding box. PlanBlock nests child elements relative to its own anchor. Layers.List must be
 * filled before StandardVektoren creates shapes or reads LegendenLayer, because those look layers
 * up by enum index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using BravoMex.PV.Models.Enums;
using Newtonsoft.Json;
using QuareTix.Common.Helper;
using SharpDX;
using Color = System.Drawing.Color;

namespace BravoMex.PV.Models
{
    public class ProjectModel
    {
        /// <summary>
        /// Construction order matters: AllInverterModel needs the Id of the first module area of
        /// the new PvGeneratorModel, and AllCablesModel needs both AllInverterModel and
        /// SystemTypeInfo, so those must already exist when their lines run.
        /// </summary>
        public ProjectModel()
        {
            this.ProgramsUsedToEditProject = new List<string>();
            this.BackupGeneratorModel = new BackupGeneratorModel();
            this.BatterySystemModel = new BatterySystemModel();
            this.ClusterConfigurationModel = new ClusterConfigurationModel();
            this.ConsumptionModel = new ConsumptionModel();
            this.ElectricVehiclesModel = new ElectricVehiclesModel();
            this.ProjectInfoModel = new ProjectInfoModel();
            this.SystemTypeInfo = new SystemTypeInfo();
            this.MeteoModel = new MeteoModel();
            this.AcGridModel = new AcGridModel();
            this.PvGeneratorModel = new PvGeneratorModel();
            this.Visual3DModel = new Visual3DModel();
            this.ResultModel = new ResultModel();
            this.ReportModel = new ReportModel();
            // Relies on a freshly created PvGeneratorModel already holding at least one module
            // area; index 0 is read directly.
            this.AllInverterModel = new AllInverterModel(this.PvGeneratorModel.Data.ModuleAreaList[0].Data.Id);
            this.AllCablesModel = new AllCablesModel(this.AllInverterModel, this.SystemTypeInfo);
            this.StuecklistenModel = new StuecklistenModel();
            this.EconomyModel = new EconomyModel();
            this.ThermalModel = new ThermalModel();
        }

        /// <summary>
        /// Has no setter, so the list can only be changed through its contents; Save adds to it.
        /// </summary>
        public List<string> ProgramsUsedToEditProject { get; }

        public BackupGeneratorModel BackupGeneratorModel { get; set; }
        public BatterySystemModel BatterySystemModel { get; set; }
        public AllCablesModel AllCablesModel { get; set; }
        public ClusterConfigurationModel ClusterConfigurationModel { get; set; }
        public ConsumptionModel ConsumptionModel { get; set; }
        public ElectricVehiclesModel ElectricVehiclesModel { get; set; }
        public ProjectInfoModel ProjectInfoModel { get; set; }
        public SystemTypeInfo SystemTypeInfo { get; set; }
        public MeteoModel MeteoModel { get; set; }
        public AcGridModel AcGridModel { get; set; }
        public PvGeneratorModel PvGeneratorModel { get; set; }
        public Visual3DModel Visual3DModel { get; set; }
        public ResultModel ResultModel { get; set; }
        public ReportModel ReportModel { get; set; }
        public EconomyModel EconomyModel { get; set; }
        public AllInverterModel AllInverterModel { get; set; }
        public StuecklistenModel StuecklistenModel { get; set; }
        public ThermalModel ThermalModel { get; set; }

        /// <summary>
        /// Whether module and inverter data changed after the last calculation; not saved.
        /// </summary>
        [JsonIgnore]
        public ProductDataModel ProductDataModel { get; } = new ProductDataModel();

        /// <summary>
        /// Records the calling program only once, at the front, then serializes the whole model
        /// with Newtonsoft. Example: with ["A"], Save("B") gives ["B","A"], and a later Save("A")
        /// leaves the order unchanged. ProductDataModel is skipped by JsonIgnore, but Newtonsoft
        /// also writes the public read-only flags below, so their getters run during serialization.
        /// </summary>
        public string Save(string programUsedToEditProject)
        {
            if (!this.ProgramsUsedToEditProject.Contains(programUsedToEditProject))
            {
                this.ProgramsUsedToEditProject.Insert(0, programUsedToEditProject);
            }
            var serialized = JsonConvert.SerializeObject(this);
            return serialized;
        }

        /// <summary>
        /// Leaves this instance untouched and returns a newly deserialized model, so the caller
        /// must use the return value.
        /// </summary>
        public ProjectModel Load(string loadString)
        {
            return JsonConvert.DeserializeObject<ProjectModel>(loadString);
        }

        public bool SystemHasOnlyPv
        {
            get
            { return !this.SystemTypeInfo.HasConsumption; }
        }

        public bool SystemHasConsumption
        {
            get
            { return this.SystemTypeInfo.HasConsumption; }
        }

        /// <summary>
        /// True only when the economy balancing model's feed-in concept is NetMetering.
        /// </summary>
        public bool EinspeiseKonzeptNetmetering
        {
            get
            {
                return this.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Enums.Einspeisekonzept.NetMetering;
            }
        }

        /// <summary>
        /// Consumption with no electric car, no battery and no thermal part.
        /// </summary>
        public bool SystemHasOnlyPvAndConsumption
        {
            get
            {
                return (this.SystemTypeInfo.HasConsumption &&
                !this.SystemTypeInfo.HasElectricCar &&
                !this.SystemTypeInfo.HasBatterySystem &&
                !this.SystemTypeInfo.HasThermal);
            }
        }

        /// <summary>
        /// Ignores whether a car or battery is also present.
        /// </summary>
        public bool SystemHasPvConsumptionAndThermal
        {
            get
            {
                return (this.SystemTypeInfo.HasConsumption && this.SystemTypeInfo.HasThermal);
            }
        }

        /// <summary>
        /// Thermal is not checked here, so a thermal system can still make this true.
        /// </summary>
        public bool SystemHasOnlyPvConsumptionAndElectricCar
        {
            get
            { return (this.SystemTypeInfo.HasConsumption && this.SystemTypeInfo.HasElectricCar && !this.SystemTypeInfo.HasBatterySystem); }
        }

        public bool SystemHasElectricCar
        {
            get
            { return (this.SystemTypeInfo.HasElectricCar); }
        }

        public bool SystemHasOnlyPvConsumptionAndAcBattery
        {
            get
            {
                // AC or DC is decided only by IsAcCoupling of the first battery system. Because &&
                // short-circuits, the battery list is read only after HasBatterySystem is true.
                return (this.SystemTypeInfo.HasConsumption && !this.SystemTypeInfo.HasElectricCar && this.SystemTypeInfo.HasBatterySystem && this.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling);
            }
        }

        public bool SystemHasAcBattery
        {
            // Unlike the Only variants, this does not look at consumption or electric car.
            get
            { return (this.SystemTypeInfo.HasBatterySystem && this.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling); }
        }

        public bool SystemHasOnlyPvConsumptionAndDcBattery
        {
            get
            {
                // Same as the AC variant above with IsAcCoupling negated.
                return (this.SystemTypeInfo.HasConsumption && !this.SystemTypeInfo.HasElectricCar && this.SystemTypeInfo.HasBatterySystem && !this.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling);
            }
        }

        public bool SystemHasDcBattery
        {
            get
            { return (this.SystemTypeInfo.HasBatterySystem && !this.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling); }
        }

        public bool SystemHasPvConsumptionElectricCarAndAcBattery
        {
            // All three of consumption, car and battery must be set; the coupling type again comes
            // from the first battery.
            get
            { return (this.SystemTypeInfo.HasConsumption && this.SystemTypeInfo.HasElectricCar && this.SystemTypeInfo.HasBatterySystem && this.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling); }
        }

        public bool SystemHasPvConsumptionElectricCarAndDcBattery
        {
            get { return (this.SystemTypeInfo.HasConsumption && this.SystemTypeInfo.HasElectricCar && this.SystemTypeInfo.HasBatterySystem && !this.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling); }
        }

        /// <summary>
        /// A 3D project whose PV generator has no module areas yet.
        /// </summary>
        public bool ProjectIs3DAndPvGeneratorIsEmpty
        {
            get
            {
                return this.SystemTypeInfo.Has3D && PvGeneratorIsEmpty;
            }
        }

        public bool PvGeneratorIsEmpty
        {
            get
            {
                return this.PvGeneratorModel.Data.ModuleAreaList.Count == 0;
            }
        }

        /// <summary>
        /// An empty 3D project returns false before any distance is computed. Otherwise it compares
        /// the 3D model's coordinates with the climate location in km, strictly above 5. Example:
        /// 5.0 km gives false, 5.1 km gives true. Non-3D projects also reach the distance check.
        /// </summary>
        public bool MeteoLocationOfHostDiffersFrom3D
        {
            get
            {
                if (ProjectIs3DAndPvGeneratorIsEmpty)
                {
                    return false;
                }

                var distance = MathHelper.GetDistanceBetweenTwoCoordinatesInKm(Visual3DModel.Data.Latitude, Visual3DModel.Data.Longitude,
                    MeteoModel.Data.ClimateLocationModel.Data.LatitudeInDegrees, MeteoModel.Data.ClimateLocationModel.Data.LongitudeInDegrees);
                return distance > 5;
            }
        }

        /// <summary>
        /// Both shading flags require a 3D project with at least one module area.
        /// </summary>
        public bool ProjectIs3DNotEmptyAndHasNoShading
        {
            get
            {
                return SystemTypeInfo.Has3D && !PvGeneratorIsEmpty && Visual3DModel.Data.IsShadingMissing;
            }
        }

        public bool ProjectIs3DNotEmptyAndShadingSimulationWasSkipped
        {
            get
            {
                return SystemTypeInfo.Has3D && !PvGeneratorIsEmpty && Visual3DModel.Data.IsSimulationSkipped;
            }
        }

        /// <summary>
        /// Unlike the two flags above, this does not check whether the generator is empty.
        /// </summary>
        public bool ProjectIs3DAndHasCompleteCables
        {
            get
            {
                return SystemTypeInfo.Has3D && Visual3DModel.Data.HasCompleteCables;
            }
        }
    }
    /// <summary>
    /// KnownType lets the data contract serializer write subclass instances held as PlanElement,
    /// for example inside PlanBlock.PlanElements. IsReference keeps shared objects, such as one
    /// PlanLayer used by many elements, as a single shared instance.
    /// </summary>
    [KnownType(typeof(PlanCircle))]
    [DataContract(IsReference = true, Namespace = "")]
    [KnownType(typeof(PlanBlock))]
    [KnownType(typeof(PlanPolygon))]
    [KnownType(typeof(PlanText))]
    public class PlanElement
    {
        /// <summary>
        /// Data contract deserialization does not run constructors, so the defaults set below apply
        /// only to elements created in code.
        /// </summary>
        [DataMember] public string Bezeichnung;
        [DataMember] public List<Vector2> BottomPorts;
        [DataMember] public Color FillColor;
        [DataMember] public Guid Id;
        [DataMember] public PlanLayer Layer;
        [DataMember] public List<Vector2> LeftPorts;
        [DataMember] public Color LineColor;
        [DataMember] public Vector2 OrtsVector;
        [DataMember] public List<Vector2> RightPorts;
        [DataMember] public List<Vector2> TopPorts;

        /// <summary>
        /// Defaults are white fill, black line, a fresh Guid and empty port lists. Layer stays null
        /// until a caller or a StandardVektoren factory sets it.
        /// </summary>
        public PlanElement(Vector2 ortsVector)
        {
            this.BottomPorts = new List<Vector2>();
            this.FillColor = Color.White;
            this.Id = Guid.NewGuid();
            this.LeftPorts = new List<Vector2>();
            this.LineColor = Color.Black;
            this.RightPorts = new List<Vector2>();
            this.TopPorts = new List<Vector2>();
            this.OrtsVector = ortsVector;
        }

        /// <summary>
        /// Same defaults as above, but OrtsVector stays at the zero vector.
        /// </summary>
        public PlanElement()
        {
            this.BottomPorts = new List<Vector2>();
            this.FillColor = Color.White;
            this.Id = Guid.NewGuid();
            this.LeftPorts = new List<Vector2>();
            this.LineColor = Color.Black;
            this.RightPorts = new List<Vector2>();
            this.TopPorts = new List<Vector2>();
        }


        /// <summary>
        /// The base box is a single point at OrtsVector, so Width and Height are 0 unless a
        /// subclass overrides Box.
        /// </summary>
        public virtual BoundingBox Box()
        {
            return new BoundingBox(new Vector3(this.OrtsVector, 0), new Vector3(this.OrtsVector, 0));
        }

        /// <summary>
        /// Calls the virtual Box, so the result follows the concrete subclass.
        /// </summary>
        public float Height
        {
            get { var box = Box(); return box.Maximum.Y - box.Minimum.Y; }
        }

        public float Width
        {
            get { var box = Box(); return box.Maximum.X - box.Minimum.X; }
        }
    }

    /// <summary>
    /// Children are placed relative to the block's OrtsVector, so moving the block moves all of
    /// them.
    /// </summary>
    [DataContract(IsReference = true, Namespace = "")]
    public class PlanBlock : PlanElement
    {
        [DataMember] public string BlockName;
        [DataMember] public List<PlanElement> PlanElements;

        public PlanBlock()
        {
            this.PlanElements = new List<PlanElement>();
        }

        public PlanBlock(Vector2 ortsVector) : base(ortsVector)
        {
            this.PlanElements = new List<PlanElement>();
        }

        /// <summary>
        /// Each Moved property builds a new list shifted by OrtsVector, so editing the returned
        /// list does not change the stored ports.
        /// </summary>
        public List<Vector2> MovedBottomPorts
        {
            get { return BottomPorts.Select(a => a + this.OrtsVector).ToList(); }
        }

        public List<Vector2> MovedLeftPorts
        {
            get { return LeftPorts.Select(a => a + this.OrtsVector).ToList(); }
        }

        public List<Vector2> MovedRightPorts
        {
            get { return RightPorts.Select(a => a + this.OrtsVector).ToList(); }
        }

        public List<Vector2> MovedTopPorts
        {
            get { return TopPorts.Select(a => a + this.OrtsVector).ToList(); }
        }

        /// <summary>
        /// Starts from the point box at OrtsVector and merges each child box shifted by OrtsVector.
        /// Example: a block at (10,200) with a circle at (0,0) sized (20,20) gives a child box of
        /// (10,200)-(30,220), and the merge gives the same box. A nested block's box already
        /// includes its own offset, so offsets add up through the levels.
        /// </summary>
        public override BoundingBox Box()
        {
            var baseBox = base.Box();
            foreach (var planElement in PlanElements)
            {
                var box = new BoundingBox(planElement.Box().Minimum + new Vector3(this.OrtsVector, 0),
                    planElement.Box().Maximum + new Vector3(this.OrtsVector, 0));
                baseBox = BoundingBox.Merge(baseBox, box);
            }

            return baseBox;
        }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public static class Layers
    {
        public static List<PlanLayer> List;

        static Layers()
        {
            List = new List<PlanLayer>();
        }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class PlanLayer
    {
        private Guid _id;
        private string _name;

        /// <summary>
        /// A new layer has an empty name and its own Guid.
        /// </summary>
        public PlanLayer()
        {
            this.Name = "";
            this.Id = Guid.NewGuid();
        }

        [DataMember]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class PlanText : PlanElement
    {
        [DataMember] public Vector2 Dimension;
        [DataMember] public string Text;
        [DataMember] public PlanTextAlignTypes TextAlign;
        /// <summary>
        /// Has no DataMember, so the font is not serialized with the text.
        /// </summary>
        public Font TextFont;

        /// <summary>
        /// Defaults are empty text, centre alignment, Tahoma size 6 and the Middle font type.
        /// </summary>
        public PlanText(Vector2 ortsVector, Vector2 dimension) : base(ortsVector)
        {
            this.Text = string.Empty;
            this.TextAlign = PlanTextAlignTypes.CenterAlign;
            this.TextFont = new Font("Tahoma", 6);
            this.Dimension = dimension;
            this.PlanFontType = PlanFontTypes.Middle;
        }

        /// <summary>
        /// Example: OrtsVector (10,200) with Dimension (40,20) gives a centre of (30,210).
        /// </summary>
        public Vector2 Center
        {
            get { return this.OrtsVector + this.Dimension / 2; }
        }

        private PlanFontTypes _PlanFontType;

        [DataMember] public PlanFontTypes PlanFontType { get => _PlanFontType; set => _PlanFontType = value; }

        /// <summary>
        /// FromPoints orders the two corners, so a negative Dimension still yields a box with
        /// Minimum below Maximum.
        /// </summary>
        public override BoundingBox Box()
        {
            return BoundingBox.FromPoints(new[]
            {
                new Vector3(this.OrtsVector, 0), new Vector3(this.OrtsVector + this.Dimension, 0)
            });
        }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class PlanCircle : PlanElement
    {
        [DataMember] public Vector2 Dimension;

        public PlanCircle(Vector2 ortsVector, Vector2 dimension)
            : base(ortsVector)
        {
            this.Dimension = dimension;
        }

        public Vector2 Center
        {
            get { return this.OrtsVector + this.Dimension / 2; }
        }

        /// <summary>
        /// Only Dimension.X is used; the height part of Dimension does not affect the radius.
        /// </summary>
        public float Radius
        {
            get { return this.Dimension.X / 2; }
        }

        /// <summary>
        /// The box spans from OrtsVector to OrtsVector plus Dimension, with the corners passed as
        /// given.
        /// </summary>
        public override BoundingBox Box()
        {
            return new BoundingBox(new Vector3(this.OrtsVector, 0), new Vector3(this.OrtsVector + this.Dimension, 0));
        }
    }

    [DataContract(IsReference = true, Namespace = "")]
    public class PlanPolygon : PlanElement
    {
        [DataMember] public PlanLineTypes PlanLineType;
        [DataMember] public List<Vector2> Polygon;

        /// <summary>
        /// The points are copied into a new list, so later changes to the source sequence do not
        /// affect the polygon. The line type defaults to solid.
        /// </summary>
        public PlanPolygon(Vector2 ortsVector, IEnumerable<Vector2> polygon) : base(ortsVector)
        {
            this.Polygon = new List<Vector2>();
            this.Polygon.AddRange(polygon);
            this.PlanLineType = PlanLineTypes.SolidLine;
        }

        /// <summary>
        /// Polygon points are relative to OrtsVector; each is shifted by it before the box is built
        /// from all points.
        /// </summary>
        public override BoundingBox Box()
        {
            var polygon3D = new List<Vector3>();
            foreach (var vector in Polygon)
            {
                polygon3D.Add(new Vector3(vector, 0) + new Vector3(this.OrtsVector, 0));
            }

            return BoundingBox.FromPoints(polygon3D.ToArray());
        }
    }

    /// <summary>
    /// The shared drawing grid uses a base unit of 20. The expression-bodied members return a new
    /// value on each access, while the static fields below can be reassigned by any caller.
    /// </summary>
    public class StandardVektoren
    {
        public static Vector2 Breite => new Vector2(20, 0);
        public static Vector2 HalbeBreite => Breite / 2;
        public static Vector2 HalbeHoehe => Hoehe / 2;
        public static Vector2 Hoehe => new Vector2(0, 20);
        /// <summary>
        /// Works out to (10,10) times 0.75, which is (7.5,7.5).
        /// </summary>
        public static Vector2 KleineSchraege => KleinesQuadrat * 0.75F;
        public static Vector2 KleinesQuadrat => HalbeBreite + HalbeHoehe;
        public static Color LegendColor => Color.FromArgb(86, 130, 182);
        public static Vector2 Null => new Vector2(0);
        /// <summary>
        /// Examples: Quadrat is (20,20), SechsmalBreite is (120,0) and ZweimalBreite is (40,0).
        /// </summary>
        public static Vector2 Quadrat => Breite + Hoehe;
        public static Vector2 SechsmalBreite => Breite * 6;
        public static Vector2 ZweimalBreite => Breite * 2;
        public static Vector2 AbstandzuMpPs;
        /// <summary>
        /// Neither dictionary is assigned in this class; both stay null until set elsewhere.
        /// </summary>
        public static Dictionary<string, string> Bemassungsplaene;
        /// <summary>
        /// Reads Layers.List on every access, so it throws while the list is still shorter than the
        /// PsMpLegend index.
        /// </summary>
        public static PlanLayer LegendenLayer => Layers.List[(int) Enums.PlanLayers.PsMpLegend];
        public static Vector2 Legendenstart;
        public static Vector2 Schriftabstand;
        public static Vector2 StartPunkt;
        public static Dictionary<string, string> Strangplaene;

        static StandardVektoren()
        {
            AbstandzuMpPs = new Vector2(8, 8);
            Legendenstart = new Vector2(10, 190);
            Schriftabstand = new Vector2(2, 3);
            StartPunkt = new Vector2(10, 200);
        }

        /// <summary>
        /// Builds a closed outline of five relative points that starts and ends at the origin, then
        /// adds one left and one right port at mid-height. Example: OrtsVector (10,200) with Breite
        /// and Hoehe gives a left port at (10,210) and a right port at (30,210).
        /// </summary>
        public static PlanPolygon Viereck(Vector2 ortsVector, Vector2 breite, Vector2 hoehe)
        {
            var viereck = NewPolygon(
                ortsVector,
                new List<Vector2>
                {
                    Null,
                    hoehe,
                    breite + hoehe,
                    breite,
                    Null
                });
            viereck.LeftPorts.Add(viereck.OrtsVector + hoehe / 2);
            viereck.RightPorts.Add(viereck.LeftPorts[0] + breite);
            return viereck;
        }

        /// <summary>
        /// Puts the text on the Text layer, which must already be in Layers.List.
        /// </summary>
        public static PlanText NewText(Vector2 ortsVector, Vector2 dimension)
        {
            return new PlanText(ortsVector, dimension) {Layer = Layers.List[(int) Enums.PlanLayers.Text]};
        }

        /// <summary>
        /// Puts the polygon on the Kette layer. Viereck also goes through here, so rectangles land
        /// on that layer too.
        /// </summary>
        public static PlanPolygon NewPolygon(Vector2 ortsVector, IEnumerable<Vector2> polygon)
        {
            return new PlanPolygon(ortsVector, polygon) {Layer = Layers.List[(int) Enums.PlanLayers.Kette]};
        }
    }
}
