/*
 * Holds output and computation settings as public fields, with defaults set in the constructor.
 * The two resolution properties compare ResolutionInSeconds with exact values, so a resolution of
 * 300 seconds makes both of them false.
 */
using System.Runtime.CompilerServices;
using System;

namespace DiffuseModel
{
    public class ConfigInfo
    {
        public bool WithInputData;
        public bool WithClearSky;
        public int NrOfDigits;
        public string DecimalSeparator;
        public bool ExportForPVSOL;
        public bool UseNrelSpa;
        public int ResolutionInSeconds;
        public bool IsOneMinuteResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResolutionInSeconds == 60; }
        }
        public bool IsOneHourResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResolutionInSeconds == 3600; }
        }
        public int MaxIterationsPerHour;
        public bool UsePredefinedRandomNumbers;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConfigInfo()
        {
            NrOfDigits = 3;
            DecimalSeparator = ".";
            ExportForPVSOL = true;
            // With this default of 60 seconds, IsOneMinuteResolution is true and
            // IsOneHourResolution is false.
            ResolutionInSeconds = 60;
            MaxIterationsPerHour = 50;
        }
    }
}
