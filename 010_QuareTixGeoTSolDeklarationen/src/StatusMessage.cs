/*
 * Holds a text together with the page and source it belongs to.
 */
namespace QuareTix.GeoTSol.Deklarationen
{
    public partial class StatusMessage
    {
        public PageId PageId { get; set; }
        public MessageSource Source { get; set; }
        public string Text { get; set; }
    }
}
