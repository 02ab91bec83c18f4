using System.Windows.Forms;

namespace JalvoTo
{
	/// <summary>
	/// Summary description for AppLoadingThread.
	/// </summary>
	internal class AppLoadingThread
	{
		/// <summary>
		/// Read in a loop on another thread without volatile or locking.
		/// </summary>
		private bool bRequestStop;
		private bool bIsVisible;
		/// <summary>
		/// Constructor
		/// </summary>
		public AppLoadingThread()
		{
            bRequestStop = false;
			bIsVisible = false;
		} 

        /// <summary>
        /// Runs until RequestStop is set from another thread, showing or hiding the form according
        /// to IsVisible; it refreshes every 40 ms while visible and polls every 200 ms while
        /// hidden.
        /// </summary>
        public void StartThread()
        {
			frmLoading frm = new frmLoading();
			if (frm.InitializeForm())
			{
				while (!bRequestStop)
				{
					if (bIsVisible)
						frm.Show();
					else
						frm.Hide();
					frm.TopMost = true;
					// This thread runs no message loop, so it handles the window's messages here.
					Application.DoEvents();
					if (frm.Visible)
					{
						System.Threading.Thread.Sleep(40);
						frm.Refresh();
					}
					else
					{
						System.Threading.Thread.Sleep(200);
					}
				}
				frm.Close();
			}
			frm = null;
        }
		/// <summary>
		/// Properties
		/// </summary>
		public bool RequestStop
		{
			get{return bRequestStop;}
			set{bRequestStop = value;}
		}
		public bool IsVisible
		{
			get{return bIsVisible;}
			set{bIsVisible = value;}
		}
}
}
