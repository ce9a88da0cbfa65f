/// <summary>
/// Um innerhalb einer Legende ein Label mit einer Linie zu verbinden wird es benötigt.
/// </summary>
public class WertMitLinie
{
    /// <summary>
    /// Stellt die Abweichung eines Wertes von der Nullachse dar.
    /// </summary>
    private double _abstandAufSkala;

    /// <summary>
    /// Lässt erkennen, ob Der Wert dieser Klasse hochgesetzt wurde damit Die
    /// Linien des Labels sich nicht überlappen.
    /// </summary>
    private bool _istHochgesetzt;

    /// <summary>
    /// die Anzeige in der Legende
    /// </summary>
    private string _Text;

    /// <summary>
    /// Die Übergabe des Werts an die X-Achse aus dem Legendenpanel auf die Seite der TemperaturBilk
    /// </summary>
    private float _XWert;

        /// <summary>
        /// Backing field is null until the setter is called; nothing here fixes the array length.
        /// </summary>
        private float[] _TextBlock;

    /// <summary>
    /// Creates a new instance WertMitLinie-Klasse 
    /// </summary>
    public WertMitLinie()
    {
        // Sets the field to its default value; a new label always starts not raised.
        IstHochgesetzt = false;
    }

    /// <summary>
    /// Eigenschaft des Abstandes vom Beginn der Skala
    /// </summary>
    public double AbstandAufSkala
    {
        get
        {
            return _abstandAufSkala;
        }

        set
        {
            _abstandAufSkala = value;
        }
    }

    /// <summary>
    /// Only a flag for layout; setting it does not change AbstandAufSkala or BerechneterXwert.
    /// </summary>
    public bool IstHochgesetzt
    {
        get { return _istHochgesetzt; }
        set { _istHochgesetzt = value; }
    }

    /// <summary>
    /// Wird für die Textanzeige in der Anzeige benutzt.
    /// </summary>
    public string Text
    {
        get { return _Text; }
        set { _Text = value; }
    }

    /// <summary>
    /// Datenübergabe des Wert an die X-Achse
    /// </summary>
    public float BerechneterXwert
    {
        get
        {
            return _XWert;
        }

        set
        {
            _XWert = value;
        }
    }

    public float[] TextBlock
    {
        get
        {
            return this._TextBlock;
        }

        set
        {
            this._TextBlock = value;
        }
    }

    /// <summary>
    /// Support method to concat a string and a double value to get the final output text 
    /// </summary>
    /// <param name="txt"> starting text</param>
    /// <param name="val"> value to concat</param>
    public void ConcatTextAndValue(string txt, double val)
    {
        // No separator is inserted, and the double is formatted with the current culture: txt "T =
        // " and val 2.5 give "T = 2.5", or "T = 2,5" under a German culture. Callers add their own
        // spacing or unit.
        Text = $"{txt}{val}";
    }
}
