/*
 * Measures every line of a set of inverter plans and keeps the largest length for each kind of
 * line, so that lines of one kind can later be drawn equally long. SetLengthsInverters walks each
 * inverter, then its DC cables, then their string cables. It draws each line once through
 * LineDrawing and records the resulting length. The max properties expose these maxima. A
 * per-inverter list of padding lengths is derived from the inverter element lines.
 * SetLengthsAcCable separately computes two AC plan lengths. A max property throws until
 * SetLengthsInverters has added at least one entry to its list.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// A helper class responsible for calculating max length of lines in major plan parts.
    /// </summary>
    class LineLengthDeterminer
    {
        // ---------------------------------------------------- String Plan ---------------------------------------------------- //

        private readonly List<double> stringPlanLengths_stringCableInfo;
        /// <summary>
        /// The string lists get one entry per string cable across all inverters and DC cables,
        /// appended in walk order.
        /// </summary>
        private readonly List<double> stringPlanLengths_stringCableSecurityDevices;

        /// <summary>
        /// The DC lists get one entry per DC cable across all inverters.
        /// </summary>
        private readonly List<double> dcPlanLengths_connectorLength;
        private readonly List<double> dcPlanLengths_dcCableInfo;
        private readonly List<double> dcPlanLengths_dcCableSecurityDevices;
        /// <summary>
        /// One entry per inverter: the separator length times its MPP tracker count, computed
        /// rather than measured.
        /// </summary>
        private readonly List<double> dcPlanLengths_dcConnectLineMppTrackerLength;
        /// <summary>
        /// The inverter lists get one entry per inverter, in the order of the list passed to
        /// SetLengthsInverters.
        /// </summary>
        private readonly List<double> inverterPlanLengths_phaseInfo;
        private readonly List<double> inverterPlanLengths_inverterCableInfo;
        private readonly List<double> inverterPlanLengths_inverterLength;
        private readonly List<double> inverterPlanLengths_securityDevices;

        /// <summary>
        /// Enumerable.Max throws InvalidOperationException on an empty list, so read these only
        /// after SetLengthsInverters has measured at least one line of that kind.
        /// </summary>
        public double String_CableInfo => stringPlanLengths_stringCableInfo.Max<double>();
        public double String_SecurityDevices => stringPlanLengths_stringCableSecurityDevices.Max<double>();

        public double Dc_StringConnector => dcPlanLengths_connectorLength.Max<double>();
        public double Dc_CableInfo => dcPlanLengths_dcCableInfo.Max<double>();
        public double Dc_SecurityDevices => dcPlanLengths_dcCableSecurityDevices.Max<double>();
        public double Dc_ConnectionLine => dcPlanLengths_dcConnectLineMppTrackerLength.Max<double>();

        public double Inverter_PhaseInfo => inverterPlanLengths_phaseInfo.Max<double>();
        public double Inverter_InverterElements => inverterPlanLengths_inverterLength.Max<double>();
        public double Inverter_CableInfo => inverterPlanLengths_inverterCableInfo.Max<double>();
        public double Inverter_SecurityDevices => inverterPlanLengths_securityDevices.Max<double>();

        /// <summary>
        /// One padding value per inverter, index-aligned with the inverter list given to
        /// SetLengthsInverters; replaced, not appended, on each call.
        /// </summary>
        private List<double> inverterPlanLengths_additionalLengths;

        public List<double> Inverter_AdditionalLengths
        {
            get { return inverterPlanLengths_additionalLengths; }
            private set { inverterPlanLengths_additionalLengths = value; }
        }

        // ---------------------------------------------------- AC Plan ---------------------------------------------------- //
        
        private double acPlanLengths_feedMeterInConnection;
        private double acPlanLengths_devicesAfterConsumer;

        /// <summary>
        /// Zero when the AC cable has no batteries; otherwise the gap the feed-meter connection
        /// line must fill.
        /// </summary>
        public double Ac_FeedMeterInConnection
        {
            get { return acPlanLengths_feedMeterInConnection; }
            private set { acPlanLengths_feedMeterInConnection = value; }
        }

        public double Ac_DevicesAfterConsumer
        {
            get { return acPlanLengths_devicesAfterConsumer; }
            private set { acPlanLengths_devicesAfterConsumer = value; }
        }

        /// <summary>
        /// Only the measured lists start empty; the additional lengths stay null and the AC values
        /// stay zero until the matching Set method runs.
        /// </summary>
        public LineLengthDeterminer()
        {
            this.stringPlanLengths_stringCableInfo = new List<double>();
            this.stringPlanLengths_stringCableSecurityDevices = new List<double>();

            this.dcPlanLengths_connectorLength = new List<double>();
            this.dcPlanLengths_dcCableInfo = new List<double>();
            this.dcPlanLengths_dcCableSecurityDevices = new List<double>();
            this.dcPlanLengths_dcConnectLineMppTrackerLength = new List<double>();
            this.inverterPlanLengths_phaseInfo = new List<double>();
            this.inverterPlanLengths_inverterCableInfo = new List<double>();
            this.inverterPlanLengths_inverterLength = new List<double>();
            this.inverterPlanLengths_securityDevices = new List<double>();
        }

        private List<double> CalculateAdditionalLengths()
        {
            List<double> result = new List<double>();
            // DefaultIfEmpty makes an empty list yield 0 instead of throwing, so with no inverters
            // the result is simply empty.
            double lengthToAdd = inverterPlanLengths_inverterLength.DefaultIfEmpty().Max();
            foreach (var inverterLength in inverterPlanLengths_inverterLength)
            {
                // Pads each inverter up to the longest inverter element line; lengths 120 and 90
                // give 0 and 30.
                result.Add(lengthToAdd - inverterLength);
            }
            return result;
        }

        public void SetLengthsInverters(List<IInverter> inverters)
        {
            foreach (var inverter in inverters)
            {
                // GetLineLength draws the line as a side effect, so every measured line is laid
                // out once here before the final drawing.
                inverterPlanLengths_inverterLength.Add(GetLineLength(inverter.InverterElements));
                inverterPlanLengths_phaseInfo.Add(GetLineLength(inverter.PhaseInfoText));
                inverterPlanLengths_inverterCableInfo.Add(GetLineLength(inverter.CableInfoText));
                inverterPlanLengths_securityDevices.Add(GetLineLength(inverter.SecurityDevices));
                // The connection line grows with the MPP tracker count, for example three trackers
                // give three separator lengths.
                dcPlanLengths_dcConnectLineMppTrackerLength.Add(LineDrawing.SeparatorLineLength * inverter.AmountMppTracker);

                foreach (var dcCable in inverter.ConnectedDcCables)
                {
                    IDcCable connectedDcCable = dcCable.Value;
                    dcPlanLengths_connectorLength.Add(GetLineLength(connectedDcCable.StringConnector));
                    dcPlanLengths_dcCableInfo.Add(GetLineLength(connectedDcCable.CableInfoText));
                    dcPlanLengths_dcCableSecurityDevices.Add(GetLineLength(connectedDcCable.SecurityDevices));

                    foreach (var stringCable in connectedDcCable.ConnectedStringCables.Values)
                    {
                        stringPlanLengths_stringCableInfo.Add(GetLineLength(stringCable.CableInfoText));
                        stringPlanLengths_stringCableSecurityDevices.Add(GetLineLength(stringCable.SecurityDevices));
                    }
                }
            }
            // Computed after all inverters are recorded so the maximum covers every inverter; the
            // lists only grow, so a second call on the same instance also counts the earlier
            // inverters.
            Inverter_AdditionalLengths = CalculateAdditionalLengths();
        }

        public void SetLengthsAcCable(IAcCable acCable)
        {
            if (acCable.HasBatteries)
            {
                // Places and orders the battery systems at the origin so their port positions
                // exist before they are measured.
                acCable.BatterySystems.PlaceBatterySystems(new System.Windows.Vector());
                acCable.BatterySystems.OrderElements(new System.Windows.Vector());

                // Horizontal span from the first connected battery system's left port to the right
                // port of the many-to-one lines.
                double formerLength = System.Math.Abs(acCable.BatterySystems.ConnectedBatterySystems.First().PortLeft.X - acCable.BatterySystems.BatterySystemManyToOneLines.PortRight.X);
                // Measured with amend false, without the distances from the line ends to the first
                // and last element.
                double securityDeviceLength = GetLineLength(acCable.SecurityDevicesBeforeConsumer, false);

                // The feed-meter line fills whatever span the security devices leave, floored at
                // zero: span 80 with devices 50 gives 30, and devices 90 give 0.
                Ac_FeedMeterInConnection = System.Math.Max(0, formerLength - securityDeviceLength);
            }
            else
            {
                Ac_FeedMeterInConnection = 0;
            }
            // With a consumer, the line after it is at least the consumer's needed minimum width
            // and at least as long as its own security devices; without a consumer it is 0.
            Ac_DevicesAfterConsumer = acCable.ConsumerElements.HasConsumer ? System.Math.Max(acCable.ConsumerElements.NeededMinLineWidth, GetLineLength(acCable.SecurityDevicesAfterConsumer)) : 0;
        }

        private double GetLineLength(ISvgInfoText svgInfoTextLine)
        {
            
            // Draws the text line so that its InfoTextLine has a geometry, then reads the length
            // from it.
            LineDrawing.DrawLineWithText(svgInfoTextLine, 2);
            double lineLength = LineDrawing.GetLineLength(svgInfoTextLine.InfoTextLine);
            return lineLength;
        }

        /// <summary>
        /// Gets the line length of a element list
        /// </summary>
        /// <param name="svgElementLine">ISvgElementLine</param>
        /// <param name="amend">Amend the result by the distance of the first element to the line start and last element to the line end.</param>
        /// <returns>Length of line.</returns>
        private double GetLineLength(ISvgElementLine svgElementLine, bool amend = true)
        {
            // Always draws in black; PlanDrawer draws these lines again with their final colour
            // and length.
            LineDrawing.DrawLineWithElements(svgElementLine, Color.Black, 2, amend);
            double lineLength = LineDrawing.GetLineLength(svgElementLine.ElementLine);
            return lineLength;
        }
    }
}
