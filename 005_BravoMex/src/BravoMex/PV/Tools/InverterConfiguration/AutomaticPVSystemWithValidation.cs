/*
 * Pairs an AutomaticPvSystem with a list of ValidationWr entries so both can be passed around as
 * one result.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Tools.InverterConfiguration;

public class AutomaticPVSystemWithValidation
{
	private AutomaticPvSystem automaticPvSystem;

	private List<ValidationWr> validationWrs;

	public AutomaticPvSystem AutomaticPvSystem
	{
		get
		{
			return automaticPvSystem;
		}
		set
		{
			automaticPvSystem = value;
		}
	}

	public List<ValidationWr> ValidationWrs
	{
		get
		{
			return validationWrs;
		}
		set
		{
			validationWrs = value;
		}
	}

	public AutomaticPVSystemWithValidation()
	{
		// Both properties start as empty instances, so neither is null unless a caller sets it to
		// null.
		AutomaticPvSystem = new AutomaticPvSystem();
		ValidationWrs = new List<ValidationWr>();
	}
}
