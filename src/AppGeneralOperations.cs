using System;
using System.Net;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace JalvoTo
{
    /// <summary>
    /// Reads and writes the add-in's settings in the registry and calls the web service.
    /// </summary>
    public class AppGeneralOperations
    {
        private AppError error;

        public AppGeneralOperations()
        {
            error = new AppError();
        }

        #region Registry

        /// <summary>
        /// Null when no address is saved (ErrorNumber 0) or when the registry can't be read.
        /// </summary>
        public string GetWebServiceUrlFromRegistry()
        {
            return ReadRegistryValue(AppDefs.REGISTRY_WEB_SERVICE_ADDRESS);
        }
        /// <summary>
        /// Null when no login is saved.
        /// </summary>
        public AppUserItem GetUserLoginInfo()
        {
            string userName = ReadRegistryValue(AppDefs.REGISTRY_USER_NAME);
            if (userName == null)
                return null;
            AppUserItem userInfo = new AppUserItem();
            userInfo.UserName = userName;
            userInfo.Password = ReadRegistryValue(AppDefs.REGISTRY_PASSWORD) ?? String.Empty;
            return userInfo;
        }
        public bool SaveWebServiceUrlToRegistry(string webServiceAddress)
        {
            return WriteRegistryValues(AppDefs.REGISTRY_WEB_SERVICE_ADDRESS, webServiceAddress);
        }
        public bool SaveUserLoginInfo(AppUserItem userInfo)
        {
            return WriteRegistryValues(AppDefs.REGISTRY_USER_NAME, userInfo.UserName, AppDefs.REGISTRY_PASSWORD, userInfo.Password);
        }
        private string ReadRegistryValue(string name)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AppDefs.REGISTRY_KEY))
                {
                    if (key == null)
                        return null;
                    return key.GetValue(name) as string;
                }
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not read the settings from the registry!", ex);
                return null;
            }
        }
        /// <summary>
        /// Takes names and values in turn.
        /// </summary>
        private bool WriteRegistryValues(params string[] namesAndValues)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppDefs.REGISTRY_KEY))
                {
                    for (int i = 0; i < namesAndValues.Length; i += 2)
                        key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
                }
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not save the settings in the registry!", ex);
                return false;
            }
            return true;
        }

        #endregion

        #region Web service

        /// <summary>
        /// Null with ErrorNumber 0 when the web service knows no such user; null with the error set
        /// when the call fails.
        /// </summary>
        public AppUserItem GetUserFromDB(string userName, string password)
        {
            try
            {
                AppTripleDES appTripleDes = new AppTripleDES(AppDefs.TRIPLE_DES_BYTE_KEY, AppDefs.TRIPLE_DES_BYTE_IV);
                string passKey = appTripleDes.Encrypt(userName + AppDefs.TRIPLE_DES_WORD_SEPARATOR + password);
                XmlDocument answer = CallWebService("GetUser", passKey, String.Empty, null);
                AppUserItem user = new AppUserItem();
                user.UserName = answer.SelectSingleNode("/User/UserName").InnerText;
                user.Password = answer.SelectSingleNode("/User/Password").InnerText;
                user.OutlookSettings.PluginEnabled = Boolean.Parse(answer.SelectSingleNode("/User/PluginEnabled").InnerText);
                return user;
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not get the user from the web service!", ex);
                return null;
            }
        }
        /// <summary>
        /// Sends item.Sender as a candidate with the bytes of item.FileContent as its CV, and
        /// sets the candidate's ID and the CV's path on the server from the answer.
        /// </summary>
        public bool AddCandidate(AppAttachmentItem item)
        {
            try
            {
                AppSenderItem candidate = item.Sender;
                string fields = "&Forname=" + Uri.EscapeDataString(candidate.Forname) +
                    "&Surename=" + Uri.EscapeDataString(candidate.Surename) +
                    "&Email=" + Uri.EscapeDataString(candidate.Email) +
                    "&CVFile=" + Uri.EscapeDataString(candidate.CVFile);
                XmlDocument answer = CallWebService("AddCandidate", AppSettings.GetInstance().GetPassKey(), fields, item.FileContent);
                candidate.ID = Int32.Parse(answer.SelectSingleNode("/Candidate/ID").InnerText);
                candidate.CVPathOnServer = answer.SelectSingleNode("/Candidate/CVPathOnServer").InnerText;
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not add the candidate through the web service!", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// GET, or POST when there is a body, to the web service's method; the answer is XML.
        /// </summary>
        private XmlDocument CallWebService(string method, string passKey, string fields, byte[] body)
        {
            string url = AppSettings.GetInstance().WebServiceAddress.TrimEnd('/') + "/" + method +
                "?passKey=" + Uri.EscapeDataString(passKey) + fields;
            using (WebClient client = new WebClient())
            {
                byte[] answer = (body == null) ? client.DownloadData(url) : client.UploadData(url, "POST", body);
                XmlDocument document = new XmlDocument();
                document.LoadXml(Encoding.UTF8.GetString(answer));
                return document;
            }
        }

        #endregion

        public AppError Error
        {
            get { return error; }
        }
    }
}
