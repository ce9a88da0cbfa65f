/*
 * Stores a generated consumption profile as a new database entity, but only when GetViewModelById
 * finds nothing for its Id. A second call with the same Id does not insert or update anything.
 * Scalar settings and the three vacation ranges with their percentages are copied as they are.
 * Each hourly, weekly and yearly curve list goes through ConvertToByte before it is stored. The
 * entity is handed to Context and then saved in the same call.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Validation;
using QuareTix.Common.Helper;
using QuareTix.PV.Contracts.Model;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Consumption
{
    public partial class ConsumptionService
    {
        public void AddToDatabase(ConsumptionGeneratedViewModelItem data)
        {
            // Lookup by the incoming Id decides between inserting and doing nothing.
            var viewModel = GetViewModelById(data.Id);

            // An existing record is left untouched: the incoming data is dropped rather than
            // merged or overwritten.
            if (viewModel != null)
                return;

            // The braces that follow are a plain scope block, not an object initializer, so every
            // assignment runs on the already-created entity.
            var generatedConsumption = Context.NewGeneratedConsumption();
            {
                generatedConsumption.ID = data.Id;
                generatedConsumption.Name = data.Name;
                generatedConsumption.IsUserDefined = data.IsUserDefined;

                generatedConsumption.Von = data.Von;
                generatedConsumption.Von1 = data.Von1;
                generatedConsumption.Von2 = data.Von2;

                generatedConsumption.Bis = data.Bis;
                generatedConsumption.Bis1 = data.Bis1;
                generatedConsumption.Bis2 = data.Bis2;

                generatedConsumption.StrombedarfUrlaub = data.StrombedarfUrlaub;
                generatedConsumption.StrombedarfUrlaub1 = data.StrombedarfUrlaub1;
                generatedConsumption.StrombedarfUrlaub2 = data.StrombedarfUrlaub2;

                generatedConsumption.HasDifferentTagesverlauf = data.HasDifferentTagesverlauf;
                generatedConsumption.HasDifferentWochenverlauf = data.HasDifferentWochenverlauf;
                generatedConsumption.Gruppe = data.Gruppe;
                generatedConsumption.HasDifferentJahresverlauf = data.HasDifferentJahresverlauf;
                generatedConsumption.HasUrlaubszeiten = data.HasUrlaubszeiten;
                // Curves are stored in the converted form ConvertToByte returns, not as the view
                // model's lists.
                generatedConsumption.Tagesverlauf = ConvertToByte(data.Tagesverlauf);
                generatedConsumption.Jahresverlauf = ConvertToByte(data.Jahresverlauf);

                generatedConsumption.Samstag = ConvertToByte(data.Samstagsverlauf);
                generatedConsumption.Werktag = ConvertToByte(data.Werktagsverlauf);
                generatedConsumption.Sonntag = ConvertToByte(data.Sonntagsverlauf);
                generatedConsumption.Urlaubstag = ConvertToByte(data.Urlaubstag);

                generatedConsumption.Sommertag = ConvertToByte(data.Sommertagverlauf);
                generatedConsumption.Wintertag = ConvertToByte(data.Wintertagverlauf);
                generatedConsumption.Uebergangstag = ConvertToByte(data.Uebergangstagverlauf);

                generatedConsumption.SommerWerktag = ConvertToByte(data.SommerWerktag);
                generatedConsumption.SommerSamstag = ConvertToByte(data.SommerSamstag);
                generatedConsumption.SommerSonntag = ConvertToByte(data.SommerSonntag);
                generatedConsumption.UebergangWerktag = ConvertToByte(data.UebergangWerktag);
                generatedConsumption.UebergangSamstag = ConvertToByte(data.UebergangSamstag);
                generatedConsumption.UebergangSonntag = ConvertToByte(data.UebergangSonntag);
                generatedConsumption.WinterWerktag = ConvertToByte(data.WinterWerktag);
                generatedConsumption.WinterSamstag = ConvertToByte(data.WinterSamstag);
                generatedConsumption.WinterSonntag = ConvertToByte(data.WinterSonntag);

                generatedConsumption.Wochenverlauf = ConvertToByte(data.Wochenverlauf);

                // Runs after Gruppe has been copied, so a null group from the view model is stored
                // as an empty string.
                if (generatedConsumption.Gruppe == null)
                    generatedConsumption.Gruppe = string.Empty;
            }

            // The entity is only registered here; the save on the next line is what persists it.
            Context.AddToGeneratedConsumptions(generatedConsumption);
            Context.SaveChangesWithErrorMessage();
        }
    }
}
