/*
 * Small classes that adapt this project to BravoMex.Simulation.Core: a connection that records
 * component and port pairs, a helper that fills a horizon out to 360 degrees, a settings holder
 * for a simulation run, and wrappers around the sun-position calculation. Each class either holds
 * data in its own properties or creates a new Simulation.Core object on each call, so no
 * calculation state carries over between calls.
 */
using System;
using System.Collections.Generic;
using BravoMex.Simulation.Core;
using System.Windows;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Calculation.Services
{
    public class Connection : IConnection
    {
        public string InitialValue { get; set; }

        public List<string> Components { get; set; }

        public List<string> Ports { get; set; }

        /// <summary>
        /// Components and Ports are parallel lists: index i in both names one endpoint, so they
        /// have to grow together, as AddComponentAndPort does.
        /// </summary>
        public Connection()
        {
            Components = new List<string>();
            Ports = new List<string>();
        }

        private void AddComponentAndPort(string component, string port)
        {
            Components.Add(component);
            Ports.Add(port);
        }

        private void AddFullName(string fullName)
        {
            // Text before the first dot is the component and the rest is the port: "bat.p.v" gives
            // "bat" and "p.v". Without a dot, the whole name is the component, and because Replace
            // then finds nothing it is also the port. Replace removes every occurrence of the
            // component prefix, not only the leading one.
            string component = fullName.Split('.')[0];
            string port = fullName.Replace(component + ".", "");
            this.AddComponentAndPort(component, port);
        }

        public void AddPort(Port p)
        {
            this.AddFullName(p.FullName);
        }
    }


    //Berechnung um Horizonte auf 360 Grad aufzufüllen
    public class HorizontBerechnung
    {
        public System.Collections.Generic.SortedList<double, double> HorizonForCalculation(Dictionary<int, double> horizonList)
        {
            // The integer keys become double keys, which the SortedList orders ascending. The keys
            // are already unique because they come from a dictionary, so Add cannot fail on
            // duplicates.
            System.Collections.Generic.SortedList<double,double> list = new System.Collections.Generic.SortedList<double, double>();
            foreach(KeyValuePair<int, double> pair in horizonList)
            {
                list.Add(pair.Key, pair.Value);
            }
            return new BravoMex.Simulation.Core.HorizontWinkelberechnung().Get360GradHorizont(list);
        }
    }

    //Klasse für die Simulation
    public class SimulationInfos : ISimulationInfos
    {
        public Dictionary<string, string> Options { get; set; }

        public double logInterval { get; set; }

        public double logInterval2 { get; set; }

        public double? minimalTimeStep { get; set; }

        public double? maximalTimeStep { get; set; }

        public double startTime { get; set; }

        public double stopTime { get; set; }

        public SimulationInfos()
        {
            Options = new Dictionary<string, string>();
            // Default tolerance, passed through Options as text.
            Options.Add("Tolerance", "1e-06");
        }

        public SimulationInfos(double logInterval, double minimalTimeStep, double startTime, double stopTime, bool logToDisc)
            : this()
        {
            this.logInterval = logInterval;
            this.minimalTimeStep = minimalTimeStep;
            this.startTime = startTime;
            this.stopTime = stopTime;

            // Replaces the dictionary built by this(), so instances from this constructor and from
            // the six-argument one carry only logToDisc and no Tolerance entry.
            Options = new Dictionary<string, string>();
            // With the invariant culture the bool is written as "True" or "False".
            Options.Add("logToDisc", logToDisc.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public SimulationInfos(double logInterval, double logInterval2, double minimalTimeStep, double startTime, double stopTime, bool logToDisc)
            : this(logInterval, minimalTimeStep, startTime, stopTime, logToDisc)
        {
            this.logInterval2 = logInterval2;
        }

        public SimulationInfos(Dictionary<string, string> Options, double logInterval, double minimalTimeStep, double startTime, double stopTime)
        {
            // Stores the caller's dictionary itself, so later changes on either side are shared;
            // Tolerance is present only if the caller put it there.
            this.Options = Options;
            this.logInterval = logInterval;
            this.minimalTimeStep = minimalTimeStep;
            this.startTime = startTime;
            this.stopTime = stopTime;
        }
    }

    public class HoehenwinkelCalculation
    {
        /// <summary>
        /// Each call creates a new SonnenstandsBerechnung and returns its result unchanged, as does
        /// HoehenwinkelFuerTag below.
        /// </summary>
        public double CalculateFromMeteo(double latitudeRad, int tagHoechsteSonne)
        {
            return new BravoMex.Simulation.Core.SonnenstandsBerechnung().Hoehenwinkel(latitudeRad, tagHoechsteSonne);
        }

        public List<double[]> HoehenwinkelFuerTag(double latitudeRad, int tag)
        {
            return new BravoMex.Simulation.Core.SonnenstandsBerechnung().HoehenwinkelFuer24h(latitudeRad, tag);
        }
    }
}
