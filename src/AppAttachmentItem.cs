/*
 * Wraps one Outlook attachment together with the details a caller adds to it: a numeric ID, the
 * sender record, the entry and store IDs of its email, and optional raw bytes. The file name is
 * copied once, when an attachment is passed to the constructor.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;


namespace JalvoTo
{
	public class AppAttachmentItem
	{
		private int _iID;
		private Outlook.Attachment _appFile;
        private AppSenderItem appSender;
        private string sFileName;
        private string sEmailEntryID;
        private string sEmailStoreID;
		private byte[]	fileContent;

		public AppAttachmentItem()
		{
			_iID = -1;
			_appFile = null;
            appSender = null;
            sFileName = String.Empty;
            sEmailEntryID = sEmailStoreID = String.Empty;
			fileContent = null;
		}
		public AppAttachmentItem(Outlook.Attachment att)
		{
			_iID = -1;
			_appFile = att;
            appSender = null;
			if (att != null)
			{
                // When att is null, sFileName stays null, unlike the empty string the
                // parameterless constructor sets.
                sFileName = att.FileName;
			}
			sEmailEntryID = sEmailStoreID = String.Empty;
			fileContent = null;
		}
		public override string ToString()
		{
			// Reads the name from the live attachment, so it can differ from FileName, which keeps
			// the copy taken at construction and isn't updated when File is set.
			if (_appFile != null)
				return _appFile.FileName;
			else
				return String.Empty;
		}
		// properies
		public int ID
		{
			get{return _iID;}
			set{_iID = value;}
		}
		public Outlook.Attachment File
		{
			get{return _appFile;}
			set{_appFile = value;}
		}
        public AppSenderItem Sender
        {
            get { return appSender; }
            set { appSender = value; }
        }
        public string FileName
        {
            get { return sFileName; }
        }
        public string EmailEntryID
        {
            get { return sEmailEntryID; }
            set { sEmailEntryID = value; }
        }
        public string EmailStoreID
        {
            get { return sEmailStoreID; }
            set { sEmailStoreID = value; }
        }
		public byte[] FileContent
		{
			get{return fileContent;}
			set{fileContent = value;}
		}
	}
}
