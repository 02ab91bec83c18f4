using System;

namespace JalvoTo
{
    /// <summary>
    /// Title and text of a question that AppSettings.ShowMessage asks.
    /// </summary>
    public class AppGeneralCustomMessage
    {
        private string sTitle;
        private string sMessage;

        public AppGeneralCustomMessage(string title, string message)
        {
            sTitle = title;
            sMessage = message;
        }
        public string Title
        {
            get { return sTitle; }
        }
        public string Message
        {
            get { return sMessage; }
        }
    }
}
