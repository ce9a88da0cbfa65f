/*
 * Holds one typed value passed between simulation parts, keeping the current step's value, the
 * previous step's value and a configured start value. A writer sets NewValue once per step, which
 * marks it valid until the step's end. PrepareForNextStep then copies it to the old value, and
 * Reset rolls back a value not confirmed for the step. Iterations move validity back one step so
 * the same step can be written again, and the iteration flag keeps reads allowed in the meantime.
 */
using System;
using System.Globalization;

namespace BravoMex.Simulation.Core
{
	public class Connection<T> : Connection
	{
		protected T newValue;
		protected T oldValue;
		protected T initialValue;

		public Connection(string name, SimulationInfo info, ContextType contextType) : base(name, info)
		{
			this.contextType = contextType;
			dataType = typeof(T);
		}

		public T OldValue
		{
			get { return oldValue; }
		}

		public T NewValue
		{
			get
			{
				// A read is allowed when the value counts as available for the step or during an
				// iteration; otherwise it throws.
				if ((!NewValueAvailable) && (!iterationValueAvailable))
				{
					throw new SimulationException("Get New Value - Value is not available Yet. Name: " + Name);
				}
				return newValue;
			}
			set
			{
				// A second write within the same step throws, except on the final step, where
				// repeated writes are let through.
				if ((NewValueAvailable) && (validUntil.Equals(Info.EndOfTimeStep)))
				{
					if (!(Info.EndOfTimeStep.Equals(Info.StopTime)))
					{
						throw new SimulationException("Set NewValue: Newvalue is already available! Connection Name: " + Name);
					}
				}

				newValue = value;
				validUntil = Info.EndOfTimeStep;
				// A real write ends iteration mode, so reads again depend on NewValueAvailable.
				iterationValueAvailable = false;
			}
		}

		public override void PrepareForNextStep()
		{
			oldValue = newValue;
		}

		internal protected override void Reset()
		{
			// Only a value that is not confirmed up to the current step's end is rolled back to
			// the old value.
			if (validUntil < Info.EndOfTimeStep)
			{
				newValue = oldValue;
			}
		}

		public override void Initialise()
		{
			// An explicitly set start value takes precedence. Otherwise the context's text is
			// converted, skipping double[], which is not IConvertible. A failed conversion leaves
			// both values unchanged.
			if (initalised)
			{
				oldValue = initialValue;
				newValue = oldValue;
			}
			else if ((contextType.InitialValue != "") && (typeof(T) != typeof(double[])))
			{
				try
				{
					oldValue = (T)Convert.ChangeType(contextType.InitialValue, typeof(T), CultureInfo.InvariantCulture);
					newValue = oldValue;
				}
				catch (Exception)
				{
				}
			}
			else
			{
				oldValue = default(T);
				newValue = oldValue;
			}
			validUntil = Info.SimulationTime;
		}

		internal protected override void SetInitalValueFromString(string textValue)
		{
			initalised = true;
			// The flag is set before the early returns, so empty text or a dictionary or
			// interpolation type still makes Initialise use initialValue, which keeps its previous
			// content (default(T) if never set). Only InvalidCastException is caught, so a
			// FormatException from bad text propagates.
			if (textValue.Equals(string.Empty)) return;
			if ((typeof(T) == typeof(System.Collections.Generic.Dictionary<string, double>)) || (typeof(T) == typeof(LinearInterpolation)))
			{
				return;
			}
			try {
				initialValue = (T)Convert.ChangeType(textValue, typeof(T), CultureInfo.InvariantCulture);
			}
			catch (InvalidCastException )	{
			}

		}

		internal protected override string InitalValueAsString()
		{
			if (initalised)
			{
				return (string)Convert.ChangeType(initialValue, typeof(string), CultureInfo.InvariantCulture);
			}
			else if (contextType.InitialValue != "")
			{
				return contextType.InitialValue;
			}
			else
			{
				try
				{
					// For types other than string and double the text is lower-cased, e.g. a bool
					// default gives "false". A null default of a reference type throws and yields
					// "".
					return ((typeof(T) == typeof(string)) || (typeof(T) == typeof(double))) ? default(T).ToString() : default(T).ToString().ToLower();
				}
				catch (Exception)
				{

					return "";
				}
			}
		}

		public void SetAsIterationStartPoint()
		{
			iterationValueAvailable = true;
		}

		public void PrepareForNextIteration()
		{
			// Moves validity back one step so the setter accepts a new value for the same step.
			validUntil -= Info.StepSize;
			iterationValueAvailable = true;
		}

		public void SetIterationStartValue(T sValue)
		{
			// Overwrites the current value without changing validity or the flags.
			newValue = sValue;
		}
	}

}
