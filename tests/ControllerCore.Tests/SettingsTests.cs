/*
 * Reads AppSettingsManager.Settings by key, where text from a colon on is ignored and an unknown
 * key gives an empty string, then checks the sign-in values that GlobalSettings exposes.
 */
using Bratero.EnvisionApps.Library.AppCore;
using Xunit;

namespace ControllerCore.Tests
{
    public class SettingsTests
    {
        [Theory]
        [InlineData("CONTROLLERAPP_API_URL_B2C", "http://127.0.0.1:5080")]
        [InlineData("NUM_DAYS_OF_ACTIVE_ALARMS", "30")]
        [InlineData("NUM_DAYS_ALARM_GRAPH_DATA:Android", "7")]
        [InlineData("NO_SUCH_SETTING", "")]
        public void SettingsReadTheEmbeddedFileByKeyBeforeTheColon(string key, string expected)
        {
            Assert.Equal(expected, AppSettingsManager.Settings[key]);
        }

        [Fact]
        public void GlobalSettingsPointSignInAtTheStandInAndDeriveTheB2CReturnUri()
        {
            Assert.Equal("https://127.0.0.1:5081/tfp/controller/signin/", GlobalSettings.CREDENTIAL_AUTHORITY_B2C);
            // The return URI has the form msal, then the client id, then ://auth.
            Assert.Equal("msalcontroller-client://auth", GlobalSettings.CONTROLLERAPP_CREDENTIAL_RETURN_URI_B2C);
            Assert.True(GlobalSettings.IsAlarmB2CEnable);
        }
    }
}
