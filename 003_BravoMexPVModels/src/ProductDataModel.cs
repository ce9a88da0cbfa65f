namespace BravoMex.PV.Models
{
    /// <summary>
    /// Notes whether the module and inverter data of the project changed after the last
    /// calculation.
    /// </summary>
    public class ProductDataModel
    {
        public bool ModuleInverterDataAfterCalculationChanged { get; set; }

        public void SetModuleInverterDataAfterCalculationChangedToFalse()
        {
            ModuleInverterDataAfterCalculationChanged = false;
        }
    }
}
