/*
 * Checks that resource strings and images come from the embedded tables, and that country names
 * are found by ISO code, with retired codes mapped and unknown codes handled. It also checks that
 * the WinForms view provider answers a view request for the error report text window through the
 * application messenger.
 */
using System.Globalization;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.CountryNames;
using Xunit;
using GeoTSolResources = QuareTix.GeoTSol.Deklarationen.Properties.Resources;
using PvResources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class ResourcesTests
    {
        [Fact]
        public void ResourceStringsAndImagesAreReadFromTheEmbeddedTables()
        {
            // Both tables are expected to return each key as its own text.
            Assert.Equal("RS_Abbrechen", PvResources.RS_Abbrechen);
            Assert.Equal("RS_Cancel", GeoTSolResources.RS_Cancel);
            using (var image = PvResources.Kopieren)
            {
                // The copy icon is 16 pixels wide; the image is disposed after it is read.
                Assert.Equal(16, image.Width);
            }
        }

        [Fact]
        public void CountryNameIsFoundByIsoCodeAndRetiredCodesAreMapped()
        {
            Assert.Equal("RS_Deutschland", CountryNamesResources.GetCountryNameByIsoCode("DEU"));
            // The retired code ROM must give the same name as ROU.
            Assert.Equal(CountryNamesResources.GetCountryNameByIsoCode("ROU"), CountryNamesResources.GetCountryNameByIsoCode("ROM"));
            // Without a culture, an unknown code comes back unchanged.
            Assert.Equal("XYZ", CountryNamesResources.GetCountryNameByIsoCode("XYZ"));
        }

        [Fact]
        public void CountryNameForACultureWithoutItsOwnTableIsNull()
        {
            // de-AT has no table of its own but gets the German name, while fr-FR gets null.
            Assert.Equal("RS_Deutschland", CountryNamesResources.GetCountryNameByIsoCode("DEU", CultureInfo.GetCultureInfo("de-AT")));
            Assert.Null(CountryNamesResources.GetCountryNameByIsoCode("DEU", CultureInfo.GetCultureInfo("fr-FR")));
        }

        [Fact]
        public void CountryNameForAnUnknownIsoCodeAndACultureIsNull()
        {
            // With a culture, an unknown code gives null instead of the code itself.
            Assert.Null(CountryNamesResources.GetCountryNameByIsoCode("XYZ", CultureInfo.GetCultureInfo("de-DE")));
        }
    }

    /// <summary>
    /// The Project collection keeps these tests from running in parallel with the others in that
    /// collection, as they use the process-wide application messenger.
    /// </summary>
    [Collection("Project")]
    public class ViewIdJoinResourcesTests
    {
        /// <summary>
        /// The error report's "which data is included" preview asks for the report text window by
        /// its id (ErrorWithMantisReportWindowViewModel); the WinForms view provider answered it under
        /// another name, a separate id member, so the request got no view.
        /// </summary>
        [Fact]
        public void ErrorReportContentRequestGetsTheReportTextWindow()
        {
            // Creating the provider is what lets the message below get an answer; it is
            // unregistered in finally so it answers no requests from later tests.
            var provider = new BravoMex.PV.Desktop.WinForms.ViewLoader.ViewProviderWinForms();
            try
            {
                // The request is sent synchronously, and the test expects a non-null view back for
                // this id.
                var view = MessengerService.ApplicationMessenger.SendAndGetResponse(
                    new GetViewFromViewProviderMessage<string>(PublicViewId.ErrorReportContentWindow, "report text", System.IntPtr.Zero));
                Assert.NotNull(view);
            }
            finally
            {
                MessengerService.ApplicationMessenger.Unregister(provider);
            }
        }
    }
}
