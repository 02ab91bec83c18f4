/*
 * Base fixture for the add-in tests: its constructor prepares the registry, AppSettings, a
 * one-user data folder and a running WebServiceStandIn, and Dispose undoes them. A test then calls
 * SaveSettings to pre-store the address and login, Start to build the Outlook application and
 * connect the module once its host window exists, Control to pick the module's bars, buttons and
 * event components, and WithDialogs to answer the windows that an action opens. Parallel runs are
 * turned off because every test writes the same HKEY_CURRENT_USER key and resets the same static
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using OutlookHost;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalvoTo.Tests
{
    /// <summary>
    /// Each test starts with no saved settings, a new AppSettings, and the web-service stand-in
    /// on a free port of this machine, serving one user from its own data folder.
    /// </summary>
    public abstract class AddinTest : IDisposable
    {
        protected const string UserName = "anna";
        protected const string Password = "secret";
        protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "jalvoto-" + Guid.NewGuid().ToString("N"));
        protected readonly string Address;
        protected Outlook.Application OutlookApp;
        private readonly WebServiceStandIn.WebServiceStandIn webService;
        private AddinModule module;

        protected AddinTest()
        {
            Registry.CurrentUser.DeleteSubKeyTree(AppDefs.REGISTRY_KEY, false);
            // Sets the private static _AppSettings field to null by reflection; if that field is
            // renamed, GetField gives null and this line throws NullReferenceException.
            typeof(AppSettings).GetField("_AppSettings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Directory.CreateDirectory(DataFolder);
            // Fields are tab-separated as the service reads them: user name, password, then
            // PluginEnabled as "true".
            File.WriteAllText(Path.Combine(DataFolder, "users.txt"), UserName + "\t" + Password + "\ttrue\n");
            // Binding port 0 makes the system choose a free loopback port, which is read back and
            // released so that HttpListener can take it.
            TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            Address = "http://127.0.0.1:" + ((IPEndPoint)freePort.LocalEndpoint).Port + "/";
            freePort.Stop();
            webService = new WebServiceStandIn.WebServiceStandIn(Address, DataFolder);
            webService.Start();
        }

        protected static void SaveSettings(string address, string userName, string password)
        {
            AppGeneralOperations operations = new AppGeneralOperations();
            operations.SaveWebServiceUrlToRegistry(address);
            operations.SaveUserLoginInfo(new AppUserItem { UserName = userName, Password = password });
        }

        /// <summary>Starts the add-in as the host example does: the host's window first.</summary>
        protected AddinModule Start(params string[] mails)
        {
            OutlookApp = HostWindow.MakeApplication(mails);
            module = new AddinModule();
            // CreateControl makes the host window's handle without showing it, before OnConnection
            // runs.
            new HostWindow(OutlookApp, module).CreateControl();
            module.OnConnection(OutlookApp);
            return module;
        }

        protected T Control<T>(Func<T, bool> which) where T : class
        {
            // First throws InvalidOperationException when no component of type T matches.
            return module.GetContainer().Components.OfType<T>().First(which);
        }

        /// <summary>
        /// Runs action; each window that it opens, but the loading indicator, is handed once to
        /// answer on that window's message loop. Gives the windows in the order they opened.
        /// </summary>
        protected static List<Form> WithDialogs(Action action, Action<Form> answer)
        {
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on this thread's message loop, so it fires only while
            // action pumps messages, as a modal ShowDialog does; an action that opens no window
            // lets it tick with nothing to find.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                List<Form> open;
                // Copying OpenForms can throw InvalidOperationException if a window opens or
                // closes meanwhile; the tick is skipped and the next one, 50 ms later, tries
                // again.
                try { open = Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { return; }
                foreach (Form form in open.Where(f => f.Visible && !(f is frmLoading) && !seen.Contains(f)))
                {
                    seen.Add(form);
                    // The form goes into seen before answer is posted, so later ticks do not hand
                    // it over twice; BeginInvoke runs answer after this tick returns, on the loop
                    // that owns the form.
                    form.BeginInvoke(new Action(() => answer(form)));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        protected static void Press(IButtonControl button)
        {
            ((Button)button).PerformClick();
        }

        public void Dispose()
        {
            // module stays null when the test never called Start.
            if (module != null)
                module.OnBeginShutdown();
            webService.Stop();
            // Recursive, so the uploaded CVs and candidates.txt go with the folder.
            Directory.Delete(DataFolder, true);
        }
    }
}
