/*
 * Plain data holders for a user. AppUserItem is filled either from the registry by
 * GetUserLoginInfo or from the web service's XML by GetUserFromDB, and it nests an
 * AppOutlookSettings.
 */
using System;

namespace JalvoTo
{
    /// <summary>
    /// The add-in's settings of a user.
    /// </summary>
    public class AppOutlookSettings
    {
        private bool bPluginEnabled;

        public AppOutlookSettings()
        {
            // The add-in stays disabled until a web-service answer sets PluginEnabled.
            bPluginEnabled = false;
        }
        public bool PluginEnabled
        {
            get { return bPluginEnabled; }
            set { bPluginEnabled = value; }
        }
    }

    /// <summary>
    /// A user of the web service.
    /// </summary>
    public class AppUserItem
    {
        private string sUserName;
        private string sPassword;
        /// <summary>
        /// frmSettings sets this to true after the web service finds the user.
        /// </summary>
        private bool bRememberMe;
        private AppOutlookSettings outlookSettings;

        public AppUserItem()
        {
            // Empty rather than null, so frmSettings can read Length without a null check.
            sUserName = sPassword = String.Empty;
            bRememberMe = false;
            // Each user gets its own settings object, so OutlookSettings is non-null unless the
            // setter assigns null.
            outlookSettings = new AppOutlookSettings();
        }
        // properies
        public string UserName
        {
            get { return sUserName; }
            set { sUserName = value; }
        }
        public string Password
        {
            get { return sPassword; }
            set { sPassword = value; }
        }
        public bool RememberMe
        {
            get { return bRememberMe; }
            set { bRememberMe = value; }
        }
        public AppOutlookSettings OutlookSettings
        {
            get { return outlookSettings; }
            set { outlookSettings = value; }
        }
    }
}
