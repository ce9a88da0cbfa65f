/*
 * Declares two logging enums; each defaults to its first member, Default and
 * ReadFromCommandLineArgs.
 */
using System.Diagnostics;
using System.Windows.Forms;
using log4net;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace QuareTix.Common.Logger;

public enum AlsavexLoggingConfigType
{
  Default,
  Wow6432Startup,
}

public enum AlsavexLogLevel
{
  ReadFromCommandLineArgs,
  Error,
  Warn,
  Info,
  Debug,
}
