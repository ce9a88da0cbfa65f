namespace BravoMex.Simulation.Core
{
/// <summary>
/// Decides the battery protection level from time of day and state of charge. Stop/Start bound a
/// daily window in seconds in which the stage is not active.
/// </summary>
public class BatterieschonbetriebPruefung
{
public int StartSB1 = 0;
public int StopSB1 = 0;
public int StartSB2 = 0;
public int StopSB2 = 0;
public double SchwelleSB1=0;
public double SchwelleSB2=0;

    public Batterieschonbetrieb Check(double timeOffDayInSeconds, double soc)
    {
        // 1. Fall: Schwelle SB1 ist größer als SB2
        if (this.SchwelleSB1 > this.SchwelleSB2)
        {
            // Zuerst SB2, die tiefere Stufe mit der niedrigeren Schwelle.
            // Überprüfung von SB2: Ist die Zeit nicht im Intervall [Stop, Start]?
            if ((timeOffDayInSeconds < this.StopSB2 || timeOffDayInSeconds > this.StartSB2) && soc < this.SchwelleSB2)
            {
                return Batterieschonbetrieb.Stufe2;
            }

            // Überprüfung von SB1: Ist die Zeit nicht im Intervall [Stop, Start]?
            if (timeOffDayInSeconds < this.StopSB1 || timeOffDayInSeconds > this.StartSB1)
            {
                if (soc < this.SchwelleSB1)
                {
                    return Batterieschonbetrieb.Stufe1;
                }
            }
        }
        // 2. Fall: Schwelle SB2 ist größer als SB1
        else
        {
            // Überprüfung von SB2
            if (timeOffDayInSeconds < this.StopSB2 || timeOffDayInSeconds > this.StartSB2)
            {
                if (soc < this.SchwelleSB2)
                {
                    return Batterieschonbetrieb.Stufe2;
                }
            }

            // Überprüfung von SB1
            if (timeOffDayInSeconds < this.StopSB1 || timeOffDayInSeconds > this.StartSB1)
            {
                if (soc < this.SchwelleSB1)
                {
                    return Batterieschonbetrieb.Stufe1;
                }
            }
        }

        // Wenn keine der Bedingungen zutrifft, geben wir "kein Schonbetrieb" zurück
        return Batterieschonbetrieb.KeinSchonbetreib;
    }
}
}
