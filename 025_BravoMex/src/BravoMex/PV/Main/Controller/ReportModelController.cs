/*
 * Holds three public string constants used as markers and no other members.
 */
namespace BravoMex.PV.Main.Controller
{
    public class ReportModelController
    {
        public const string DiffersFromTemplateMarkerRing = "○";
        public const string DiffersFromTemplateMarkerBullet = "●";
        public const string InProjectOnlyMarker = "🄟";
    }
}
