/*
 * Steps a plant's components and connections from start to stop time, logging results as it goes.
 * Simulate drives the outer time loop, while SimulateTimeStep and LoopOverComponentsInAGivenList
 * call each component until every component reaches the end of the current step.
 * solveAlgebraicLoop re-runs groups of components, recursing into nested groups, when a component
 * answers RequestIteration. Shared fields carry state between these methods for the whole run: the
 * step-size hints, the requested reduction, the iterating flag and the converged list. Initialise
 * must run before any step. OnSimStep is raised after every completed step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace BravoMex.Simulation
{
	public class SimulationController
	{
		/// <summary>
		/// Exceptions thrown from the loop still reach the finally block, which flushes the logger
		/// and destroys the components recorded in convergedInstances. Initialise runs before the
		/// try, so a failure inside it skips that cleanup.
		/// </summary>
		public void Simulate(Plant p)
		{
			Initialise(p);

			try
			{
				// Each Instance pairs a component with the time it has been simulated up to. Every
				// instance starts at the controller's current time.
				List<Instance> components = new List<Instance>();	// instances of the components
				foreach (Component c in plant.Components)				
					components.Add(new Instance(c, timeController.Time)); // create instances			
				
				logger.WriteHeadersToResultsFile();
				
				// These tick-count accumulators measure time spent in each phase of a step. They
				// are written but never drive control flow.
				double[] mCalcTimes = new double[8];
				for (int i = 0; i < mCalcTimes.Length; i++)
				{
					mCalcTimes[i] = 0;
				}
				string[] cNames = new string[components.Count];
				double[] cCalcTime = new double[components.Count];
				for (int i = 0; i < components.Count; i++)
				{
					cNames[i] = components.ElementAt(i).Component.Name;
					cCalcTime[i] = 0;
				}
				mTimes = new long[5];
				for (int i = 0; i < mTimes.Length; i++)
				{
					mTimes[i] = 0;
				}
				
				// One pass of this loop is one time step, ending with the time advanced, results
				// logged and the next step size chosen.
				do
				{
					int start1 = Environment.TickCount;
					foreach (Instance c in components)
					{
						c.Component.InitStates();
					}
					mCalcTimes[0] += Environment.TickCount - start1;
					int start2 = Environment.TickCount;
					// A true result means some component asked for a smaller step, not that the
					// step succeeded.
					bool allSucceeded = SimulateTimeStep(ref components, cCalcTime);
					// The first call can reorder the list to the converged order, so the names are
					// refreshed to match it. After that, isIterating stays true.
					if (!isIterating)
					{
						for (int i = 0; i < components.Count; i++)
						{
							cNames[i] = components.ElementAt(i).Component.Name;
						}
					}

					isIterating = true;
					mCalcTimes[1] += Environment.TickCount - start2;
					int start3 = Environment.TickCount;
					if (mStopSimulation)
					{
						p.Info.SimulationStoppedByComponent = true;
						this.logger.Logging();
						return;
					}
					mCalcTimes[2] += Environment.TickCount - start3;
					int start4 = Environment.TickCount;
					// This loop shrinks the step and retries until no component asks for a
					// reduction any more.
					while (allSucceeded == true)
					{
						// A snapshot is taken because the retry may replace the list. It is
						// restored below when the retry again asks for a reduction.
						List<Instance> oldComponents = new List<Instance>(components);
						// connections are cleared at reset

						foreach (Connection c in plant.Connections)
						{
							// Connections are reset and cleared before the retry, so values from
							// the rejected attempt are not read again.
							c.Reset();
							c.PrepareForNextStep();
						}
						foreach (Instance c in components)
						{
							// Only components that did not reach the end of the step are rolled
							// back, to remembered state 0.
							if (c.Time < timeController.EndOfStepTime)
							{
								c.Component.Reset(0);
							}
						}
						nextAvailableStepSize = null;
						// An explicit reduction from a component is applied as given. LogInterval
						// is then kept as the step size to grow back to afterwards.
						if (requestedChange.HasValue)
						{
							nextAvailableStepSize = timeController.LogInterval;
							timeController.ReduceStepSize((double)requestedChange);
							requestedChange = null;
						}
						else
						{
							timeController.ReduceStepSize();
						}
						allSucceeded = SimulateTimeStep(ref components, cCalcTime);
						if (allSucceeded == true)
						{
							components = new List<Instance>(oldComponents);
						}
					}
					mCalcTimes[3] += Environment.TickCount - start4;
					int start5 = Environment.TickCount;
					if (mStopSimulation)
					{
						p.Info.SimulationStoppedByComponent = true;
						this.logger.Logging();
						return;
					}
					mCalcTimes[4] += Environment.TickCount - start5;
					int start6 = Environment.TickCount;
					// After a finished step, every connection must hold a new value. The first one
					// that does not aborts the run with a SimulationWarning.
					foreach (Connection c in plant.Connections)
					{
						if (c.NewValueAvailable == false) {
							throw new SimulationWarning("Value of connection " + c.Name + " has not been set at " + timeController.Time + ". This may cause errors in the results.");
						}
						c.PrepareForNextStep();
					}
					mCalcTimes[5] += Environment.TickCount - start6;
					int start7 = Environment.TickCount;
					timeController.TimePlusOneTimeStep();
					// LogAllTimes logs after every step. Otherwise results are logged only on
					// log-interval boundaries and at the stop time.
					if (plant.Info.SimLoggingInfo.LogAllTimes)
					{
						logger.Logging();
						if (raiseSimStep()) return;
					}
					else
					{
						if (timeController.Time == timeController.StartTime)
						{
							timeController.ClearLoggings();
						}
						if (timeController.Time > timeController.StartTime)
						{
							// The modulo works on doubles. With StartTime 0 and LogInterval 60,
							// Time 120 logs and Time 150 does not, unless 150 has reached
							// StopTime.
							if ((timeController.Time - timeController.StartTime) % timeController.LogInterval == 0 || timeController.Time >= timeController.StopTime)
							{
								logger.Logging();
							}
						}
						// Returning here exits through the finally block, so the logger is still
						// closed.
						if (raiseSimStep()) { return; }
					}
					mCalcTimes[6] += Environment.TickCount - start7;
					int start8 = Environment.TickCount;
					// When no component is ahead of the current time, the step grows back towards
					// LogInterval.
					if (components.All(continuousComponent => continuousComponent.Time <= timeController.Time))
					{
						// step size can increase, for the next step
						timeController.RaiseStepSize(timeController.LogInterval);
					}
					else if (!nextAvailableStepSize.HasValue)
					{
						// Finds the nearest component time ahead, capped at Time + 7200. With Time
						// 100 and components at 100, 130 and 160, the next step is limited to 30.
						double nextCompTime = timeController.Time + 7200;
						foreach (Instance ci in components)
						{
							if (ci.Time < nextCompTime && ci.Time > timeController.Time) nextCompTime = ci.Time;
						}
						timeController.RaiseStepSize(out nextAvailableStepSize, nextCompTime - timeController.Time);
					}
					else
					{
						// A step size suggested by a component is honoured, but never beyond the
						// nearest component time ahead. It is then consumed.
						double preStepSize = (double)nextAvailableStepSize;
						double nextCompTime = timeController.Time + 7200;
						foreach (Instance ci in components)
						{
							if (ci.Time < nextCompTime && ci.Time > timeController.Time) nextCompTime = ci.Time;
						}
						preStepSize = System.Math.Min(preStepSize, nextCompTime - timeController.Time);
						timeController.RaiseStepSize(preStepSize);
						nextAvailableStepSize = null;
					}
					mCalcTimes[7] += Environment.TickCount - start8;
					// until the simulation has really ended and no time is left
				} while (timeController.Time < timeController.StopTime);
			}
			finally
			{
				logger.FlushAndClose();
				foreach (Instance c in convergedInstances)
				{
					c.Component.Destroy();
				}
			}
		}
		/// <summary>
		/// Time is mutable and compared with EndOfStepTime to decide whether the component still
		/// needs work in the current step.
		/// </summary>
		private class Instance
		{
			public Instance(Component c, double i)
			{
				this.Component = c;
				this.Time = i;
			}
			public readonly Component Component;
			public double Time;
		}
		/// <summary>
		/// Resets the per-run state so the same controller can run again. Connections are
		/// initialised before components, and the logger's streams are opened last.
		/// </summary>
		private void Initialise(Plant c)
		{
			plant = c;
			isIterating = false;
			convergedInstances = new List<Instance>();
			mStopSimulation = false;
			timeController = c.Info.timeInfos;
			timeController.Initialise();

			foreach (Connection conn in plant.Connections)
			{
				conn.Initialise();
			}
			foreach (Component comp in plant.Components)
				comp.Initialise();
			
			// create one logger instance
			logger =
				new LoggingController(plant, timeController, this.ResultPath);
			logger.PrepareResultFileStreams();
		}
		
		
		/// <summary>
		/// Creates a logger only when none exists, using whatever timeController is currently set.
		/// </summary>
		public void CheckIfLoggerExists(Plant plant)
		{
			if (logger == null)
			{
				logger = new LoggingController(plant, this.timeController, this.ResultPath);
			}
		}
		public SimulationController()
		{
			// A no-op delegate lets raiseSimStep invoke OnSimStep without a null check.
			this.OnSimStep = delegate { };
			// Caps the retries in solveAlgebraicLoop.
			this.maxNumConvergenceAttempts = 10;
		}
		
		internal SimStepDelegate OnSimStep;
		
		/// <summary>
		/// Returns true if the simulation has been stopped.
		/// </summary>
		private bool raiseSimStep()
		{
			// wait while paused
			while (plant.Info.Pause && !plant.Info.Stop)
				Thread.Sleep(1000);
			OnSimStep();
			return plant.Info.Stop;
		}
		/// <summary>
		/// Set when a component returns StopSimulation. Every loop checks it and unwinds.
		/// </summary>
		private bool mStopSimulation;
		private int maxNumConvergenceAttempts;
		/// <summary>
		/// Smallest step size suggested by any component during the current step. Null means no
		/// suggestion.
		/// </summary>
		private double? nextAvailableStepSize;
		/// <summary>
		/// Instances in the order they first returned Success or Step during the first pass. It
		/// later becomes the run order of the components and the destroy list.
		/// </summary>
		private List<Instance> convergedInstances;
		/// <summary>
		/// Out slot that each component call fills with its suggested step size. It is cleared
		/// before each call.
		/// </summary>
		private double? componentStepSize;
		/// <summary>
		/// Step reduction a component requested through its ref parameter. Simulate applies it and
		/// clears it.
		/// </summary>
		private double? requestedChange;
		/// <summary>
		/// False only during the first step outside an algebraic loop. While it is false, the
		/// converged order is collected.
		/// </summary>
		private bool isIterating;
		private long[] mTimes;
		private Plant plant;
		private TimeController timeController;
		internal LoggingController logger;
		public string ResultPath;
		
		/// <summary>
		/// Returns true when any component requests a step reduction, so the caller can shrink the
		/// step. It returns false once all instances have reached EndOfStepTime or the simulation
		/// is stopped. The list may be replaced by the converged order.
		/// </summary>
		private bool SimulateTimeStep(ref List<Instance> logins, double[] mCalcTimes)
		{
			List<Component> oldMaybeConvergedAtListInAlgebraicLoop = new List<Component>();
			List<Component> maybeConvergedAtListInAlgebraicLoop = new List<Component>();

			while (logins.Any(x => (x.Time < timeController.EndOfStepTime)) && mStopSimulation == false)
			{
				#region Loop trough top-layer (without algebraic loops)
				bool foundSpecialStatus = true;

				#region Start iteration process
				// Bounds the passes per round to 50 per component, so 4 components allow 200
				// passes before failing.
				int mMax = logins.Count() * 50;
				
				int iterationCountForALoop = 0;
				while (foundSpecialStatus == true && iterationCountForALoop < mMax)
				{
					foundSpecialStatus = LoopOverComponentsInAGivenList(ref logins, ref oldMaybeConvergedAtListInAlgebraicLoop, ref maybeConvergedAtListInAlgebraicLoop, mCalcTimes);
					iterationCountForALoop++;
					if (mStopSimulation) { return false; }
				}
				// A reduction request wins over everything else. Loop solving is skipped so the
				// whole step can be retried smaller.
				if (maybeConvergedAtListInAlgebraicLoop.Any())
				{
					return true;
				}
				#endregion
				
				// here we hit one of the exceptions:
				if (iterationCountForALoop == mMax)
				{
					// The pass limit was reached while components still made progress, so the step
					// is abandoned with the laggards listed.
					StringBuilder excMessage = new StringBuilder();
					excMessage.Append("The maximum number components hitted for one simulationStep. Maximum for " + mMax + " simulation stopped at " +
						timeController.Time + " with stepSize " + timeController.StepSize + ".");
					foreach (Instance instance in logins)
					{
						if (instance.Time < timeController.EndOfStepTime)
						{
							excMessage.Append(instance.Component.Name + " simulated until " + instance.Time + ";");
						}
					}
					throw new SimulationException(excMessage.ToString());
				}
				// No pass made progress, yet some components are behind and none asked to iterate.
				// The step cannot finish, so it throws.
				if (logins.Any(x => x.Time < timeController.EndOfStepTime) &&
					( oldMaybeConvergedAtListInAlgebraicLoop.Count == 0 && maybeConvergedAtListInAlgebraicLoop.Count == 0) && mStopSimulation == false)
				{
					StringBuilder excMessage = new StringBuilder();
					excMessage.Append("  Not converged: Not all components were simulated until the end of the simulation step. Simulation stopped at " + timeController.Time +
						" with stepSize " + timeController.StepSize + ".");
					foreach (Instance instance in logins.Where(x => x.Time < timeController.EndOfStepTime))
					{
						excMessage.Append(instance.Component.Name + " simulated until " + instance.Time + ";");
					}
					throw new SimulationException(excMessage.ToString());
				}
				#endregion

				#region Simulate the convergation
				// Each component that asked to iterate heads a loop made of the other unfinished
				// components. The loop excludes every component that asked to iterate.
				foreach (Component firstComponentInWrongList in oldMaybeConvergedAtListInAlgebraicLoop)
				{
					List<Instance> algebraicLoop = new List<Instance>();
					foreach (Instance instance in logins)
					{
						if (instance.Time < timeController.EndOfStepTime && !oldMaybeConvergedAtListInAlgebraicLoop.Contains(instance.Component))
						{
							algebraicLoop.Add(instance);
						}
					}
					solveAlgebraicLoop(firstComponentInWrongList, ref algebraicLoop, mCalcTimes);
					
					#region recognize stop of the simulation caused by component
					if (mStopSimulation) { return false; }
					#endregion

					// The loop list holds the same instances as logins, but times are copied back
					// by component name. The list a nested success adds is a new Instance.
					foreach (Instance tc in algebraicLoop)
					{
						foreach (Instance item in logins)
						{
							if (tc.Component.Name.Equals(item.Component.Name))
							{
								item.Time = tc.Time;
								break;
							}
						}
					}
				}
				// Cleared so the next round re-collects the components that ask to iterate.
				oldMaybeConvergedAtListInAlgebraicLoop.Clear();
				#endregion
			}
			return false;
		}

		/// <summary>
		/// Runs one pass over the list. Each unfinished component that is not flagged in either
		/// list is called once. Returns true if any component succeeded, stepped or asked for a
		/// reduction. A RequestIteration alone does not count as progress. Flags are added to the
		/// two lists.
		/// </summary>
		private bool LoopOverComponentsInAGivenList(ref List<Instance> instances, ref List<Component> oldMaybeConvergedAtListInAlgebraicLoop,
			ref List<Component> maybeConvergedAtListInAlgebraicLoop, double[] mCalcTimes)
		{
			#region try to simulate the timeStep
			bool foundSpecialStatus = false;
			
			int index = -1;
			foreach (Instance instance in instances)
			{
				long start = Environment.TickCount;
				Component c = instance.Component;
				double ci = instance.Time;
				index++;
				mTimes[0] += Environment.TickCount - start;
				start = Environment.TickCount;
				// BeforeEndOfStep decides whether this component still owes work for the current
				// step.
				if (timeController.BeforeEndOfStep(ci) && !oldMaybeConvergedAtListInAlgebraicLoop.Contains(c) && !maybeConvergedAtListInAlgebraicLoop.Contains(c))
				{
					componentStepSize = null;
					mTimes[1] += Environment.TickCount - start;
					start = Environment.TickCount;
					long mCalcTime = Environment.TickCount;
					SimulationStatus mResultStatus = c.SimulateTimeStep(ref requestedChange, ref componentStepSize);
					// Timing is stored by position in the list given. Inside a loop, that position
					// differs from the component's position in the plant.
					mCalcTimes[index] += Environment.TickCount - mCalcTime;
					mTimes[2] += Environment.TickCount - start;
					start = Environment.TickCount;
					// The second test is needed because a lifted comparison against a null
					// nextAvailableStepSize is false.
					if (componentStepSize.HasValue)
					{
						if ((componentStepSize < nextAvailableStepSize) ||
							!nextAvailableStepSize.HasValue)
						{
							nextAvailableStepSize = componentStepSize;
						}
					}
					switch (mResultStatus)
					{
						case SimulationStatus.Success:
							// Only Success moves the instance to the end of the step. Step leaves
							// its time unchanged, so it is called again on the next pass.
							instance.Time = timeController.EndOfStepTime;
							
							if (isIterating == false && !convergedInstances.Contains(instance))
								{
									convergedInstances.Add(instance);
								}
							foundSpecialStatus = true;
							break;
						case SimulationStatus.Step:
							if (isIterating == false && !convergedInstances.Contains(instance))
							{
								convergedInstances.Add(instance);
							}
							foundSpecialStatus = true;
							break;
						// The component is flagged so it is not called again this step. An
						// unreducible step throws only if ExceptionHandling says to.
						case SimulationStatus.RequestTimeStepReduction:
							maybeConvergedAtListInAlgebraicLoop.Add(c);
							foundSpecialStatus = true;
							if (!timeController.CanReduceStepSize)
							{
								string logMessage = "The 'RequestTimeStepReduction' mSimulationStatus by component "
									+ c.Name + " could not be handled, because the step size could not be set smaller that the minimum "
									+ timeController.MinStepSize + " at time " + timeController.Time.ToString() + " stepSize " + timeController.StepSize.ToString() + ".";
								SimulationException e = new SimulationException(logMessage);
								if (ExceptionHandling.Throw(typeof(SimulationException)))
									throw e;
							}
							break;
						// Adds to the list that SimulateTimeStep turns into an algebraic loop
						// headed by this component.
						case SimulationStatus.RequestIteration:
							oldMaybeConvergedAtListInAlgebraicLoop.Add(c);
							break;
						case SimulationStatus.EndIterationProcessAndStep:
						case SimulationStatus.EndIterationProcessAndSuccess:
							new SimulationException("The 'EndIterationProcessAndX'-mSimulationStatus by component "
								+ c.Name + " could not be handled at time " + timeController.Time.ToString() + ", because step size " + timeController.StepSize.ToString() + ".");
							break;
						case SimulationStatus.StopSimulation:
							mStopSimulation = true;
							return false;
						default:
							break;
					}
				}
			}
			// On the first pass with no progress, unconverged instances are appended after the
			// converged ones. The list is then replaced, so the converged order becomes the run
			// order.
			if ((!foundSpecialStatus) && (!isIterating))
			{
				foreach (Instance c in instances)
				{
					if ((!convergedInstances.Contains(c)))
					{
						convergedInstances.Add(c);
					}
				}
				instances = new List<Instance>(convergedInstances);
			}
			return foundSpecialStatus;
		}
		#endregion

		/// <summary>
		/// Solves algebraic loop depicted by list of compoenents.
		/// </summary>
		private bool solveAlgebraicLoop(Component firstComponentInWrongList, ref List<Instance> algebraicLoop, double[] mCalcTimes)
		{
			// The previous flag is saved so a nested call can restore it for its caller.
			bool wasIterating = isIterating;
			isIterating = true;
			// Connections still unset when the loop starts are emptied again on each retry.
			List<Connection> starterConnections = plant.Connections.Where(conn => conn.NewValueAvailable == false).ToList<Connection>();
			// RememberState returns an index that is later passed to Reset to restore this state.
			int stateOfWrongFirstComponentInWrongList = firstComponentInWrongList.RememberState();
			
			List<int> indexOfIterationComponentStatesAroundBefore = (from tCS in algebraicLoop select tCS.Component.RememberState()).ToList<int>();

			foreach (IIterationPort port in firstComponentInWrongList.IterationPorts)
				port.PrepareConnectionForIteration();

			bool iterationFinished = false;

			int i = 1;
			List<Component> oldMaybeConvergedAtListInAlgebraicLoop;
			do
			{
				oldMaybeConvergedAtListInAlgebraicLoop = new List<Component>();
				List<Component> maybeConvergedAtListInAlgebraicLoop = new List<Component>();
				bool foundSpecialStatus1;

				#region ////////////   Simulate loop (without connected loops)   //////////////
				// Runs the loop members until a pass makes no progress. There is no pass limit
				// here.
				do
				{
					foundSpecialStatus1 = LoopOverComponentsInAGivenList(ref algebraicLoop, ref oldMaybeConvergedAtListInAlgebraicLoop,
						ref maybeConvergedAtListInAlgebraicLoop, mCalcTimes);
					if (mStopSimulation) { return false; }
				}
				while (foundSpecialStatus1 == true);
				#endregion
				
				// A reduction request cannot be handled inside a loop, so it is fatal.
				if (maybeConvergedAtListInAlgebraicLoop.Count > 0) { throw new SimulationException("NOT DEFINED !!!!"); }

				// Components that ask to iterate inside this loop are solved recursively as
				// sub-loops. Their times are copied back by name.
				foreach (Component firstComponentInSubLoop in oldMaybeConvergedAtListInAlgebraicLoop)
				{
					List<Instance> subLoop = new List<Instance>();
					foreach (Instance instance in algebraicLoop)
					{
						if (instance.Time < timeController.EndOfStepTime && !oldMaybeConvergedAtListInAlgebraicLoop.Contains(instance.Component))
						{
							subLoop.Add(instance);
						}
					}
					solveAlgebraicLoop(firstComponentInSubLoop, ref subLoop, mCalcTimes);
					if (mStopSimulation) { return false; }

					foreach (Instance tc in subLoop)
					{
						foreach (Instance item in algebraicLoop)
						{
							if (tc.Component.Name.Equals(item.Component.Name))
							{
								item.Time = tc.Time;
								break;
							}
						}
					}
				}

				oldMaybeConvergedAtListInAlgebraicLoop.Clear();
				// The heading component decides whether the loop has converged, using the values
				// the members just produced.
				SimulationStatus statusOfSubloop =
					firstComponentInWrongList.SimulateTimeStep(ref requestedChange, ref componentStepSize);
				if (componentStepSize.HasValue)
				{
					if ((componentStepSize < nextAvailableStepSize) ||
						!nextAvailableStepSize.HasValue)
					{
						nextAvailableStepSize = componentStepSize;
					}
				}
				// Step means the loop has not converged yet. All members and the head go back to
				// their remembered states, and the ports are re-prepared for another attempt.
				if (statusOfSubloop == SimulationStatus.Step)
				{
					List<Instance> algebraicLoopNew = new List<Instance>();
					int counter = 0;
					foreach (Instance tc in algebraicLoop)
					{
						algebraicLoopNew.Add(tc);
						tc.Component.Reset(indexOfIterationComponentStatesAroundBefore[counter]);
						counter++;
					}
					algebraicLoop = algebraicLoopNew;
					firstComponentInWrongList.Reset(stateOfWrongFirstComponentInWrongList);
					foreach (Connection conn in starterConnections)
					{
						conn.EmptyValue();
					}
					foreach (IIterationPort port in firstComponentInWrongList.IterationPorts)
					port.PrepareConnectionForIteration();
					i++;
					// i starts at 1, so with the default of 10, the ninth Step answer throws.
					if (i == maxNumConvergenceAttempts) { throw new SimulationException("Algebraic loop did not terminate at time " + timeController.Time.ToString()); }

				}
				else if (statusOfSubloop == SimulationStatus.EndIterationProcessAndStep)
				{
					iterationFinished = true;
				}
				else if (statusOfSubloop == SimulationStatus.EndIterationProcessAndSuccess)
				{
					// Success for the head is reported by adding a new instance at the end of the
					// step. The caller then copies that time to the head by name.
					algebraicLoop.Add(new Instance(firstComponentInWrongList, timeController.EndOfStepTime));
					iterationFinished = true;
				}
				else
				{
					if (statusOfSubloop == SimulationStatus.StopSimulation) { mStopSimulation = true; return false; }
					if (statusOfSubloop == SimulationStatus.RequestTimeStepReduction)
					{
						throw new SimulationException("The 'RequestTimeStepReduction' mSimulationStatus by component " + firstComponentInWrongList.Name + " could not be handled, because the step size could not be set smaller that " + timeController.MinStepSize + " at time " + timeController.Time.ToString() + " stepSize " + timeController.StepSize.ToString() + ".");
					}
					// Success is only a warning. If it is not thrown, the loop keeps iterating
					// because iterationFinished stays false.
					if (statusOfSubloop == SimulationStatus.Success)
					{
						SimulationWarning warning = new SimulationWarning("A component requested a 'Success'-mSimulationStatus that should only be requested, when loop porst are disconnected, which is only the case in algebraic loops. The component is " + firstComponentInWrongList.Name + " at time " + timeController.Time.ToString() + " stepSize " + timeController.StepSize.ToString() + ".");
						if (ExceptionHandling.Throw(typeof(SimulationWarning)))
							throw warning;
					}
					if (statusOfSubloop == SimulationStatus.RequestIteration)
					{
						throw new SimulationException("RequestIteration not possible if not called from InitState. " + firstComponentInWrongList.Name + " requested it at time " + timeController.Time.ToString() + " stepSize " + timeController.StepSize.ToString() + ".");
					}
				}
			} while (iterationFinished == false);
			// Restoring the flag keeps the first-pass bookkeeping intact after a loop solved
			// during the first step.
			isIterating = wasIterating;
			return false;
		}
	}
}
