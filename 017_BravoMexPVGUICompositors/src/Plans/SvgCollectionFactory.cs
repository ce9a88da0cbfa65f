using System.Drawing;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Lazy singleton without locking that creates the frame, group and connector objects for a
    /// plan.
    /// </summary>
    internal class SvgCollectionFactory
    {
        private static SvgCollectionFactory instance;

        public static SvgCollectionFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SvgCollectionFactory();
                }

                return instance;
            }
        }

        /// <summary>
        /// Private so that Instance is the only way to obtain the factory.
        /// </summary>
        private SvgCollectionFactory() { }

        /// <summary>
        /// erzeugt ein DrawingFrame-Objekt
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageLeftMargin">Seitenabstand links in Pixel, relativ zu pageSize</param>
        /// <param name="pageTopMargin">Seitenabstand oben in Pixel, relativ zu pageSize</param>
        /// <param name="pageRightMargin">Seitenabstand rechts in Pixel, relativ zu pageSize</param>
        /// <param name="pageBottomMargin">Seitenabstand unten in Pixel, relativ zu pageSize</param>
        /// <returns></returns>
        public IDrawingFrame CreateDrawingFrame(SizeF pageSize, uint pageLeftMargin = 20, uint pageTopMargin = 10, uint pageRightMargin = 10, uint pageBottomMargin = 10)
            => new DrawingFrame(pageSize, pageLeftMargin, pageTopMargin, pageRightMargin, pageBottomMargin);

        /// <summary>
        /// erzeugt ein SvgPlanGroup-Objekt
        /// </summary>
        /// <returns></returns>
        public ISvgPlanGroup CreatePlanGroup()
            => new SvgPlanGroup();

        /// <summary>
        /// erzeugt einen ParallelConnector
        /// </summary>
        /// <returns></returns>
        public IManyToOneConnector CreateParallelConnector()
            => new ManyToOneConnector();
    }
}
