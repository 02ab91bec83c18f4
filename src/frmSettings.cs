/*
 * Edits the web-service address and the user's login. InitializeForm copies the current values
 * from the AppSettings singleton. Save checks the input, writes the address and login to the
 * registry, and puts the address into AppSettings. It then asks the web service for the user, and
 * only when the user is found does it make that user current and close. Cancel closes without
 * changing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalvoTo
{
    /// <summary>
    /// The web-service address and the login of the user.
    /// </summary>
    public class frmSettings : Form
    {
        private AppError error;

        public frmSettings()
        {
            InitializeComponent();
            error = new AppError();
        }

        #region Designer generated code

        private Label lblWebServiceAddress;

        private TextBox txtWebServiceAddress;

        private Label lblUserName;

        private TextBox txtUserName;

        private Label lblPassword;

        private TextBox txtPassword;

        private Button btnSave;

        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblWebServiceAddress = new Label();
            this.txtWebServiceAddress = new TextBox();
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblWebServiceAddress
            // 
            this.lblWebServiceAddress.Location = new Point(12, 15);
            this.lblWebServiceAddress.Size = new Size(130, 20);
            this.lblWebServiceAddress.Text = "Web service address";
            // 
            // txtWebServiceAddress
            // 
            this.txtWebServiceAddress.Location = new Point(148, 12);
            this.txtWebServiceAddress.Size = new Size(240, 20);
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(12, 45);
            this.lblUserName.Size = new Size(130, 20);
            this.lblUserName.Text = "User name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(148, 42);
            this.txtUserName.Size = new Size(240, 20);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(12, 75);
            this.lblPassword.Size = new Size(130, 20);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(148, 72);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(240, 20);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(232, 108);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(313, 108);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 145);
            this.Controls.Add(this.lblWebServiceAddress);
            this.Controls.Add(this.txtWebServiceAddress);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JalvoTo Settings";
            this.ResumeLayout(false);
        }

        #endregion

        public bool InitializeForm()
        {
            try
            {
                // Assigning null to a TextBox's Text leaves it empty.
                this.txtWebServiceAddress.Text = AppSettings.GetInstance().WebServiceAddress;
                AppUserItem currentUser = AppSettings.GetInstance().CurrentUser;
                // With no current user, the login boxes stay empty.
                if (currentUser != null)
                {
                    this.txtUserName.Text = currentUser.UserName;
                    this.txtPassword.Text = currentUser.Password;
                }
            }
            catch (System.Exception ex)
            {
                error = new AppError("Could not initialize the Settings window!", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Saves the address and the login, then makes the user found by the web service the
        /// current one; the window stays open while the user is not found.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string webServiceAddress = this.txtWebServiceAddress.Text.Trim();
            AppUserItem login = new AppUserItem();
            login.UserName = this.txtUserName.Text.Trim();
            // The password is taken as typed, spaces included; only the address and user name are
            // trimmed.
            login.Password = this.txtPassword.Text;
            // The password may be empty; only the address and user name are required.
            if ((webServiceAddress.Length == 0) || (login.UserName.Length == 0))
            {
                error = new AppError("Please enter the web service address and the user name!");
                error.HandleError();
                return;
            }
            AppGeneralOperations appGeneralOperations = new AppGeneralOperations();
            // The || short-circuits, so the login is not written when the address write fails.
            // Both are saved before the lookup, so they stay saved even if the user is not found.
            if (!appGeneralOperations.SaveWebServiceUrlToRegistry(webServiceAddress) ||
                !appGeneralOperations.SaveUserLoginInfo(login))
            {
                appGeneralOperations.Error.HandleError();
                return;
            }
            // This must come before GetUserFromDB, because CallWebService builds its URL from
            // AppSettings' address.
            AppSettings.GetInstance().WebServiceAddress = webServiceAddress;
            AppUserItem user = appGeneralOperations.GetUserFromDB(login.UserName, login.Password);
            if (user == null)
            {
                // A null result with ErrorNumber 0 means the service answered Not Found; any other
                // failure carries its own error.
                if (appGeneralOperations.Error.ErrorNumber != 0)
                    appGeneralOperations.Error.HandleError();
                else
                {
                    // The user name is passed as the detail, so it appears below the message.
                    error = new AppError("UserName does not exist in database!", login.UserName);
                    error.HandleError();
                }
                return;
            }
            user.RememberMe = true;
            // After this, InitializeForm shows this user's values the next time the window opens.
            AppSettings.GetInstance().CurrentUser = user;
            this.Close();
        }
        /// <summary>
        /// The registry and AppSettings are left unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public AppError Error
        {
            get { return error; }
        }
    }
}
