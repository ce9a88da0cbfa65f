/*
 * Stores a generator's fuel consumption at one of four fixed load percentages.
 */
namespace BravoMex.PV.Models
{
    public static class ProductsGeneratorExtensions
    {
        public static void SetFuelConsumption(this ProductsGenerator generator, double percent, double fuelConsumption)
        {
            // percent must be exactly 25, 50, 75 or 100; any other value is ignored and nothing is
            // stored.
            switch (percent)
            {
                case 25:
                    generator.FuelConsumptionAt25 = fuelConsumption;
                    break;
                case 50:
                    generator.FuelConsumptionAt50 = fuelConsumption;
                    break;
                case 75:
                    generator.FuelConsumptionAt75 = fuelConsumption;
                    break;
                case 100:
                    generator.FuelConsumptionAt100 = fuelConsumption;
                    break;
            }
        }
    }
}
