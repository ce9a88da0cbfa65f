/*
 * Adds a generator's AC ratings, phase count and five fuel consumption values to the product view
 * model. On the way in and out it rescales rated and maximum power between the stored scale and
 * the shown scale. SetViewModel divides both by 1000 and GetDatabaseEntry multiplies them back,
 * while every other value passes through unchanged. The maximum-power setter starts a validation
 * of rated power, so the order in which these two are assigned matters.
 */
using FluentValidation;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.ViewModels
{
	public class ProductGeneratorViewModel<T> : ProductBaseViewModel<T> where T : ProductsGenerator, new()
	{
		private double _AC_RatedVoltage;
		[Display(Name = nameof(Resources.RS_AC_NennspannungInV), ResourceType = typeof(Resources))]
		public double AC_RatedVoltage { get => _AC_RatedVoltage; set => SetValue(ref _AC_RatedVoltage, value); }

		private double _AC_RatedCurrent;
		[Display(Name = nameof(Resources.RS_AC_NennstromInA), ResourceType = typeof(Resources))]
		public double AC_RatedCurrent { get => _AC_RatedCurrent; set => SetValue(ref _AC_RatedCurrent, value); }

		private double _AC_RatedPower;
		[Display(Name = nameof(Resources.RS_AC_NennleistungInKva), ResourceType = typeof(Resources))]
		public double AC_RatedPower { get => _AC_RatedPower; set => SetValue(ref _AC_RatedPower, value); }

		private double _AC_MaxPower;
		/// <summary>
		/// Changing the maximum validates rated power again, because the validator limits rated
		/// power to AC_MaxPower and its result depends on both fields.
		/// </summary>
		[Display(Name = nameof(Resources.RS_MaxACLeistungInKva), ResourceType = typeof(Resources))]
		public double AC_MaxPower { get => _AC_MaxPower; set { SetValue(ref _AC_MaxPower, value); Validate(nameof(AC_RatedPower), AC_RatedPower); } }

		private int _NumberOfPhases;
		[Display(Name = nameof(Resources.RS_AnzahlPhasen), ResourceType = typeof(Resources))]
		public int NumberOfPhases { get => _NumberOfPhases; set => SetValue(ref _NumberOfPhases, value); }

		private double _FuelConsumptionAt0;
		[Display(Name = nameof(Resources.RS_Brennstoffverbrauch), ResourceType = typeof(Resources))]
		public double FuelConsumptionAt0 { get => _FuelConsumptionAt0; set => SetValue(ref _FuelConsumptionAt0, value); }

		private double _FuelConsumptionAt25;
		[Display(Name = nameof(Resources.RS_Brennstoffverbrauch), ResourceType = typeof(Resources))]
		public double FuelConsumptionAt25 { get => _FuelConsumptionAt25; set => SetValue(ref _FuelConsumptionAt25, value); }

		private double _FuelConsumptionAt50;
		[Display(Name = nameof(Resources.RS_Brennstoffverbrauch), ResourceType = typeof(Resources))]
		public double FuelConsumptionAt50 { get => _FuelConsumptionAt50; set => SetValue(ref _FuelConsumptionAt50, value); }

		private double _FuelConsumptionAt75;
		[Display(Name = nameof(Resources.RS_Brennstoffverbrauch), ResourceType = typeof(Resources))]
		public double FuelConsumptionAt75 { get => _FuelConsumptionAt75; set => SetValue(ref _FuelConsumptionAt75, value); }

		private double _FuelConsumptionAt100;
		[Display(Name = nameof(Resources.RS_Brennstoffverbrauch), ResourceType = typeof(Resources))]
		public double FuelConsumptionAt100 { get => _FuelConsumptionAt100; set => SetValue(ref _FuelConsumptionAt100, value); }




		public override void SetViewModel(T dbEntry)
		{
			base.SetViewModel(dbEntry);

			AC_RatedVoltage = dbEntry.AC_RatedVoltage;
			AC_RatedCurrent = dbEntry.AC_RatedCurrent;
			// Rated power is assigned before maximum power so that the validation started by
			// AC_MaxPower's setter compares the two loaded values. For example, a stored 24000 and
			// 30000 show as 24 and 30.
			AC_RatedPower = dbEntry.AC_RatedPower / 1000.0;
			AC_MaxPower = dbEntry.AC_MaxPower / 1000.0;
			NumberOfPhases = dbEntry.NumberOfPhases;

			FuelConsumptionAt0 = dbEntry.FuelConsumptionAt0;
			FuelConsumptionAt25 = dbEntry.FuelConsumptionAt25;
			FuelConsumptionAt50 = dbEntry.FuelConsumptionAt50;
			FuelConsumptionAt75 = dbEntry.FuelConsumptionAt75;
			FuelConsumptionAt100 = dbEntry.FuelConsumptionAt100;
		}

		public override T GetDatabaseEntry()
		{
			T dbEntry = base.GetDatabaseEntry();

			dbEntry.AC_RatedVoltage = AC_RatedVoltage;
			dbEntry.AC_RatedCurrent = AC_RatedCurrent;
			// Multiplying by 1000 undoes the division in SetViewModel, so a displayed 24 is stored
			// as 24000.
			dbEntry.AC_RatedPower = AC_RatedPower * 1000.0;
			dbEntry.AC_MaxPower = AC_MaxPower * 1000.0;
			dbEntry.NumberOfPhases = NumberOfPhases;

			dbEntry.FuelConsumptionAt0 = FuelConsumptionAt0;
			dbEntry.FuelConsumptionAt25 = FuelConsumptionAt25;
			dbEntry.FuelConsumptionAt50 = FuelConsumptionAt50;
			dbEntry.FuelConsumptionAt75 = FuelConsumptionAt75;
			dbEntry.FuelConsumptionAt100 = FuelConsumptionAt100;

			return dbEntry;
		}

		public override void InitDefaultValues()
		{
			base.InitDefaultValues();

			// Defaults are in the displayed scale, so a power of 24 is stored as 24000. A rated
			// power equal to the maximum meets the validator's rule, and because AC_MaxPower is
			// set last, the check runs on the final pair.
			AC_RatedVoltage = 230;
			AC_RatedPower = 24;
			AC_MaxPower = 24;
			AC_RatedCurrent = 10;
			NumberOfPhases = 3;

			// Fuel values are not scaled. These defaults rise from 0.0 to 8.00 and fall inside the
			// validator's range of 0 to 1000.
			FuelConsumptionAt0 = 0.0;
			FuelConsumptionAt25 = 2.75;
			FuelConsumptionAt50 = 3.82;
			FuelConsumptionAt75 = 5.45;
			FuelConsumptionAt100 = 8.00;
		}
	}
}
