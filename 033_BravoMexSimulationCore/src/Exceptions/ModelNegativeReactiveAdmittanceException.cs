/*
 * Internal exception that carries only a message; ExceptionHandling.StopOnException does not stop
 * on it unless the policy is Debug.
 */
#pragma warning disable 1591
using System;

namespace BravoMex.Simulation.Core.Exceptions
{
	internal class ModelNegativeReactiveAdmittanceException : Exception
	{
		internal ModelNegativeReactiveAdmittanceException(string message)
			: base(message)
		{
		}
	}
}
#pragma warning restore 1591
