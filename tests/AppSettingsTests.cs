/*
 * Tests AppSettings on its own: ShowMessage answered by OK or Cancel, the EncryptPassword and
 * DecryptPassword round trip, ReadINI finding its file under SystemRoot, and GetConnection failing
 * with no server set.
 */
using System;
using System.IO;
using Xunit;

namespace JalvoTo.Tests
{
    public class AppSettingsTests : AddinTest
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ShowMessageIsTrueOnlyAfterOk(bool ok)
        {
            string title = null;
            // Starts as the opposite of the expected result, so the assertion proves that
            // ShowMessage itself set it.
            bool answer = !ok;

            WithDialogs(() => answer = AppSettings.GetInstance().ShowMessage(new AppGeneralCustomMessage("Auto Rec", "Add?")), f =>
            {
                title = f.Text;
                Press(ok ? f.AcceptButton : f.CancelButton);
            });

            Assert.Equal("Auto Rec", title);
            Assert.Equal(ok, answer);
        }

        [Fact]
        public void DecryptPasswordGivesBackWhatEncryptPasswordMade()
        {
            AppSettings settings = new AppSettings();
            string encrypted = settings.EncryptPassword("Password");

            Assert.NotEqual("", encrypted);
            Assert.NotEqual("Password", encrypted);
            Assert.Equal("Password", settings.DecryptPassword(encrypted));
        }

        [Fact]
        public void ReadINIReadsTheIniFileUnderSystemRoot()
        {
            SaveSettings(Address, UserName, Password);
            string iniFile = DataFolder + "\\" + AppDefs.GENERAL_CONFIG_INI_FILE_NAME;
            // Changes SystemRoot for this process only, so the ini file written into DataFolder
            // below is the one that ReadINI looks for.
            Environment.SetEnvironmentVariable("SystemRoot", DataFolder);
            AppSettings settings = AppSettings.GetInstance();
            settings.Init();

            Assert.False(settings.ReadINI());
            Assert.Equal("Could not find the ini file!", settings.Error.Message);

            File.WriteAllText(iniFile, "OLEDB SERVER NAME = db\r\n");
            settings.Init();
            Assert.True(settings.ReadINI());
        }

        [Fact]
        public void GetConnectionWithNoServerFailsSqlAuthentication()
        {
            AppSettings settings = new AppSettings();

            Assert.Null(settings.GetConnection());
            Assert.Equal("SQL Authentication failed!", settings.Error.Message);
        }
    }
}
