/*
 * Holds the persisted state of one report configuration node: its identifier string, whether it is
 * ticked, and its child nodes, so nodes form a tree. Newtonsoft.Json uses the constructor marked
 * JsonConstructor when deserialising.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class ReportConfigItemModelData
    {
        // ctor
        [MethodImpl(MethodImplOptions.NoInlining)]
        [JsonConstructor]
        [SuppressMessage("ReSharper", "MethodOverloadWithOptionalParameter")]
        public ReportConfigItemModelData(string aId, bool isChecked = true)
        {
            IdString = aId;
            // Checked defaults to true, so a node created without the flag starts ticked.
            Checked = isChecked;
            // Childs starts as an empty list rather than null, so callers can add or iterate
            // children directly.
            Childs = new List<ReportConfigItemModel>();
        }

        // Checked
        public bool Checked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        // Childs
        public List<ReportConfigItemModel> Childs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        // IdString
        public string IdString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
