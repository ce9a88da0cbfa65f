// Stand-in for the Infragistics Windows Forms control library, written from the project's callers:
// the step a time editor spins by.
namespace Infragistics.Shared
{
    public class DateTimeIncrement
    {
        public int Minutes { get; set; }
    }
}
