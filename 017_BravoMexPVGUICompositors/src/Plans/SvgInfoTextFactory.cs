using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Lazy singleton without locking that creates text labels placed above or below an element.
    /// </summary>
    internal class SvgInfoTextFactory
    {
        private static SvgInfoTextFactory instance;

        public static SvgInfoTextFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SvgInfoTextFactory();
                }

                return instance;
            }
        }

        private SvgInfoTextFactory() { }

        /// <summary>
        /// erzeugt ein SvgInfoText-Objekt für einen oberhalb eines Elements platzierten Text
        /// </summary>
        /// <returns></returns>
        public ISvgInfoText CreateTextAbove()
            => new SvgInfoText(true);

        /// <summary>
        /// erzeugt ein SvgInfoText-Objekt für einen unter einen Element platzierten Text
        /// </summary>
        /// <returns></returns>
        public ISvgInfoText CreateTextUnder()
            => new SvgInfoText(false);
    }
}
