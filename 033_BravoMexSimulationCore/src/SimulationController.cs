/*
 * Runs a time-stepped plant simulation. Each step gives every component a loop time and calls it
 * repeatedly until all loop times reach Global.EndOfStepTime. The step size shrinks when a
 * component requests it, and components that request iteration get a nested iteration process.
 * Components report step-size wishes through the shared _min, _late and _RequestedStepSize fields,
 * and a StopSimulation status sets _EarlyStop, which every loop checks. Simulate calls Initialise
 * first; after each solved step it checks connections, advances time, logs, honours pause and
 * stop, and widens the step size again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Simulationssteuerung
    /// </summary>
    public class SimulationController
    {
        /// <summary>
        /// Invoked from CheckPauseStop after each logged or checked step; the constructor
        /// subscribes an empty handler so the invocation always has a target.
        /// </summary>
        internal SimStepDelegate OnSimStepForward;//Diese Action wird nach jedem SimStep aufgerufen.
        
        /// <summary>
        /// Set when a component returns StopSimulation; every simulation loop returns as soon as it
        /// sees it, and Simulate then marks the plant as stopped by a component.
        /// </summary>
        private bool _EarlyStop;
        /// <summary>
        /// Limit for _counterOnIteration in SimulateIterationProcess; with the value 10 set in the
        /// constructor and the counter starting at 1, the ninth Step status from an iterating
        /// component throws.
        /// </summary>
        private int _MaxIterationInOneSimstep;        

        /// <summary>
        /// Smallest _late reported by any component during the current step; it is cleared before a
        /// step is repeated and consumed when the step size is raised again.
        /// </summary>
        private double? _RequestedStepSize;        
        /// <summary>
        /// False until the first time step has run once; while false, SimulateTimeStepsList records
        /// components in _ChangedStateslist in the order they first returned Success or Step.
        /// </summary>
        private bool _foundChangedState;
        /// <summary>
        /// Ordered component list built during the first step; it replaces the working list and
        /// holds the components destroyed in Simulate's finally block.
        /// </summary>
        private List<ComponentTimePair> _ChangedStateslist;

        /// <summary>
        /// Filled by components through ref in SimulateTimeStep; _late is cleared before each
        /// component call, and _min is kept until the repeat loop in Simulate uses it to reduce the
        /// step size.
        /// </summary>
        private double? _late;
        private double? _min;

        /// <summary>
        /// Tick counters for the per-component pass; indices 0 to 2 accumulate bookkeeping,
        /// filtering and component call time.
        /// </summary>
        private long[] _simSinglesTimes;

        private Plant plant;
        private TimeController Global;
        internal LoggingController Logging;
        public string ResultPath; //Pfad, in dem Logger-Dateien erstellt werden.

        /// <summary>
        /// Drives the whole run: one do-while iteration per time step until Global.Time reaches
        /// StopTime, returning early on an early stop or a Stop request; the finally block always
        /// flushes logging and destroys the recorded components.
        /// </summary>
        public void Simulate(Plant p, bool noshadow)
        {
            var startTimerValue = Environment.TickCount;

            Initialise(p, noshadow);

            try
            {
                // Every component starts at the current time, so all count as unfinished for the
                // first step.
                var componentTimeList = new List<ComponentTimePair>();
                foreach (var c in plant.Components)
                {
                    componentTimeList.Add(new ComponentTimePair(c, Global.Time));
                }

                Logging.WriteHeadersToResultsFile();

                // Accumulates elapsed Environment.TickCount milliseconds for the eight phases of a
                // step, indexed 0 to 7 in the order the phases run.
                double[] simSimulateTimeStepsSingleTimes = new double[8];
                for (int i = 0; i < simSimulateTimeStepsSingleTimes.Length; i++)
                    simSimulateTimeStepsSingleTimes[i] = 0;


                // componentStepsLastCall is filled with names in list order, and
                // netTimePerComponent collects component call time indexed by list position.
                var componentStepsLastCall = new string[componentTimeList.Count()];
                var netTimePerComponent = new double[componentTimeList.Count()];
                for (int i = 0; i < componentTimeList.Count(); i++)
                {
                    componentStepsLastCall[i] = componentTimeList.ElementAt(i).Item.Name;
                    netTimePerComponent[i] = 0;
                }

                _simSinglesTimes = new long[5];
                for (int i = 0; i < _simSinglesTimes.Length; i++)
                    _simSinglesTimes[i] = 0;

                // Zeitschritt
                do
                {
                    // Prepare components for next simulation step
                    // Komponenten für den nächsten Schritt vorbereiten
                    long temp = Environment.TickCount;
                    // Components drop their previous state before the step's first pass.
                    foreach (var ctp in componentTimeList)
                        ctp.Item.ForgetState2();
                    simSimulateTimeStepsSingleTimes[0] += Environment.TickCount - temp;


                    // In this cycle all components will be called once
                    // In diesem Zyklus werden die Komponenten einmal aufgerufen
                    temp = Environment.TickCount;
                    // Returns true when a component requested a smaller step size; in that case
                    // the step is redone below with a reduced size.
                    bool repeatSimulation = SimulateTimeStepsList(ref componentTimeList, netTimePerComponent);
                    // Before the first step has set _foundChangedState, the list may have been
                    // reordered by SimulateTimeStepsList, so the names are captured in the new
                    // order.
                    if (!_foundChangedState)
                    {
                        for (int i = 0; i < componentTimeList.Count(); i++)
                        {
                            componentStepsLastCall[i] = componentTimeList.ElementAt(i).Item.Name;
                        }
                    }
                    // From here on the component order is fixed and _ChangedStateslist is no
                    // longer extended.
                    _foundChangedState = true;
                    simSimulateTimeStepsSingleTimes[1] += Environment.TickCount - temp;

                    // Should the simulation be halted (by a component)
                    // Soll die Simulation (von einem Component) angehalten werden
                    temp = Environment.TickCount;
                    if (_EarlyStop)
                    {
                        plant.Info.SimulationStoppedByComponent = true;
                        Logging.Logging();
                        return;
                    }
                    simSimulateTimeStepsSingleTimes[2] += Environment.TickCount - temp;

                    // All components must be able to finish at this timepoint.
                    // Alle Komponenten müssen bis zu diesem Zeitpunkt gelöst worden sein.

                    temp = Environment.TickCount;
                    // Each retry resets the connections and the unfinished components, shrinks the
                    // step and runs the step again until no component asks for a further
                    // reduction.
                    while (repeatSimulation)
                    {
                        //neue Liste für Changed States
                        var oldCountedTimeList = new List<ComponentTimePair>(componentTimeList);                    

                        // Connections are reset so values written during the rejected attempt are
                        // not seen by the retry.
                        foreach (var connection in plant.Connections)
                        {
                            connection.Reset();
                            connection.PrepareForNextStep();
                        }

                        // Only components that did not reach the end of the step are reset to
                        // state 0; finished ones keep their results.
                        foreach (var ctp in componentTimeList)
                        {
                            if (ctp.LoopTime < Global.EndOfStepTime)
                            {
                                ctp.Item.Reset(0);
                            }
                        }                    

                        // If a component supplied _min, the step is reduced to that value and the
                        // requested size is set to LogInterval so the later raise targets the log
                        // interval; otherwise TimeController applies its own reduction.
                        _RequestedStepSize = null;
                        if (_min.HasValue)
                        {
                            _RequestedStepSize = Global.LogInterval;

                            Global.ReduceStepSize(_min.Value);
                            _min = null; // reseten
                        }
                        else
                        {
                            Global.ReduceStepSize();
                        }
                        // Restores the snapshot list when another retry follows; the List copy
                        // shares the ComponentTimePair objects, so only order and membership are
                        // restored, not LoopTime values.
                        repeatSimulation = SimulateTimeStepsList(ref componentTimeList, netTimePerComponent);
                        if (repeatSimulation) componentTimeList = new List<ComponentTimePair>(oldCountedTimeList);
                    }

                    simSimulateTimeStepsSingleTimes[3] += Environment.TickCount - temp;

                    temp = Environment.TickCount;
                    // A component may also have stopped the simulation during the retries.
                    if (_EarlyStop)
                    {
                        plant.Info.SimulationStoppedByComponent = true;
                        Logging.Logging();
                        return;
                    }                
                    simSimulateTimeStepsSingleTimes[4] += Environment.TickCount - temp;
                    temp = Environment.TickCount;

                    // Every connection must have received a value during the step; one that did
                    // not aborts the run with an IOException naming it and the time.
                    foreach (var c in plant.Connections)
                    {
                        if (!c.NewValueAvailable)
                        {
                            throw new IOException("Die Verbindung " + c.Name + " wurde bis zum Zeitpunkt " +
                                                 Global.Time + " nicht gesetzt.");
                        }
                        else
                        {
                            c.PrepareForNextStep();
                        }
                    }
                    simSimulateTimeStepsSingleTimes[5] += Environment.TickCount - temp;
                    temp = Environment.TickCount;

                    // Logging and the pause check below see the time after the step.
                    Global.TimePlusOneTimeStep();
                    // With LogAllTimes every step is logged; otherwise only the start time and
                    // multiples of LogInterval after StartTime are logged.
                    if (plant.Info.SimLoggingInfo.LogAllTimes)
                    {
                        Logging.Logging();
                        if (CheckPauseStop()) return;
                    }
                    else
                    {
                        if (Global.Time == Global.StartTime)
                        {
                            Global.WriteCalculationStartToLog();
                        }
                        else if (Global.Time > Global.StartTime)
                        {
                            // Example: StartTime 0 and LogInterval 1 log at Time 3 but not at Time
                            // 2.5; the final step is always logged because Time >= StopTime holds
                            // there.
                            if (((Global.Time - Global.StartTime)) % Global.LogInterval == 0 || Global.Time >= Global.StopTime)
                            {
                                Logging.Logging();
                            }
                        }
                        if (CheckPauseStop()) return;
                    }

                    simSimulateTimeStepsSingleTimes[6] += Environment.TickCount - temp;
                    // If every component's loop time is at or before the current time, the step
                    // grows back to LogInterval. Otherwise it grows to the gap to the nearest
                    // future loop time, limited by any requested size.
                    temp = Environment.TickCount;

                    // Step-Size darf wieder erhoeht werden

                    #region Change StepSize again

                    if (componentTimeList.All(ctp => ctp.LoopTime <= Global.Time))
                        Global.RaiseStepSize(Global.LogInterval);
                    else if (_RequestedStepSize == null) // doesnt exist 
                    {
                        // The nearest loop time after Global.Time is searched, capped at 3600 * 2
                        // beyond it; DefaultIfEmpty yields one null element when none qualifies,
                        // which the loop skips. Example: Time 10 with loop times 12 and 15 gives
                        // min 12 and a gap of 2.
                        var min = Global.Time + 3600 * 2;
                        foreach (var ctp in componentTimeList.Where(ctp => ctp.LoopTime < min && ctp.LoopTime > Global.Time).DefaultIfEmpty(null))
                        {
                            if (ctp != null)
                                min = ctp.LoopTime;
                        }
                        Global.RaiseStepSize(out _RequestedStepSize, min - Global.Time);
                    }
                    else
                    {
                        // Takes the smaller of the requested size and the gap to the next loop
                        // time. Example: requested 5 at Time 10 with a loop time at 12 gives 2;
                        // the request is then cleared.
                        var min = Convert.ToDouble(_RequestedStepSize.Value);
                        double min2 = Global.Time + 3600 * 2;

                        foreach (var ctp in componentTimeList)
                        {
                            if (ctp.LoopTime < min2 && ctp.LoopTime > Global.Time)
                                min2 = ctp.LoopTime;
                        }

                        min = Math.Min(min, min2 - Global.Time);
                        Global.RaiseStepSize(min);
                        _RequestedStepSize = null;
                    }
                    #endregion

                    simSimulateTimeStepsSingleTimes[7] += Environment.TickCount - temp;
                    temp = Environment.TickCount;

                } while (Global.Time < Global.StopTime);
            }
            finally
            {
                // Runs even after an exception or an early return, so the result files are closed
                // in every case.
                Logging.FlushAndClose();
                // Only components recorded in _ChangedStateslist are destroyed.
                foreach (var ctp in _ChangedStateslist)
                {
                    ctp.Item.Destroy();
                }
            }
        }

        /// <summary>
        /// Resets the per-run flags and lists, then initialises time, connections and components,
        /// and opens the result streams; Simulate relies on all of these being fresh.
        /// </summary>
        private void Initialise(Plant simPlant, bool noshadow)
        {
            plant = simPlant;

            _foundChangedState = false;

            _ChangedStateslist = new List<ComponentTimePair>();

            _EarlyStop = false;

            // Global is the plant's own TimeController, so time settings come from the plant info.
            Global = simPlant.Info.timeInfos; // Add Global Time Class
            Global.Initialise();            

            foreach (var c in plant.Connections)
            {
                c.Initialise();
            }

            foreach (var c in plant.Components)
            {
                c.Initialise();
            }

            // A new LoggingController replaces any earlier one; noshadow is passed to the stream
            // setup.
            Logging = new LoggingController(plant, Global, ResultPath);
            Logging.PrepareResultFileStreams(noshadow);
        }
        /// <summary>
        /// Creates a logger with the current Global and ResultPath only when none exists yet.
        /// </summary>
        public void CheckIfLoggerExists(Plant plant)
        {
            if(Logging == null)
            {
                Logging = new LoggingController(plant, Global, ResultPath);
            }
        }

        /// <summary>
        /// Blocks in one-second sleeps while paused, unless Stop is set; it then raises
        /// OnSimStepForward and returns true when the run must stop.
        /// </summary>
        private bool CheckPauseStop()
        {
            while (plant.Info.Pause && !plant.Info.Stop)
            {
                Thread.Sleep(1000); // 1 second
            }

            OnSimStepForward();
            return plant.Info.Stop;
        }

        /// <summary>
        /// The empty handler lets CheckPauseStop call OnSimStepForward without a null check.
        /// </summary>
        public SimulationController()
        {
            OnSimStepForward += new SimStepDelegate(emptyDelegate);
            _MaxIterationInOneSimstep = 10;
        }

        /// <summary>
        /// Links a component to the time it has been solved up to in the current step.
        /// </summary>
        private class ComponentTimePair
        {
            public readonly Component Item;
            /// <summary>
            /// A value below Global.EndOfStepTime marks the component as not yet finished for this
            /// step.
            /// </summary>
            public double LoopTime;

            public ComponentTimePair(Component item, double lTime)
            {
                Item = item;
                LoopTime = lTime;
            }
        }

        /// <summary>
        /// Runs passes until every component reaches the end of the step. It returns true only when
        /// a component requested a step reduction, and false when the step is done or the run stops
        /// early.
        /// </summary>
        private bool SimulateTimeStepsList(ref List<ComponentTimePair> parentList_repeat, double[] netTime)
        {
            var stack_Change_Reduce_State = new List<Component>();
            var stack_Iterate = new List<Component>();
            // The list is passed by ref, so a reorder done in the inner pass reaches Simulate's
            // componentTimeList.
            while (parentList_repeat.Any(ctp => ctp.LoopTime < Global.EndOfStepTime) && !_EarlyStop)
            {
                bool repeatLoop = true;

                // Caps passes per round at fifty per component; for example, 4 components allow
                // 200 passes before the round is treated as stuck.
                int maxCheckLoop = parentList_repeat.Count * 50;

                int checkCountLoop = 0;

                while (repeatLoop && checkCountLoop < maxCheckLoop)
                {

                    repeatLoop = SimulateTimeStepsList(ref parentList_repeat, ref stack_Change_Reduce_State,
                                                            ref stack_Iterate, netTime);

                    checkCountLoop++;
                    if (_EarlyStop)
                        return false;
                }

                // A step-reduction request ends the whole attempt at once so Simulate can shrink
                // the step and redo it.
                if (stack_Iterate.Any())
                {
                    return true;
                }
                else if (checkCountLoop == maxCheckLoop)
                {
                    // The pass cap was reached while components kept reporting progress.
                    var errorStuck = new StringBuilder();
                    errorStuck.Append("It seems like a few components are stucked in a iteration loop, " +
                         " and didnt respond " + maxCheckLoop + "times in a row." +
                         " Try debugging - COmponents still in Repeat Loop @ " + Global.Time + " with stepsize =" + Global.StepSize);
                    foreach (var ctp in parentList_repeat)
                    {
                        // Nicht besondern wichtig, wenn nicht bis Ende gelöst wird. Sie haben bestimmt auf anderen Komponenten gewartet.
                        if (ctp.LoopTime < Global.EndOfStepTime)
                        {
                            errorStuck.Append(ctp.Item.Name + " wurde zurückgesetzt zum Zeitpunkt " + ctp + "\n");
                        }
                    }

                    throw new SimulationException(errorStuck.ToString());
                }

                // No pass made progress and no component waits for iteration or reduction, yet
                // some are unfinished, so they are listed with their state and the run aborts.
                if (parentList_repeat.Any(ctp => ctp.LoopTime < Global.EndOfStepTime) && stack_Change_Reduce_State.Count == 0 &&
                    stack_Iterate.Count == 0 && !_EarlyStop)
                {
                    var errorStuck = new StringBuilder();
                    errorStuck.Append("At least the followed components didnt finish its simulation at " +
                                 Global.Time + " with stepsize =" + Global.StepSize + ": \n");
                    foreach (var ctp in parentList_repeat.Where(ctp => ctp.LoopTime < Global.EndOfStepTime))
                    {
                        errorStuck.Append(ctp.Item.Name + " at " + ctp.Item.ToString() + "\n");
                    }

                    throw new SimulationException(errorStuck.ToString());
                }

                // Each component that requested iteration is iterated against the unfinished
                // components that did not request iteration themselves.
                foreach (var c in stack_Change_Reduce_State)
                {
                    var ctpComp_modified = new List<ComponentTimePair>();
                    foreach (var ctp in parentList_repeat)
                    {
                        if (ctp.LoopTime < Global.EndOfStepTime
                            && (!stack_Change_Reduce_State.Contains(ctp.Item)))
                        {
                            ctpComp_modified.Add(ctp);
                        }
                    }

                    SimulateIterationProcess(c, ref ctpComp_modified, netTime);
                    if (_EarlyStop)
                        return false;

                    var newOldTimeList = ctpComp_modified as IList<ComponentTimePair> ?? ctpComp_modified.ToList();

                    // Sublist entries are the same objects as in parentList_repeat, so with unique
                    // names this copy changes them not at all. It matters for the entry
                    // SimulateIterationProcess adds on EndIterationProcessAndSuccess, whose
                    // EndOfStepTime is carried to the iterating component's own entry.
                    foreach (var ctp_mod in newOldTimeList)
                        foreach (var ctp in parentList_repeat)
                        {
                            if (ctp_mod.Item.Name.Equals(ctp.Item.Name))
                            {
                                ctp.LoopTime = ctp_mod.LoopTime;
                                break;
                            }
                        }
                }
                // Cleared so the next round starts with no pending iteration requests.
                stack_Change_Reduce_State.Clear();
            }
            return false;
        }

        /// <summary>
        /// One pass that calls each unfinished component once and sorts its status into the two
        /// stacks. It returns true when any component made progress or asked for reduction;
        /// SimulateIterationProcess reuses it with its own stacks.
        /// </summary>
        private bool SimulateTimeStepsList(ref List<ComponentTimePair> parentList_repeat, ref List<Component> stack_Change_Reduce_State,
            ref List<Component> stack_Iterate, double[] netTime)
        {
            bool repeat = false;
            int index = -1;
            foreach (var ctp in parentList_repeat)
            {
                long temp = Environment.TickCount;
                var current_comp = ctp.Item;
                double loopTime = ctp.LoopTime;
                index++;
                _simSinglesTimes[0] += Environment.TickCount - temp;
                temp = Environment.TickCount;

                // Components already waiting in either stack are skipped until their request has
                // been handled.
                if (Global.BeforeEndOfStep(loopTime) && !stack_Change_Reduce_State.Contains(current_comp) && !stack_Iterate.Contains(current_comp))
                {
                    // Cleared so only this component's report is seen.
                    _late = null;
                    _simSinglesTimes[1] += Environment.TickCount - temp;
                    temp = Environment.TickCount;

                    long componentStart = Environment.TickCount;
                    var status = current_comp.SimulateTimeStep(ref _min, ref _late);
                    // The call time is added at the component's position in the list being walked.
                    netTime[index] += Environment.TickCount - componentStart;
                    _simSinglesTimes[2] += Environment.TickCount - temp;

                    // Keeps the smallest reported value; for example, reports of 0.5 and then 0.25
                    // leave 0.25.
                    if (_late != null)
                    {
                        if (_late < _RequestedStepSize || _RequestedStepSize == null)
                        {
                            _RequestedStepSize = _late;
                        }
                    }

                    // A failed component is left unfinished and tried again in the next pass.
                    if (status == SimulationStatus.Failed)
                        continue;

                    // Success finishes the component for this step; Step keeps its loop time, so
                    // it is called again in the next pass.
                    if (status == SimulationStatus.Success)
                    {
                        ctp.LoopTime = Global.EndOfStepTime;
                        if (!_foundChangedState && !_ChangedStateslist.Contains(ctp))
                            _ChangedStateslist.Add(ctp);
                        repeat = true;
                    }
                    else if (status == SimulationStatus.Step)
                    {
                        // During the first step each component is recorded the first time it makes
                        // progress, which fixes the order used afterwards.
                        if (!_foundChangedState && !_ChangedStateslist.Contains(ctp))
                            _ChangedStateslist.Add(ctp);
                        repeat = true;
                    }
                    else
                    {
                        // When the step cannot shrink further, the exception is thrown only if
                        // ExceptionHandling says to stop on SimulationException.
                        if (status == SimulationStatus.RequestTimeStepReduction)
                        {
                            stack_Iterate.Add(current_comp);
                            repeat = true;
                            if (!Global.CanReduceStepSize)
                            {
                                var simulationException = new SimulationException("Components " + current_comp.Name + " cannot reduce step size further than " +
                                                            Global.MinStepSize + " h @" + Global.Time + " with stepsize = " + Global.StepSize + " h");
                                if (ExceptionHandling.StopOnException(typeof(SimulationException)))
                                    throw simulationException;
                            }
                        }

                        // The component waits in the iteration stack until the caller runs
                        // SimulateIterationProcess for it.
                        if (status == SimulationStatus.RequestIteration)
                        {
                            stack_Change_Reduce_State.Add(current_comp);
                        }
                        else
                        {
                            if (status == SimulationStatus.EndIterationProcessAndStep || status == SimulationStatus.EndIterationProcessAndSuccess)
                            {
                                new SimulationException("Während der Iteration von " + current_comp.Name +
                                             " kam es zu einer unvollständigen Berechung @" + Global.Time + " mit Schrittweite " + Global.StepSize + " h");
                            }
                            // StopSimulation ends the pass at once and sets _EarlyStop for all
                            // callers.
                            if (status == SimulationStatus.StopSimulation)
                            {
                                _EarlyStop = true;
                                return false;
                            }
                        }
                    }
                }
            }

            // At the end of the first step's passes, the components not yet recorded are appended,
            // and the working list is replaced by that order.
            if (!repeat && !_foundChangedState)
            {
                foreach (var ctp in parentList_repeat)
                {
                    if (!_ChangedStateslist.Contains(ctp))
                        _ChangedStateslist.Add(ctp);
                }

                var newList = new List<ComponentTimePair>();
                foreach (var ctp in _ChangedStateslist)
                    newList.Add(ctp);
                parentList_repeat = newList;
            }

            return repeat;
        }

        /// <summary>
        /// Iterates one component against the other unfinished ones. The others are solved, then
        /// the parent is called; on Step all are rolled back and retried, and on an End status the
        /// loop exits, adding the parent as finished only on EndIterationProcessAndSuccess.
        /// </summary>
        private bool SimulateIterationProcess(Component parent, ref List<ComponentTimePair> parentList_repeat, double[] netTime)
        {
            // Order recording is switched off during iteration and the previous flag is restored
            // on normal exit.
            var holdOldFoundChangedState = _foundChangedState;

            _foundChangedState = true;

            //macht sinn hier, da die Connections selbst von mehreren Netzen benutzt werden.
            var connections = plant.Connections.Where(c => !c.NewValueAvailable).ToList();

            // Snapshots of the parent and of every sublist component's state and loop time are the
            // targets for the rollback after a Step status.
            int holdConCounter = parent.RememberState();

            var oldConnectionValues = parentList_repeat.Select(stackToNewIteration => stackToNewIteration.Item.RememberState()).ToList();
            var oldLoopTimes = parentList_repeat.Select(stackToNewIteration => stackToNewIteration.LoopTime).ToList();

            // The parent's iteration ports are prepared before the first attempt and again before
            // each retry.
            foreach (var i in parent.IterationPorts)
            {
                i.PrepareConnectionForIteration();
            }


            bool holdForceIterationExit = false;
            int _counterOnIteration = 1;

            var iterationComps = new List<Component>();

            do
            {
                iterationComps.Clear();

                #region Connection change during the iteration
                bool repeat = false;
                var stack_ChangedStates = new List<Component>();

                do
                {
                    // The inner pass gets iterationComps as its iteration stack and
                    // stack_ChangedStates as its reduction stack, so nested iteration requests and
                    // reduction requests are separated.
                    repeat = SimulateTimeStepsList(ref parentList_repeat, ref iterationComps,
                        ref stack_ChangedStates, netTime);
                    if (_EarlyStop)
                        return false;
                } while (repeat);

                // A step-reduction request from a component inside an iteration aborts the run.
                if (stack_ChangedStates.Count > 0)
                {
                    throw new SimulationException("Error: Connection State change is inside an iteration process");
                }

                // Nested iteration requests are handled recursively in the same way as in the
                // outer SimulateTimeStepsList.
                foreach (var c in iterationComps)
                {
                    var ctpCompList_temp = new List<ComponentTimePair>();
                    foreach (var ctp in parentList_repeat)
                    {
                        if (ctp.LoopTime < Global.EndOfStepTime && (!iterationComps.Contains(ctp.Item)))
                            ctpCompList_temp.Add(ctp);
                    }

                    SimulateIterationProcess(c, ref ctpCompList_temp, netTime);
                    if (_EarlyStop)
                        return false;

                    foreach (var ctp_mod in ctpCompList_temp)
                        foreach (var ctp in parentList_repeat)
                        {
                            if (ctp_mod.Item.Name.Equals(ctp.Item.Name))
                            {
                                ctp.LoopTime = ctp_mod.LoopTime;
                                break;
                            }
                        }
                }
                iterationComps.Clear();
                #endregion

                // The parent is called only after the other components have been solved as far as
                // they can be.
                var stepstatus = parent.SimulateTimeStep(ref _min, ref _late);

                if (_late != null)
                {
                    if (_late < _RequestedStepSize || _RequestedStepSize == null)
                    {
                        _RequestedStepSize = _late;
                    }
                }

                // Step means another iteration round: the other components return to their
                // snapshot, the parent is reset, and the connections that had no value at the
                // start are emptied again.
                if (stepstatus == SimulationStatus.Step)
                {
                    var neuercompomentlist = new List<ComponentTimePair>();

                    int tempI = 0;

                    foreach (var ctp in parentList_repeat)
                    {
                        neuercompomentlist.Add(ctp);
                        ctp.Item.Reset(oldConnectionValues[tempI]);
                        ctp.LoopTime = oldLoopTimes[tempI];

                        tempI++;
                    }

                    parentList_repeat = neuercompomentlist;

                    parent.Reset(holdConCounter);

                    foreach (var c in connections)
                    {
                        c.EmptyValue();
                    }
                    foreach (var x in parent.IterationPorts)
                    {
                        x.PrepareConnectionForIteration();
                    }

                    // Counts retries; reaching _MaxIterationInOneSimstep aborts the run.
                    _counterOnIteration++;

                    if (_counterOnIteration == _MaxIterationInOneSimstep)
                    {
                        throw new SimulationException("Error - It seems like the iteration got stuck at " + Global.Time);
                    }
                }
                else if (stepstatus == SimulationStatus.EndIterationProcessAndStep)
                {
                    // The iteration ends without a finished entry for the parent, so the caller
                    // calls it again in a later pass.
                    holdForceIterationExit = true;
                }
                else if (stepstatus == SimulationStatus.EndIterationProcessAndSuccess)
                {
                    // The added entry carries EndOfStepTime back to the parent's own entry through
                    // the caller's name match.
                    parentList_repeat.Add(new ComponentTimePair(parent, Global.EndOfStepTime));
                    holdForceIterationExit = true;
                }
                else if (stepstatus == SimulationStatus.StopSimulation)
                {
                    _EarlyStop = true;
                    return false;
                }
                else if (stepstatus == SimulationStatus.RequestTimeStepReduction)
                {
                    throw new SimulationException(parent.Name + " in iteration process cannot reduce step size further than " +
                                            Global.MinStepSize + " h" + " @" + Global.Time + " with stepsize = " + Global.StepSize + " h");
                }
                else if (stepstatus == SimulationStatus.Failed)
                {
                    var ioException = new IOException(parent.Name + " iteration process failed" +
                                            " @" + Global.Time + " with stepsize = " + Global.StepSize);
                    // Throws only if ExceptionHandling says to stop on IOException; otherwise the
                    // loop repeats and calls the parent again.
                    if (ExceptionHandling.StopOnException(typeof(IOException)))
                        throw ioException;
                }
                else if (stepstatus == SimulationStatus.RequestIteration)
                {
                    throw new SimulationException(parent.Name + " cannot be in end stage" +
                                            " @" + Global.Time + " with stepsize = " + Global.StepSize);
                }
            } while (!holdForceIterationExit);

            // Restored only on a normal exit; the early returns for StopSimulation leave it set to
            // true.
            _foundChangedState = holdOldFoundChangedState;
            return false;
        }

        /// <summary>
        /// No-op handler that keeps OnSimStepForward non-null.
        /// </summary>
        private void emptyDelegate()
        {
        }
    }
}
