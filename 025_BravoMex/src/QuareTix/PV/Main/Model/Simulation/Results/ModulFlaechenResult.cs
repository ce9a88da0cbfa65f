/*
 * Plain holder of three double result fields, with no logic.
 */
namespace QuareTix.PV.Main.Model.Simulation.Results
{
    public class ModulFlaechenresult
    {
        public double GeneratorenergieAC;
        public double SpezJahresErtrag;
        public double Anlagennutzungsgrad;
    }
}
