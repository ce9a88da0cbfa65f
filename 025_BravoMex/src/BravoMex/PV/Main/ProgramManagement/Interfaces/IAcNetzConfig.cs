/*
 * Keeps AC grid defaults as seven string properties and maps them to an AcGridModel in both
 * directions. AssignFrom fills the properties from a model, and CopyTo writes them into a given
 * model. Values stay strings here, so any parsing to numbers or flags happens outside this
 * contract.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IAcNetzConfig
    {
        void AssignFrom(AcGridModel acGridModel);
        void CopyTo(AcGridModel acGridModel); 
       
        
        string NetzSpannung
        {
            get;
            set;
        }

        string PhasenAnzahl
        {
            get;
            set;
        }

        string CosPhi
        {
            get;
            set;
        }

        string IstProzentualeAbregelung
        {
            get;
            set;
        }

        string AbregelungAmWR
        {
            get;
            set;
        }

        string ProzentualeAbregelung
        {
            get;
            set;
        }

        string CO2kWh
        {
            get;
            set;
        }
    }
}
