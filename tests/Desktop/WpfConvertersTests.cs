using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WPF2D.Converter;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The WPF views' (021) value converters that run without WPF.</summary>
    public class WpfConvertersTests
    {
        /// <summary>The changelog shows a first entry as new and a new version of an entry as updated.</summary>
        [Fact]
        public void ChangelogTagShowsCreatedAsNewAndNewVersionAsUpdated()
        {
            var converter = new ChangelogEntryTagConverter();

            Assert.Equal(Resources.RS_Neu, converter.Convert(ChangelogEntry.ChangelogEntryTag.Created, typeof(string), null, null));
            Assert.Equal(Resources.RS_Aktualisiert, converter.Convert(ChangelogEntry.ChangelogEntryTag.NewVersion, typeof(string), null, null));
        }
    }
}
