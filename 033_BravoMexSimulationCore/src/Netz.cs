/*
 * Models the grid connection. Pass 0 publishes the fixed grid voltage Unetz. Pass 1 waits for the
 * AC current, converts it to power after the loss fraction Gesamtverluste, and books power times
 * the step size as energy.
 */
using BravoMex.Infrastructure;

namespace BravoMex.Simulation.Core
{
	public class Netz :Component
	{
		public Parameter<double> Unetz;
		public Parameter<double> Gesamtverluste;

		//Ports
		public Port<double> InInetz;
		public Port<double> OutUnetz;
		public SumPort ZaehlerEinspeisung;//Netzzähler
		public SumPort ZaehlerNetzBezug;//Netzzähler2
		public SumPort E;//Gesamtzähler

		public Netz(string name, SimulationInfo info) : base(name, info)
		{
			Unetz = new Parameter<double>(this, nameof(Unetz));
			Gesamtverluste = new Parameter<double>(this, nameof(Gesamtverluste));
			InInetz = new Port<double>(this, nameof(InInetz), info, Contexts.Current);
			OutUnetz = new Port<double>(this, nameof(OutUnetz), info, Contexts.Voltage, PortClassification.Output);
			E = new SumPort(this, nameof(E), info, Contexts.Energy, PortClassification.Output);
			ZaehlerEinspeisung = new SumPort(this, nameof(ZaehlerEinspeisung), info, Contexts.Energy, PortClassification.Output);
			ZaehlerNetzBezug = new SumPort(this, nameof(ZaehlerNetzBezug), info, Contexts.Energy, PortClassification.Output);

		}

		/// <summary>
		/// Power is (1 − Gesamtverluste) · Unetz · IAC; e.g. 0.02 losses, 230 V and 10 A give 2254
		/// W, and a negative current gives negative power.
		/// </summary>
		private double PAC_(double IAC)
		{
			double ret = (1-Gesamtverluste.Value)*Unetz.Value*IAC;				

			return ret;
		}


		public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
		{
			SimulationStatus retVal = SimulationStatus.Waiting;

			switch (this.loop)
			{
				// Pass 0 needs no input; pass 1 returns Waiting until the current arrives.
				case 0:
					{
						this.OutUnetz.NewValue = Unetz.Value;
						this.loop++;
						retVal = SimulationStatus.Step;
						break;
					}
				case 1:
					{
						if (InInetz.NewValueAvailable)
						{
							double IAC = InInetz.NewValue;
							
							double wirkleistungsverluste = PAC_(IAC);
							// Positive power counts as feed-in; zero or negative power counts as
							// grid draw with its sign flipped, so for a positive step size neither
							// counter gets a negative amount. E keeps the signed value.
							if (wirkleistungsverluste > 0)
							{
								ZaehlerEinspeisung.NewValue = wirkleistungsverluste * info.StepSize;
								ZaehlerNetzBezug.NewValue = 0;
							}
							else
							{
								ZaehlerEinspeisung.NewValue = 0;
								ZaehlerNetzBezug.NewValue = -wirkleistungsverluste * info.StepSize;
							}
							E.NewValue = wirkleistungsverluste * info.StepSize;
							this.loop = 0;
							retVal = SimulationStatus.Success;
						}
					}
					break;
			}
			return retVal;

		}
	}
}
