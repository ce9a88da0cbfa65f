/*
 * Only a two-way mapping with ProductsBatterySystemOngrid: CopyTo writes stored values into it and
 * AssignFrom reads them back, with no properties exposed.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface ILadestrategieConfig
    {
        void CopyTo(ProductsBatterySystemOngrid batterySystem);
        void AssignFrom(ProductsBatterySystemOngrid batterySystem);
    }
}
