/*
 * Declares a check that reports its findings by adding StatusMessage entries to a list.
 */
using System.Collections.Generic;

namespace QuareTix.GeoTSol.Deklarationen
{
    public interface IModelCheckable
    {
        void Check(List<StatusMessage> messages);
    }
}
