/*
 * Carries one error for a caller. The default constructor means no error (ErrorNumber 0), and
 * every message constructor sets ErrorNumber to 1. Callers test ErrorNumber or a false return and
 * then call HandleError to show the message box.
 */
using System;
using System.Windows.Forms;

namespace JalvoTo
{
    /// <summary>
    /// An error of the add-in; ErrorNumber is 0 while there is none.
    /// </summary>
    public class AppError
    {
        /// <summary>
        /// Only 0 or 1 in the shown code.
        /// </summary>
        private int iErrorNumber;
        private string sMessage;
        private string sDetail;

        public AppError()
        {
            iErrorNumber = 0;
            sMessage = sDetail = String.Empty;
        }
        public AppError(string message) : this(message, String.Empty)
        {
        }
        public AppError(string message, string detail)
        {
            iErrorNumber = 1;
            sMessage = message;
            sDetail = detail;
        }
        /// <summary>
        /// Only ex.Message becomes the detail, so inner exceptions and the stack trace are not
        /// shown.
        /// </summary>
        public AppError(string message, Exception ex) : this(message, ex.Message)
        {
        }
        /// <summary>
        /// Shows the message and its detail.
        /// </summary>
        public void HandleError()
        {
            string text = sMessage;
            // The detail follows after a blank line only when it is non-empty, so AppError("Please
            // check...") shows just the message.
            if (!String.IsNullOrEmpty(sDetail))
                text += AppDefs.NEWLINE + AppDefs.NEWLINE + sDetail;
            MessageBox.Show(text, "JalvoTo", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // properies
        public int ErrorNumber
        {
            get { return iErrorNumber; }
        }
        public string Message
        {
            get { return sMessage; }
        }
    }
}
