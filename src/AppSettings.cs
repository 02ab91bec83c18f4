/*
 * Holds process-wide settings and resources in one lazily created instance: SQL Server connection
 * settings, the current user, Outlook objects and three cached database connections. Init runs
 * first; it builds the ini path, reads the web service URL and the login from
 * AppGeneralOperations, and either shows the settings dialog or loads the full user from the
 * database. Each connection getter probes its cached connection with a query and rebuilds it
 * through GetConnectionFunctionality when the connection is broken or closed. Most failures are
 * stored in Error rather than thrown, and callers see a false, null or empty return.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

namespace JalvoTo
{
	/// <summary>
	/// Summary description for AppSettings.
	/// </summary>
	public class AppSettings
	{
		/// <summary>
		/// Attributes
		/// </summary>
        private static AppSettings _AppSettings = null;
        public string _sTextIndexDatabase = String.Empty;
        /// <summary>
        /// Main connection; GetConnection probes and rebuilds it, CloseConnection closes it without
        /// dropping the reference.
        /// </summary>
        private SqlConnection _sqlDBCon;
        /// <summary>
        /// Separate cached connection served by GetConnectionForThread, apart from the main one.
        /// </summary>
        private SqlConnection _sqlDBConThread;
        /// <summary>
        /// Third cached connection, served by GetConnectionForThreadCalendar.
        /// </summary>
        private SqlConnection _sqlDBConThreadForCalendar;
        private SqlConnection _sqlDBAutoRecThread;
        /// <summary>
        /// Init builds the ini path from the AppDefs constant directly, not from this field, so
        /// setting IniFileName does not change which file is read.
        /// </summary>
        private string _sIniFileName = AppDefs.GENERAL_CONFIG_INI_FILE_NAME;
        /// <summary>
        /// Full ini path set by Init; ReadINI resets it to empty when the file does not exist.
        /// </summary>
        private string currentPath;
        private string _sDbName = "";
        private string _sSqlServerNameIP = "";
		private string _sSqlServerUsername = "";
		private string _sSqlServerPassword = "";
        private string _sSqlServerAuthType = "";
        private string _sSqlServerPort = "";
        private string _sSqlServerProtocol = "";
        private System.Windows.Forms.ImageList pictureList;
        /// <summary>
        /// Lines of the ini file as read by the last ReadINI call; blank lines are not kept.
        /// </summary>
        private System.Collections.ArrayList iniContent;
        AppError error;
        string sSaveEmailPath, sSaveAttachementPath, sApplicationSetupFolder;
        AppUserItem appCurrentUser;
        object loadingThread;
        System.Collections.ArrayList explorerButtons;
        Outlook.Application _outlookApplication;
        Outlook.NameSpace _outlookSession;
        Outlook.Items _outlookContacts;
        Outlook.Items _outlookCalendarThisMonth;
        string sWebServiceAddress;
        /// <summary>
        /// Starts true and Init sets it to true again; the CurrentUser setter only updates the
        /// explorer buttons when this is false.
        /// </summary>
        bool bUseWebService = true;
        /// <summary>
        /// Constructor
        /// </summary>
		public AppSettings()
		{
            iniContent = new System.Collections.ArrayList();
            error = new AppError();
            currentPath = String.Empty;
            pictureList = new System.Windows.Forms.ImageList();
            sSaveAttachementPath = String.Empty;
            sSaveEmailPath = String.Empty;
            sApplicationSetupFolder = String.Empty;
            appCurrentUser = new AppUserItem();
            explorerButtons = new System.Collections.ArrayList();
            _outlookApplication = null;
            _outlookContacts = null;
            _outlookCalendarThisMonth = null;
            sWebServiceAddress = String.Empty;
            _outlookSession = null;
        }
        /// <summary>
        /// get instance
        /// </summary>
        /// <returns>AppSettings</returns>
        public static AppSettings GetInstance()
        {
            // The instance is created on the first call and every later call returns that same
            // object.
            if (_AppSettings == null)
            {
                _AppSettings = new AppSettings(); 
            }
            return _AppSettings;
        }
        /// <summary>
        /// shows message
        /// </summary>
        /// <param name="msg">AppGeneralCustomMessage</param>
        /// <returns>bool</returns>
        public bool ShowMessage(AppGeneralCustomMessage msg)
        {
            // Returns true only when the dialog was shown and OK was pressed; a failed
            // InitializeForm returns false, showing its error first when ErrorNumber is non-zero.
            GeneralMessage frmGeneralMessage = new GeneralMessage();
            if (!frmGeneralMessage.InitializeForm(msg))
            {
                frmGeneralMessage.Dispose();
                if (frmGeneralMessage.Error.ErrorNumber != 0)
                {
                    frmGeneralMessage.Error.HandleError();
                    return false;
                }
                else
                    return false;
            }
            else
            {
                frmGeneralMessage.ShowDialog();
                frmGeneralMessage.Dispose();
                if (frmGeneralMessage.OkPressed)
                    return true;
                else
                    return false;
            }
        }
		public bool Init()
		{
            // The ini file is looked for in the Windows folder: with SystemRoot set to C:\Windows
            // the path is C:\Windows\ followed by the configured ini file name.
            currentPath = Environment.GetEnvironmentVariable("SystemRoot") + "\\" + AppDefs.GENERAL_CONFIG_INI_FILE_NAME;
			bUseWebService = true;
			if(!bUseWebService)
			{
				try
				{
					if (!File.Exists(currentPath))
					{
						error = new AppError("Could not find the ini file!",currentPath);
						return false;
					}

					if (!ReadINI())
					{
						return false;
					}
					string[] keyAndValue;
					string part1, part2;
					foreach (string content in iniContent)
					{
						keyAndValue = content.Split(AppDefs.CHARACTER_EQUAL);
						if (keyAndValue.Length == 2)
						{
							part1 = keyAndValue[0];
							part2 = keyAndValue[1];
							part1 = part1.TrimStart(' ');
							part1 = part1.TrimEnd(' ');
							part2 = part2.TrimStart(' ');
							part2 = part2.TrimEnd(' ');

							switch (part1.ToUpper())
							{
								case "APPLICATION SETUP FOLDER":
									if (part2.LastIndexOf("\\") == (part2.Length - 1))
									{
										sSaveAttachementPath = part2 + AppDefs.ATTACHEMENT_SAVE_DIR;
										sApplicationSetupFolder = part2;
										sSaveEmailPath = part2 + AppDefs.EMAILS_SAVE_DIR;
									}
									else
									{
										sSaveAttachementPath = part2 + "\\" + AppDefs.ATTACHEMENT_SAVE_DIR;
										sApplicationSetupFolder = part2 + "\\";
										sSaveEmailPath = part2 + "\\" + AppDefs.EMAILS_SAVE_DIR;
									}
									break;
								case "OLEDB SERVER NAME":
									_sSqlServerNameIP = part2;
									break;
								case "OLEDB DATABASE NAME":
									_sDbName = part2;
									break;
								case "SERVER LOGIN NAME":
									_sSqlServerUsername = part2;
									break;
								case "SERVER PASSWORD":
									_sSqlServerPassword = DecryptPassword(part2);
									break;
                                case "TEXT INDEX DATABASE":
                                    _sTextIndexDatabase = part2;
                                    break;                                                                
								default:
									break;
							}
						}
					}
				}
				catch (System.Exception ex)
				{
					error = new AppError("Could not read ini file!",ex);
					return false;
				}
			}
			// webservice address
			AppGeneralOperations appGeneralOperations = new AppGeneralOperations();
			// A null URL with ErrorNumber 0 is treated as not configured and Init carries on; a
			// non-zero error is copied into Error and Init returns false.
			sWebServiceAddress = appGeneralOperations.GetWebServiceUrlFromRegistry();
			if (sWebServiceAddress == null)
			{
                if (appGeneralOperations.Error.ErrorNumber != 0)
                {
                    error = appGeneralOperations.Error;
                    return false;
                }
			}
			// user info
			appGeneralOperations = new AppGeneralOperations();
			AppUserItem userInfo = appGeneralOperations.GetUserLoginInfo();
			// If either the login or the web service URL is missing, the settings dialog is shown
			// instead of loading the user from the database.
			if ((userInfo == null) || (sWebServiceAddress == null))
			{
				// Assigns the field directly, so the button update in the CurrentUser setter does
				// not run here, and the user may be null.
				appCurrentUser = userInfo;
				if (appGeneralOperations.Error.ErrorNumber != 0)
				{
					appGeneralOperations.Error.HandleError();
				}
				// Theming stays on while the settings dialog is created and shown, and the scope
				// ends once it is disposed.
				using (EnableThemingInScope enableThemingScope = new EnableThemingInScope(true))
				{
					frmSettings frm = new frmSettings();
					frm.CreateControl();
					// When InitializeForm fails with ErrorNumber 0, no dialog appears and Init
					// continues as if it had been closed.
					if (! frm.InitializeForm())
					{
						frm.Dispose();
						if(frm.Error.ErrorNumber != 0)
						{
							error = frm.Error;
							return false;
						}
					}
					else
					{
						frm.ShowDialog();
						frm.Dispose();
					}
				}
			}
			else 
			{
				appGeneralOperations = new AppGeneralOperations();
				// Looks up the full record using the name and password taken from the stored
				// login.
				AppUserItem fullUserInfo = appGeneralOperations.GetUserFromDB(userInfo.UserName, userInfo.Password);
				// A null result with no error means the name is unknown; the user is warned and
				// the partial login info stays as CurrentUser, so it is not null afterwards.
				if (fullUserInfo == null)
				{
					if (appGeneralOperations.Error.ErrorNumber != 0)
					{
						appGeneralOperations.Error.HandleError();
					}
					else
					{
						error = new AppError("UserName does not exist in database!","You wont be able to use User Related Functions!");
						error.HandleError();
					}
					CurrentUser = userInfo;
				}
				else
				{
					// assign current user to fullUserInfo
					CurrentUser = fullUserInfo;
					// RememberMe is set on the record loaded from the database, not on the login
					// info.
					CurrentUser.RememberMe = true;
				}
			}
			
            if ((_sDbName.Equals("")) ||
                (_sSqlServerNameIP.Equals("")) ||
                (_sSqlServerAuthType.Equals("")) ||
                (_sSqlServerPort.Equals("")) ||
                (_sSqlServerProtocol.Equals("")))
            {
                error = new AppError("INVALID INI FILE");
                return true;
            }
            return true;
		}
        /// <summary>
        /// Clears iniContent, reads the whole file in the system default ANSI encoding and splits
        /// it on AppDefs.NEWLINE, dropping empty entries so consecutive separators leave no blank
        /// lines. Returns false with Error set when the file is missing or reading throws.
        /// </summary>
        public bool ReadINI()
        {
            iniContent.Clear();
            try
            {
                if (!File.Exists(currentPath))
                {
                    error = new AppError("Could not find the ini file!", currentPath);
                    currentPath = String.Empty;
                    return false;
                }
                string iniContentString = Microsoft.VisualBasic.FileIO.FileSystem.ReadAllText(currentPath, System.Text.Encoding.Default);
                if (iniContentString == null)
                {
                    error = new AppError("Invalid ini content!");
                    return false;
                }
                string[] lines = iniContentString.Split(new string[] { AppDefs.NEWLINE }, StringSplitOptions.RemoveEmptyEntries);
                for (int line = 0; line < lines.Length; line++)
                    iniContent.Add(lines[line]);
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not read ini file!",ex);
                return false;
            }
            return true;

        }
		public string DecryptPassword(string encrypted)
		{
			string decrypted = String.Empty;
			try
			{
                // Reverses EncryptPassword; a value that can't be decoded gives an empty string.
                decrypted = ChameleonEncDec(encrypted, false);
			}
			catch (System.Exception)
			{
				return String.Empty;
            }
			return decrypted;
		}

        /// <summary>
        /// Any exception yields an empty string, so a caller cannot tell a failed call from an
        /// empty input.
        /// </summary>
        public string EncryptPassword(string decrypted)
		{
			string encrypted = String.Empty;
			try
			{
				encrypted = ChameleonEncDec(decrypted, true);
			}
			catch (System.Exception)
			{
				return String.Empty;
            }
			return encrypted;
		}

        /// <summary>
        /// Shifts each character code by an offset of the input length plus 95, capped at 128:
        /// added when encrypting and subtracted when decrypting. A 4-character input uses 99, and
        /// any input of 33 or more characters uses 128. Each character keeps its position, so
        /// output length equals input length and decrypting uses the same offset as encrypting. A
        /// null secret throws at Length, which both wrappers turn into an empty string.
        /// </summary>
        private string ChameleonEncDec(string secret, bool encrypt)
		{
			int iEncVal, i;
            string outstr = secret;

            iEncVal = outstr.Length;
			iEncVal = iEncVal + 95;

			if (iEncVal > 128) iEncVal = 128;

			Int32 iOperator;
			if (encrypt)
				iOperator = iEncVal;
			else
				iOperator = (-1) * iEncVal;

			for (i = 0; i < outstr.Length; i++)
			{
				string keyVal = outstr.Substring(i,1);

				iEncVal = Microsoft.VisualBasic.Strings.Asc(keyVal) + iOperator;
				// Remove followed by Insert at the same index keeps the string length unchanged,
				// so the loop bound and later indices stay aligned.
				outstr = outstr.Remove(i, 1);
				// A digit being encoded is written with ChrW, any other character with Chr.
				if (encrypt && char.IsNumber(keyVal[0]))
					outstr = outstr.Insert(i, Microsoft.VisualBasic.Strings.ChrW(iEncVal).ToString());
				else
					outstr = outstr.Insert(i, Microsoft.VisualBasic.Strings.Chr(iEncVal).ToString());
			}
			return outstr;
		}

		/// <summary>
		/// Joins user name and password with the AppDefs separator and encrypts the result with
		/// TripleDES using the AppDefs key and IV. Returns an empty string when there is no current
		/// user or when encryption throws.
		/// </summary>
		public string GetPassKey()
		{
			string passKey = String.Empty;
			try
			{
				if (appCurrentUser != null)
				{
					AppTripleDES appTripleDes = new AppTripleDES(AppDefs.TRIPLE_DES_BYTE_KEY, AppDefs.TRIPLE_DES_BYTE_IV);
					passKey = appCurrentUser.UserName + AppDefs.TRIPLE_DES_WORD_SEPARATOR + appCurrentUser.Password;
					passKey = appTripleDes.Encrypt(passKey);
				}
			}
			catch(System.Exception)
			{
				return String.Empty;
			}
			return passKey;
		}
		/// <summary>
		/// Probes the cached connection with select getdate(); if the query succeeds, the same
		/// object is returned. If it throws while the state is neither Broken nor Closed, the
		/// connection is still returned as is; otherwise it is disposed and replaced by a fresh
		/// one. Returns null, with Error set, when opening fails. After CloseConnection the probe
		/// throws, the state is Closed, and the next call reopens.
		/// </summary>
		public SqlConnection GetConnection()
		{
			if (_sqlDBCon != null)
			{
				SqlDataReader dataReader = null;
				try
				{
					SqlCommand cmdGetDate = new SqlCommand();
					cmdGetDate.Connection = _sqlDBCon;
					cmdGetDate.CommandText = "select getdate()";
					dataReader = cmdGetDate.ExecuteReader();
					dataReader.Close();
					return _sqlDBCon;
				}
				catch(System.Exception)
				{
					// True means the connection state still looks usable, so the existing
					// connection is handed back untouched.
					bool exception = true;	
					if( (_sqlDBCon.State == System.Data.ConnectionState.Broken) ||
						(_sqlDBCon.State == System.Data.ConnectionState.Closed))
						exception = false;
					if (exception)
						return _sqlDBCon;
					if( (dataReader != null) && (!dataReader.IsClosed) )
						dataReader.Close();
					_sqlDBCon.Dispose();
					_sqlDBCon = GetConnectionFunctionality();
					if (_sqlDBCon == null)
					{
						return null;
					}
					return _sqlDBCon;
				}
			}
			else // _sqlDBCon == null
			{
				_sqlDBCon = GetConnectionFunctionality();
				if (_sqlDBCon == null)
				{
					return null;
				}
				else
					return _sqlDBCon;
			}
		}
		/// <summary>
		/// Closes but keeps the object; the next GetConnection sees the Closed state and builds a
		/// new connection.
		/// </summary>
		public void CloseConnection()
		{	
			if (_sqlDBCon != null)
				_sqlDBCon.Close();
		}

		/// <summary>
		/// Opens and returns a new connection on every call, which the caller must keep and close;
		/// nothing is cached here. With the values forced below, the string takes the
		/// SQL-authentication named-pipes form: Data Source, Initial Catalog, User Id and Password,
		/// with no port. On failure it returns null and stores an Error whose message depends on
		/// iAuthType.
		/// </summary>
		public SqlConnection GetConnectionFunctionality()
		{
			SqlConnection sqlCon;
			string connectionString = "" ;
			string sNetworkLibrary = "Network Library";
			int iAuthType = 0;
			// These three properties are overwritten on every call, so values set through them
			// beforehand have no effect on the connection built here.
			SqlServerAuthType = AppDefs.SQL_AUTHTYPE_SQL;
            SqlServerProtocol = AppDefs.SQL_PROTOCOL_NAMEDPIPES;
            SqlServerPort = "1433";
			if (SqlServerAuthType.Equals(AppDefs.SQL_AUTHTYPE_SQL))
			{
				iAuthType = 1;// SQL Server Authentication

				if (SqlServerProtocol.Equals(AppDefs.SQL_PROTOCOL_TCPIP))
				{
					connectionString =
						"Data Source=" + SqlServerNameIP + "," + SqlServerPort + ";" + sNetworkLibrary + "=dbmssocn" +
						";Initial Catalog=" + DbName +
						";User ID=" + SqlServerUsername +
						";Password=" + SqlServerPassword + ";";
				}
				else if (SqlServerProtocol.Equals(AppDefs.SQL_PROTOCOL_NAMEDPIPES))
				{
					connectionString = 
						"Data Source=" + SqlServerNameIP +
						";Initial Catalog=" + DbName + 
						";User Id=" + SqlServerUsername + 
						";Password=" + SqlServerPassword + ";";
				}
			}
			else if (SqlServerAuthType.Equals(AppDefs.SQL_AUTHTYPE_INTEGRATED))
			{
				iAuthType = 2;
				if (SqlServerProtocol.Equals(AppDefs.SQL_PROTOCOL_TCPIP))
				{
					connectionString = 
						"Data Source=" + SqlServerNameIP + "," + SqlServerPort + ";" + sNetworkLibrary + "=dbmssocn" +
						";Initial Catalog=" + DbName +
						";Integrated Security=SSPI;";
				}
				else
				{
					connectionString = 
						"Data Source=" + SqlServerNameIP +
						";Initial Catalog=" + DbName + 
						";Integrated Security=SSPI;";
				}
			}	
			sqlCon = null;
			try
			{
				sqlCon = new SqlConnection(connectionString);
				sqlCon.Open();
			}
			catch(Exception ex)
			{
				if (iAuthType == 1)
				{
					error = new AppError("SQL Authentication failed!",ex);
					return null;
				}
				else if (iAuthType == 2)
				{
					error = new AppError("SQL Integrated authentication failed!",ex);
					return null;
				}
				else
				{
					error = new AppError("Unknown SQL Authentication type!",ex);
					return null;
				}
			}
			return sqlCon;
		}
		
		/// <summary>
		/// Same probe-and-rebuild rules as GetConnection, applied to its own cached connection
		/// rather than the main one.
		/// </summary>
		public SqlConnection GetConnectionForThread()
		{
			if (_sqlDBConThread != null)
			{
				SqlDataReader dataReader = null;
				try
				{
					SqlCommand cmdGetDate = new SqlCommand();
					cmdGetDate.Connection = _sqlDBConThread;
					cmdGetDate.CommandText = "select getdate()";
					dataReader = cmdGetDate.ExecuteReader();
					dataReader.Close();
					return _sqlDBConThread;
				}
				catch(System.Exception)
				{
					bool exception = true;	
					if( (_sqlDBConThread.State == System.Data.ConnectionState.Broken) ||
						(_sqlDBConThread.State == System.Data.ConnectionState.Closed))
						exception = false;
					if (exception)
						return _sqlDBConThread;
					if( (dataReader != null) && (!dataReader.IsClosed) )
						dataReader.Close();
					_sqlDBConThread.Dispose();
					_sqlDBConThread = GetConnectionFunctionality();
					if (_sqlDBConThread == null)
					{
						return null;
					}
					return _sqlDBConThread;
				}
			}
			else // _sqlDBConThread == null
			{
				_sqlDBConThread = GetConnectionFunctionality();
				if (_sqlDBConThread == null)
				{
					return null;
				}
				else
					return _sqlDBConThread;
			}
		}

		/// <summary>
		/// Closes the thread connection but keeps the reference, so GetConnectionForThread reopens
		/// it on the next call.
		/// </summary>
		public void CloseConnectionThread()
		{	
			if (_sqlDBConThread != null)
				_sqlDBConThread.Close();
		}
		
		/// <summary>
		/// Same probe-and-rebuild rules as GetConnection, applied to the third cached connection.
		/// </summary>
		public SqlConnection GetConnectionForThreadCalendar()
		{
			if (_sqlDBConThreadForCalendar != null)
			{
				SqlDataReader dataReader = null;
				try
				{
					SqlCommand cmdGetDate = new SqlCommand();
					cmdGetDate.Connection = _sqlDBConThreadForCalendar;
					cmdGetDate.CommandText = "select getdate()";
					dataReader = cmdGetDate.ExecuteReader();
					dataReader.Close();
					return _sqlDBConThreadForCalendar;
				}
				catch(System.Exception)
				{
					bool exception = true;	
					if( (_sqlDBConThreadForCalendar.State == System.Data.ConnectionState.Broken) ||
						(_sqlDBConThreadForCalendar.State == System.Data.ConnectionState.Closed))
						exception = false;
					if (exception)
						return _sqlDBConThreadForCalendar;
					if( (dataReader != null) && (!dataReader.IsClosed) )
						dataReader.Close();
					_sqlDBConThreadForCalendar.Dispose();
					_sqlDBConThreadForCalendar = GetConnectionFunctionality();
					if (_sqlDBConThreadForCalendar == null)
					{
						return null;
					}
					return _sqlDBConThreadForCalendar;
				}
			}
			else // _sqlDBConThreadForCalendar == null
			{
				_sqlDBConThreadForCalendar = GetConnectionFunctionality();
				if (_sqlDBConThreadForCalendar == null)
				{
					return null;
				}
				else
					return _sqlDBConThreadForCalendar;
			}
		}

		/// <summary>
		/// Closes the calendar connection but keeps the reference, so the next
		/// GetConnectionForThreadCalendar call reopens it.
		/// </summary>
		public void CloseConnectionThreadCalendar()
		{	
			if (_sqlDBConThreadForCalendar != null)
				_sqlDBConThreadForCalendar.Close();
		}

		/// <summary>
		/// Properties
		/// </summary>
		public string DbName
		{
			get {return _sDbName;}
			set {_sDbName = value;}
		}
		public string SqlServerNameIP
		{
			get {return _sSqlServerNameIP;}
			set {_sSqlServerNameIP = value;}
		}
		public string SqlServerUsername
		{
			get {return _sSqlServerUsername;}
			set {_sSqlServerUsername = value;}
		}
		public string SqlServerPassword
		{
			get {return _sSqlServerPassword;}
			set {_sSqlServerPassword = value;}
		}
		public string IniFileName
		{
			get {return _sIniFileName;}
			set {_sIniFileName = value;}
		}
		/// <summary>
		/// GetConnectionFunctionality resets this, SqlServerPort and SqlServerProtocol each time it
		/// runs.
		/// </summary>
		public string SqlServerAuthType
		{
			get {return _sSqlServerAuthType;}
			set {_sSqlServerAuthType = value;}
		}
		public string SqlServerPort
		{
			get {return _sSqlServerPort;}
			set {_sSqlServerPort = value;}
		}
		public string SqlServerProtocol
		{
			get {return _sSqlServerProtocol;}
			set {_sSqlServerProtocol = value;}
		}
		public AppError Error
		{
			get {return error;}
			set {error = value;}
		}
		public System.Windows.Forms.ImageList ImageList
		{
			get {return pictureList;}
		}
		/// <summary>
		/// Returns the cached connection without probing it, so it may be null or closed;
		/// GetConnection checks it first.
		/// </summary>
		public SqlConnection SqlConnection
		{
			get{return _sqlDBCon;}
		}
		public SqlConnection SqlConnectionThread
		{
			get{return _sqlDBConThread;}
		}
		public string SaveAttachmentPath
		{
			get{return sSaveAttachementPath;}
			set{sSaveAttachementPath = value;}
		}
		public string SaveEmailPath
		{
			get{return sSaveEmailPath;}
			set{sSaveEmailPath = value;}
		}	
		public string ApplicationSetupFolder
		{
			get{return sApplicationSetupFolder;}
			set{sApplicationSetupFolder = value;}
		}
        public string TextIndexDatabase
        {
            get { return _sTextIndexDatabase; }
            set { _sTextIndexDatabase = value; }
        }
        public AppUserItem CurrentUser
		{
			get{return appCurrentUser;}
			// When UseWebService is false, each explorer button is enabled only if the new user is
			// non-null and has PluginEnabled set; otherwise only the field changes.
			set
			{
				appCurrentUser = value;
                if(!bUseWebService)
				{
					foreach (Office.CommandBarButton btn in explorerButtons)
					{
						if (appCurrentUser != null && appCurrentUser.OutlookSettings.PluginEnabled)
							btn.Enabled = true;
						else
							btn.Enabled = false;
					}
				}
			}
		}
		public object LoadingThread
		{
			get{return loadingThread;}
			set{loadingThread = value;}
		}
		public System.Collections.ArrayList ExplorerButtons
		{
			get{return explorerButtons;}
			set{explorerButtons = value;}
		}
		public Outlook.Application _Application
		{
			get{return _outlookApplication;}
			set{_outlookApplication = value;}
		}
		public Outlook.Items _Contacts
		{
			get{return _outlookContacts;}
			set{_outlookContacts = value;}
		}
		public Outlook.Items _Calendar
		{
			get{return _outlookCalendarThisMonth;}
			set{_outlookCalendarThisMonth = value;}
		}
		public string WebServiceAddress
		{
			get{return sWebServiceAddress;}
			set{sWebServiceAddress = value;}
		}
		/// <summary>
		/// Init sets this back to true each time it runs, so a false value set before Init does not
		/// last.
		/// </summary>
		public bool UseWebService
		{
			get{return bUseWebService;}
			set{bUseWebService = value;}
		}
		public Outlook.NameSpace Session
		{
			get{return _outlookSession;}
			set{_outlookSession = value;}
		}
	}
}
