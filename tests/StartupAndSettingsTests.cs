/*
 * Tests start-up and settings: a start with a saved login opens no window and makes the looked-up
 * user current; a first start is answered through frmSettings and saved to the registry; an empty
 * address saves nothing; GetUserFromDB tells a wrong password from an unreachable service by
 * Error.ErrorNumber; and the inspector bar's AutoRec button follows whether the activated
 * inspector holds a MailItem.
 */
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace JalvoTo.Tests
{
    public class StartupAndSettingsTests : AddinTest
    {
        [Fact]
        public void StartUpLooksUpTheSavedUserWithoutSettingsWindow()
        {
            SaveSettings(Address, UserName, Password);

            // Start runs inside WithDialogs so that any window it opened would be recorded and
            // closed instead of blocking; the empty list shows that none opened.
            Assert.Empty(WithDialogs(() => Start(), f => f.Close()));

            AppUserItem user = AppSettings.GetInstance().CurrentUser;
            Assert.Equal(UserName, user.UserName);
            Assert.True(user.RememberMe);
            Assert.True(user.OutlookSettings.PluginEnabled);
        }

        [Fact]
        public void FirstStartSavesTheSettingsAndMakesTheUserCurrent()
        {
            var dialogs = WithDialogs(() => Start(), f =>
            {
                TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
                // Relies on the order of the text boxes in Controls: address, user name, password.
                boxes[0].Text = Address;
                boxes[1].Text = UserName;
                boxes[2].Text = Password;
                Press(f.AcceptButton);
            });

            Assert.IsType<frmSettings>(Assert.Single(dialogs));
            // The accepted settings window is hidden, not left showing.
            Assert.False(dialogs[0].Visible);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AppDefs.REGISTRY_KEY))
            {
                Assert.Equal(Address, key.GetValue(AppDefs.REGISTRY_WEB_SERVICE_ADDRESS));
                Assert.Equal(UserName, key.GetValue(AppDefs.REGISTRY_USER_NAME));
            }
            Assert.Equal(UserName, AppSettings.GetInstance().CurrentUser.UserName);
            Assert.True(AppSettings.GetInstance().CurrentUser.RememberMe);
        }

        [Fact]
        public void SettingsRefuseAnEmptyAddress()
        {
            var dialogs = WithDialogs(() => Start(), f =>
            {
                if (!(f is frmSettings))
                {
                    f.Close();
                    return;
                }
                // Fills only the user name, the second text box, and leaves the address empty.
                f.Controls.OfType<TextBox>().ElementAt(1).Text = UserName;
                Press(f.AcceptButton);
                Press(f.CancelButton);
            });

            Assert.Equal(2, dialogs.Count);
            Assert.Null(new AppGeneralOperations().GetWebServiceUrlFromRegistry());
            Assert.Null(new AppGeneralOperations().GetUserLoginInfo());
        }

        [Fact]
        public void GetUserFromDBTellsNoSuchUserFromAFailedCall()
        {
            AppGeneralOperations operations = new AppGeneralOperations();
            AppSettings.GetInstance().WebServiceAddress = Address;
            // A wrong password is expected to give null with ErrorNumber 0, while the unreachable
            // address below gives null with a non-zero number.
            Assert.Null(operations.GetUserFromDB(UserName, "wrong"));
            Assert.Equal(0, operations.Error.ErrorNumber);

            // Port 1 on loopback has no service of this test behind it, so the call fails instead
            // of answering.
            AppSettings.GetInstance().WebServiceAddress = "http://127.0.0.1:1/";
            Assert.Null(operations.GetUserFromDB(UserName, Password));
            Assert.NotEqual(0, operations.Error.ErrorNumber);
        }

        [Fact]
        public void InspectorBarAutoRecIsEnabledOnlyOnAMail()
        {
            SaveSettings(Address, UserName, Password);
            Start();
            ADXOutlookAppEvents events = Control<ADXOutlookAppEvents>(c => true);
            ADXCommandBarButton autoRec = Control<ADXCommandBarButton>(c => c.Owner is ADXOlInspectorCommandBar);

            // A plain object as CurrentItem is an item that is not a mail.
            events.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new object() });
            Assert.False(autoRec.Enabled);
            events.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = new Outlook.MailItem() });
            Assert.True(autoRec.Enabled);
        }
    }
}
