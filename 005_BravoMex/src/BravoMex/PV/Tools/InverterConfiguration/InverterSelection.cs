/*
 * Plain result: success flag, chosen ProductsPVInverter, deviation and DimFacAboveOne flag.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration;

public class InverterSelection
{
    public bool Success;
    public bool DimFacAboveOne;
    public ProductsPVInverter Inverter;
    public double Deviation;
}
