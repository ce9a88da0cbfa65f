/*
 * Defines static ComponentResourceKey fields that XAML and code use to look up shared theme
 * resources for control backgrounds, borders and glyph foregrounds.
 */
using System.Windows;

namespace BravoMex.PV.Desktop.Themes
{
    /// <summary>
    /// Contains keys for all exposed system 
    /// resources.  By convention, these are simply 
    /// the static fields of the class.
    /// </summary>
    public static class ResourceKeys
    {
        /// <summary>
        /// Each key pairs this type with a string id. A resource dictionary must register its entry
        /// under an equal key, with the same type and id, or the lookup finds nothing.
        /// </summary>
        public static readonly ComponentResourceKey ControlNormalBackgroundKey = new ComponentResourceKey(typeof(ResourceKeys), "ControlNormalBackground");
        public static readonly ComponentResourceKey ControlDisabledBackgroundKey = new ComponentResourceKey(typeof(ResourceKeys), "ControlDisabledBackground");

        /// <summary>
        /// The border keys cover three states: normal, mouse-over and selected.
        /// </summary>
        public static readonly ComponentResourceKey ControlNormalBorderKey = new ComponentResourceKey(typeof(ResourceKeys), "ControlNormalBorder");
        public static readonly ComponentResourceKey ControlMouseOverBorderKey = new ComponentResourceKey(typeof(ResourceKeys), "ControlMouseOverBorder");
        public static readonly ComponentResourceKey ControlSelectedBorderKey = new ComponentResourceKey(typeof(ResourceKeys), "ControlSelectedBorder");

        public static readonly ComponentResourceKey GlyphNormalForegroundKey = new ComponentResourceKey(typeof(ResourceKeys), "GlyphNormalForeground");
        public static readonly ComponentResourceKey GlyphDisabledForegroundKey = new ComponentResourceKey(typeof(ResourceKeys), "GlyphDisabledForeground");
    }
}
