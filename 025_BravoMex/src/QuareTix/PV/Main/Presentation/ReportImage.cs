/*
 * Immutable pairing of an image file path with its caption, both set once by the constructor and
 * exposed read-only.
 */
namespace QuareTix.PV.Main.Presentation;

public class ReportImage
{
    public ReportImage(string filePath, string imageCaption)
    {
        this.filePath = filePath;
        caption = imageCaption;
    }

    private readonly string filePath;

    public string FilePath => this.filePath;

    private readonly string caption;

    public string Caption => this.caption;
}
