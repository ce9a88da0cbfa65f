/*
 * Request that builds no URIs: GetUri always throws NotSupportedException with a vocabulary
 * message.
 */
using System;
using BruTile;
using BruTile.Web;

namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    public sealed class NullRequest : IRequest
    {
        internal NullRequest() { }

        public Uri GetUri(TileInfo info)
        {
            throw new NotSupportedException(Vocabulary.tKeyString_2109);
        }
    }
}
