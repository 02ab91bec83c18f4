/*
 * Shared constants for the add-in: file and folder names, SQL Server authentication and protocol
 * labels, registry names, and the TripleDES key, IV and separator. AppGeneralOperations uses the
 * registry names and builds the web-service pass key from the TripleDES values.
 */
namespace JalvoTo
{
    /// <summary>
    /// Constants of the add-in.
    /// </summary>
    public class AppDefs
    {
        #region General

        public const string GENERAL_CONFIG_INI_FILE_NAME = "JalvoTo.ini";
        public const char CHARACTER_EQUAL = '=';
        /// <summary>
        /// CR LF; AppError.HandleError puts two of these between a message and its detail to leave
        /// a blank line.
        /// </summary>
        public const string NEWLINE = "\r\n";
        public const string ATTACHEMENT_SAVE_DIR = "Attachments";
        public const string EMAILS_SAVE_DIR = "Emails";
        public const string EMAIL_PERSONAL_FOLDERS = "Personal Folders";

        #endregion

        #region SQL Server

        public const string SQL_AUTHTYPE_SQL = "SQL Server Authentication";
        public const string SQL_AUTHTYPE_INTEGRATED = "Windows Authentication";
        public const string SQL_PROTOCOL_TCPIP = "TCP/IP";
        public const string SQL_PROTOCOL_NAMEDPIPES = "Named Pipes";

        #endregion

        #region Registry (under HKEY_CURRENT_USER)

        /// <summary>
        /// Relative to HKEY_CURRENT_USER; AppGeneralOperations opens this key for reading and
        /// creates it when writing.
        /// </summary>
        public const string REGISTRY_KEY = @"Software\JalvoTo";
        public const string REGISTRY_WEB_SERVICE_ADDRESS = "WebServiceAddress";
        public const string REGISTRY_USER_NAME = "UserName";
        public const string REGISTRY_PASSWORD = "Password";

        #endregion

        #region Web service pass key

        /// <summary>
        /// 24 bytes, the size of a three-key TripleDES key.
        /// </summary>
        public static readonly byte[] TRIPLE_DES_BYTE_KEY = { 0x01, 0xBA, 0x82, 0xD0, 0x2D, 0x56, 0x82, 0x69, 0x57, 0x0D, 0x42, 0xE2, 0x69, 0xCB, 0xDF, 0x04, 0x63, 0x4F, 0x22, 0x75, 0x6F, 0x7E, 0x11, 0xC8 };
        /// <summary>
        /// 8 bytes, one TripleDES block, which is the length the IV must have.
        /// </summary>
        public static readonly byte[] TRIPLE_DES_BYTE_IV = { 0x5D, 0x68, 0x97, 0xB2, 0xBD, 0x78, 0x6A, 0x8C };
        /// <summary>
        /// Joins the user name and password into one string before it is encrypted.
        /// </summary>
        public const string TRIPLE_DES_WORD_SEPARATOR = "|";

        #endregion
    }
}
