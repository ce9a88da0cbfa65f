using System;

namespace QuareTix.Common.Helper
{
    /// <summary>
    /// What MiniDumpWriteDump (dbghelp.dll) writes into a dump file (MINIDUMP_TYPE).
    /// </summary>
    [Flags]
    public enum tagMINIDUMP_Type
    {
        MiniDumpNormal = 0x0,
        MiniDumpWithFullMemory = 0x2,
    }
}
