/*
 * Modal OK/Cancel question box. A caller creates it, passes the title and text to InitializeForm,
 * shows it, and then reads OkPressed. The buttons carry DialogResult values, so they close the
 * dialog without click handlers, and Enter and Esc map to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalvoTo
{
    /// <summary>
    /// Dialog that shows an AppGeneralCustomMessage with OK and Cancel.
    /// </summary>
    public class GeneralMessage : Form
    {
        private AppError error;

        public GeneralMessage()
        {
            InitializeComponent();
            error = new AppError();
        }

        #region Designer generated code

        private Label lblMessage;

        private Button btnOk;

        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(316, 60);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(172, 80);
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(253, 80);
            this.btnCancel.Text = "Cancel";
            // 
            // GeneralMessage
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 115);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// A null msg throws, and the exception is caught: the error is set and the method returns
        /// false.
        /// </summary>
        public bool InitializeForm(AppGeneralCustomMessage msg)
        {
            try
            {
                this.Text = msg.Title;
                this.lblMessage.Text = msg.Message;
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not show the message!", ex);
                return false;
            }
            return true;
        }
        public AppError Error
        {
            get { return error; }
        }
        /// <summary>
        /// True only when the dialog was closed with OK.
        /// </summary>
        public bool OkPressed
        {
            // Closing by the title-bar X leaves DialogResult as Cancel, so this reads false.
            get { return this.DialogResult == DialogResult.OK; }
        }
    }
}
