using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("QuareTix.PV.ResultLogger")]
