/*
 * Sends mail attachments to the web service as candidate CVs. InitializeForm lists the given
 * AppAttachmentItem objects, all checked, and fills the name and e-mail boxes from the mail's
 * sender. Auto Rec asks for confirmation through AppSettings.ShowMessage. It then reads each
 * checked attachment's bytes through a temporary file and calls AddCandidate with the sender taken
 * from the text boxes. The first failure shows its error and stops, so documents sent before it
 * stay sent. The window closes only after every checked document succeeds.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace JalvoTo
{
    /// <summary>
    /// Lists the attachments of a mail; the checked ones go to the web service as candidates
    /// with the sender's names and e-mail.
    /// </summary>
    public class frmAttachedDocuments : Form
    {
        /// <summary>
        /// Set by InitializeForm for the caller to read; the click handler shows its own errors at
        /// once.
        /// </summary>
        private AppError error;

        public frmAttachedDocuments()
        {
            InitializeComponent();
            error = new AppError();
        }

        #region Designer generated code

        private CheckedListBox clbDocuments;

        private Label lblForename;

        private TextBox txtForename;

        private Label lblSurname;

        private TextBox txtSurname;

        private Label lblEmail;

        private TextBox txtEmail;

        private Button btnAutoRec;

        private Button btnCancel;

        private void InitializeComponent()
        {
            this.clbDocuments = new CheckedListBox();
            this.lblForename = new Label();
            this.txtForename = new TextBox();
            this.lblSurname = new Label();
            this.txtSurname = new TextBox();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.btnAutoRec = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // clbDocuments
            // 
            this.clbDocuments.CheckOnClick = true;
            this.clbDocuments.Location = new Point(12, 12);
            this.clbDocuments.Size = new Size(376, 100);
            // 
            // lblForename
            // 
            this.lblForename.Location = new Point(12, 125);
            this.lblForename.Size = new Size(80, 20);
            this.lblForename.Text = "Forename";
            // 
            // txtForename
            // 
            this.txtForename.Location = new Point(98, 122);
            this.txtForename.Size = new Size(290, 20);
            // 
            // lblSurname
            // 
            this.lblSurname.Location = new Point(12, 155);
            this.lblSurname.Size = new Size(80, 20);
            this.lblSurname.Text = "Surname";
            // 
            // txtSurname
            // 
            this.txtSurname.Location = new Point(98, 152);
            this.txtSurname.Size = new Size(290, 20);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new Point(12, 185);
            this.lblEmail.Size = new Size(80, 20);
            this.lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(98, 182);
            this.txtEmail.Size = new Size(290, 20);
            // 
            // btnAutoRec
            // 
            this.btnAutoRec.Location = new Point(232, 215);
            this.btnAutoRec.Text = "Auto Rec";
            this.btnAutoRec.Click += new EventHandler(this.btnAutoRec_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(313, 215);
            this.btnCancel.Text = "Cancel";
            // 
            // frmAttachedDocuments
            // 
            this.AcceptButton = this.btnAutoRec;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 250);
            this.Controls.Add(this.clbDocuments);
            this.Controls.Add(this.lblForename);
            this.Controls.Add(this.txtForename);
            this.Controls.Add(this.lblSurname);
            this.Controls.Add(this.txtSurname);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.btnAutoRec);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Attached Documents";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// False with ErrorNumber 0 when there is nothing to list.
        /// </summary>
        public bool InitializeForm(ArrayList items, Outlook.MailItem mailItem)
        {
            try
            {
                // Returns false while ErrorNumber is still 0, so a caller can tell an empty list
                // from a failure.
                if (items.Count == 0)
                    return false;
                // Each entry must be an AppAttachmentItem; anything else throws here and is
                // reported through the catch below.
                foreach (AppAttachmentItem item in items)
                    this.clbDocuments.Items.Add(item, true);
                // The surname is the last word of the sender's name.
                string senderName = mailItem.SenderName.Trim();
                // Trim drops trailing spaces first. For "Ann Marie Smith", lastSpace is 9, giving
                // forename "Ann Marie" and surname "Smith". A single word such as "Cher" gives
                // forename "Cher" and an empty surname.
                int lastSpace = senderName.LastIndexOf(' ');
                this.txtForename.Text = (lastSpace < 0) ? senderName : senderName.Substring(0, lastSpace);
                this.txtSurname.Text = (lastSpace < 0) ? String.Empty : senderName.Substring(lastSpace + 1);
                this.txtEmail.Text = mailItem.SenderEmailAddress;
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not initialize the Attached Documents window!", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends each checked document, with the sender, as a candidate, then closes.
        /// </summary>
        private void btnAutoRec_Click(object sender, EventArgs e)
        {
            int count = this.clbDocuments.CheckedItems.Count;
            // With nothing checked, the window stays open and nothing is sent.
            if (count == 0)
            {
                error = new AppError("Please check the documents to add!");
                error.HandleError();
                return;
            }
            // Declining the confirmation leaves the window open and sends nothing.
            if (!AppSettings.GetInstance().ShowMessage(new AppGeneralCustomMessage("Auto Rec", "Add " + count + " document(s) as candidates?")))
                return;
            AppGeneralOperations appGeneralOperations = new AppGeneralOperations();
            foreach (AppAttachmentItem item in this.clbDocuments.CheckedItems)
            {
                try
                {
                    // GetTempFileName creates an empty file, which SaveAsFile overwrites. The
                    // bytes are read into FileContent because AddCandidate posts them as the
                    // request body.
                    string tempFile = Path.GetTempFileName();
                    item.File.SaveAsFile(tempFile);
                    item.FileContent = File.ReadAllBytes(tempFile);
                    File.Delete(tempFile);
                }
                catch (System.Exception ex)
                {
                    error = new AppError("Could not save the attachment!", ex);
                    error.HandleError();
                    return;
                }
                // Built from the text boxes, so the user's edits apply, and every document gets
                // the same sender.
                AppSenderItem candidate = new AppSenderItem();
                candidate.Forname = this.txtForename.Text;
                candidate.Surename = this.txtSurname.Text;
                candidate.Email = this.txtEmail.Text;
                candidate.CVFile = item.FileName;
                item.Sender = candidate;
                // On success, AddCandidate sets the candidate's ID and CVPathOnServer from the
                // answer.
                if (!appGeneralOperations.AddCandidate(item))
                {
                    appGeneralOperations.Error.HandleError();
                    return;
                }
            }
            // Reached only when every checked document was added.
            this.Close();
        }
        public AppError Error
        {
            get { return error; }
        }
    }
}
