/*
 * Holds seven string settings, made up of three Soc values and four time values. AssignFrom reads
 * them from a BatteryInverterOffGridModel, and CopyTo writes them into one.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IBatterieschonbetriebConfig
    {
        void AssignFrom(BatteryInverterOffGridModel batteryInverterOffGridModel);
        void CopyTo(BatteryInverterOffGridModel batteryInverterOffGridModel); 
        
        string SocStufe1 { get; set; }
        string SocStufe2 { get; set; }
        /// <summary>
        /// SocStufe3 has no matching Time1/Time2 pair, unlike Stufe1 and Stufe2.
        /// </summary>
        string SocStufe3 { get; set; }
        string Time1Stufe1 { get; set; }
        string Time2Stufe1 { get; set; }
        string Time1Stufe2 { get; set; }
        string Time2Stufe2 { get; set; }
    }
}
