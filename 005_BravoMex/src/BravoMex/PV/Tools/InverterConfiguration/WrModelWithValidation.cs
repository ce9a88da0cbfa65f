/*
 * Pairs one WrModel with its ValidationWr; both start null, since nothing here sets them.
 */
using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration;

public class WrModelWithValidation
{
	private WrModel wrModel;

	private ValidationWr validationWr;

	public WrModel WrModel
	{
		get
		{
			return wrModel;
		}
		set
		{
			wrModel = value;
		}
	}

	public ValidationWr ValidationWr
	{
		get
		{
			return validationWr;
		}
		set
		{
			validationWr = value;
		}
	}
}
