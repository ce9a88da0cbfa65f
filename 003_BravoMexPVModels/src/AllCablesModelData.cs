/*
 * Holds the cable models for each inverter together with two lists of protective devices placed
 * before and after the consumer, each device kept as a name, a pin-count text and a bus-bar phase
 * index.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class AllCablesModelData
    {
        /// <summary>
        /// The constructor is internal, so instances are made only inside this assembly, and all
        /// three lists start empty rather than null.
        /// </summary>
        internal AllCablesModelData()
        {
            ListOfCablesPerInverter = new List<CablesPerInverterModel>();
			SecurityDevices_AfterConsumer = new List<(string Name, string NumberOfPins, int BusBarPhaseIndex)>();
			SecurityDevices_BeforeConsumer = new List<(string Name, string NumberOfPins, int BusBarPhaseIndex)>();
		}

		public List<CablesPerInverterModel> ListOfCablesPerInverter { get; set; }
		public List<(string Name, string NumberOfPins, int BusBarPhaseIndex)> SecurityDevices_BeforeConsumer { get; set; }
		public List<(string Name, string NumberOfPins, int BusBarPhaseIndex)> SecurityDevices_AfterConsumer { get; set; }
	}
}
