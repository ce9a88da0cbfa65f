/*
 * Product list modes: normal, picking one product (optionally only from the database), or picking
 * several inverters, batteries or power optimizers.
 */
namespace BravoMex.PV.Main.MVVM.Models
{
    public enum DbProductListAccessMode
    {
        Normal,
        SelectSingleProduct,
        SelectSingleProductOnlyFromDatabase,
        InverterSelectionMultipleProducts,
        BatterySelectionMultipleProducts,
        PowerOptimizerSelectionMultipleProducts
    }
}
