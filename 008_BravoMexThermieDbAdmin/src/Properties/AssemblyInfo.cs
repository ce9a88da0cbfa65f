using System.Runtime.CompilerServices;

// The tests drive DbAdminOptions and DbAdminActions, which are internal.
[assembly: InternalsVisibleTo("BravoMex.PV.Tests")]
