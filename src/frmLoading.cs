/*
 * Top-most, taskbar-less tool window with no control box that shows a centered loading text.
 * InitializeForm and Error follow the other forms' pattern, but here nothing can fail.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalvoTo
{
    /// <summary>
    /// Small top-most window that says that the add-in is busy loading.
    /// </summary>
    public class frmLoading : Form
    {
        private AppError error;

        public frmLoading()
        {
            InitializeComponent();
            error = new AppError();
        }

        #region Designer generated code

        private Label lblLoading;

        private void InitializeComponent()
        {
            this.lblLoading = new Label();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = DockStyle.Fill;
            this.lblLoading.Text = "JalvoTo is loading, please wait...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmLoading
            // 
            this.ClientSize = new Size(260, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JalvoTo";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Always true, and Error keeps ErrorNumber 0.
        /// </summary>
        public bool InitializeForm()
        {
            return true;
        }
        public AppError Error
        {
            get { return error; }
        }
    }
}
