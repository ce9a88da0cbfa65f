/*
 * Keeps a movable time window between MinDate and MaxDate for a date axis. StartTime is the
 * window's start. Interval picks the step unit (0 days, 1 weeks, 2 months, 3 the whole range), and
 * IntervalCount sets how many units one step spans. The stepping methods move StartTime and clamp
 * it to the range. GetEndTime derives the window end from the current StartTime, so call it again
 * after each step.
 */
using System;
using System.Runtime.CompilerServices;

namespace BravoMex.PV.Desktop.WinForms
{
  public class DatetimeAxis
  {
    public DateTime MinDate;
    public DateTime MaxDate;
    public DateTime StartTime;

    /// <summary>
    /// Units per step; the constructor sets it to 1. At 0 the day, week and month steps leave
    /// StartTime where it is.
    /// </summary>
    public int IntervalCount;
    public int Interval;

    /// <summary>
    /// Zeit setzen nächstes Intervall
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime nextIntervall()
    {

      // Interval values outside 0 to 3 match no branch, so StartTime only goes through the range
      // check below.
      if (Interval == 0)
      {
        StartTime = StartTime.AddDays(IntervalCount);
      }
      if (Interval == 1)
      {
        StartTime = StartTime.AddDays(7 * IntervalCount);
      }
      if (Interval == 2)
      {
        StartTime = StartTime.AddMonths(IntervalCount);
      }
      if (Interval == 3)
      {
        StartTime = MinDate;
      }

      DateTime EndTime = MaxDate.AddDays(-1);

      // A start within one day of MaxDate is set to MaxDate and stepped back one interval, so the
      // last window ends at MaxDate. Example with months and count 1: from 2014-12-01 the step
      // gives 2015-01-01, which is not before 2014-12-31, so StartTime becomes 2015-01-01 and then
      // 2014-12-01 again.
      if (StartTime >= EndTime)
      {
        StartTime = MaxDate;
        LastIntervall();
      }

      return StartTime;
    }

    /// <summary>
    /// Zeit setzen vorheriges Intervall
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime LastIntervall()
    {
      int sign = -1;

      if (Interval == 0)
      {
        StartTime = StartTime.AddDays(sign * IntervalCount);
      }
      if (Interval == 1)
      {
        StartTime = StartTime.AddDays(sign * 7 * IntervalCount);
      }
      if (Interval == 2)
      {
        StartTime = StartTime.AddMonths(sign * IntervalCount);
      }
      if (Interval == 3)
      {
        StartTime = MinDate;
      }

      // Stepping back never leaves the range; a week step from 2014-01-03 lands on 2013-12-27 and
      // is raised to 2014-01-01.
      if (StartTime < MinDate)
      {
        StartTime = MinDate;
      }

      return StartTime;
    }

    /// <summary>
    /// Zeit setzen nächsten Monat
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime nextMonth()
    {
      // Steps by months whatever Interval holds; only Interval 3 overrides the result.
      StartTime = StartTime.AddMonths(IntervalCount);

      if (Interval == 3)
      {
        StartTime = MinDate;
      }

      DateTime EndTime = MaxDate.AddDays(-1);

      if (StartTime >= EndTime)
      {
        StartTime = MaxDate;
        LastIntervall();
      }

      return StartTime;
    }

    /// <summary>
    /// Zeit setzen vorherigen Monat
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime LastMonth()
    {
      int sign = -1;
      StartTime = StartTime.AddMonths(sign * IntervalCount);

      if (Interval == 3)
      {
        StartTime = MinDate;
      }

      if (StartTime < MinDate)
      {
        StartTime = MinDate;
      }

      return StartTime;
    }

    /// <summary>
    /// Endzeit zurück geben mit aktuellem Intervall
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DateTime GetEndTime()
    {
      // MinDate is what is returned when Interval matches no branch.
      DateTime EndTime = MinDate;

      if (Interval == 0)
      {
        EndTime = StartTime.AddDays(IntervalCount);
      }
      if (Interval == 1)
      {
        EndTime = StartTime.AddDays(7 * IntervalCount);
      }
      if (Interval == 2)
      {
        EndTime = StartTime.AddMonths(IntervalCount);
      }
      if (Interval == 3)
      {
        // This getter also resets StartTime, so calling it changes the window start for Interval
        // 3.
        StartTime = MinDate;
        EndTime = MaxDate;
      }

      // Example with weeks and count 2: start 2014-12-20 gives 2015-0103, which is cut back to
      // 2015-01-01.
      if (EndTime > MaxDate)
      {
        EndTime = MaxDate;
      }

      return EndTime;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DatetimeAxis()
      : base()
    {
      // Interval keeps its default 0, so a new axis steps by single days through the year 2014.
      MinDate = new DateTime(2014, 01, 01);
      MaxDate = new DateTime(2015, 01, 01);
      StartTime = new DateTime(2014, 01, 01);
      IntervalCount = 1;
    }
  }
}
