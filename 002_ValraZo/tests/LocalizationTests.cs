/*
 * Checks I18n lookups: English and German texts, an unknown key returned as itself, and null
 * returned as an empty string. The assembly attribute runs test classes one after another, so this
 * culture switch does not overlap the session tests.
 */
using System.Globalization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValraZo.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void TextsComeInEnglishAndGerman_MissingKeysStayVisible()
        {
            // The culture is shared state, so it is saved here and restored in finally.
            CultureInfo before = I18n.CurrentCultureInfo;
            try
            {
                I18n.CurrentCultureInfo = new CultureInfo("en");
                Assert.Equal("Log off", I18n.GetText("Logoff"));
                Assert.Equal("Deliver and whitelist address", I18n.GetText("DeliverAndWhitelistAddress"));
                I18n.CurrentCultureInfo = new CultureInfo("de");
                Assert.Equal("Abmelden", I18n.GetText("Logoff"));
                Assert.Equal("NoSuchKey", I18n.GetText("NoSuchKey"));
                Assert.Equal("", I18n.GetText(null));
            }
            finally
            {
                I18n.CurrentCultureInfo = before;
            }
        }
    }
}
