// Host example: stands in for Outlook, the program that loads the add-in, and does Outlook's part
// and no more. Its explorer shows the folder "Inbox" with one mail per command-line argument,
// written "Sender Name|sender@address|file|file..." (each file attached by value). It creates
// AddinModule and starts it, shows a button for each of the module's command bar and ribbon
// buttons, and an Open button that activates an inspector on the selected mail. Closing the window
// shuts the module down.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookHost
{
    public class HostWindow : Form
    {
        private readonly ADXAddinModule module;
        private readonly Outlook.Explorer explorer;
        private readonly ListBox mailList = new ListBox();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        /// <summary>The application whose explorer shows "Inbox" with a mail per argument.</summary>
        public static Outlook.Application MakeApplication(string[] mails)
        {
            Outlook.Application application = new Outlook.Application();
            Outlook.MAPIFolder inbox = application.Explorer.CurrentFolder;
            inbox.Name = "Inbox";
            inbox.StoreID = "Store1";
            foreach (string mail in mails)
            {
                string[] parts = mail.Split('|');
                Outlook.MailItem mailItem = new Outlook.MailItem();
                mailItem.EntryID = "Mail" + (inbox.Items.Count + 1);
                mailItem.Parent = inbox;
                mailItem.SenderName = parts[0];
                mailItem.SenderEmailAddress = parts.Length > 1 ? parts[1] : String.Empty;
                foreach (string file in parts.Skip(2))
                    mailItem.Attachments.Add(new Outlook.Attachment(file, Outlook.OlAttachmentType.olByValue));
                inbox.Items.Add(mailItem);
            }
            return application;
        }

        public HostWindow(Outlook.Application application, ADXAddinModule module)
        {
            this.module = module;
            explorer = application.ActiveExplorer();
            Text = "Outlook host - " + explorer.CurrentFolder.Name;
            Width = 640;
            Height = 400;
            mailList.Dock = DockStyle.Fill;
            mailList.SelectionMode = SelectionMode.MultiExtended;
            mailList.FormattingEnabled = true;
            mailList.Format += (s, e) =>
            {
                Outlook.MailItem mail = (Outlook.MailItem)e.ListItem;
                e.Value = mail.SenderName + " <" + mail.SenderEmailAddress + ">: " + String.Join(", ", mail.Attachments.Select(a => a.FileName));
            };
            mailList.Items.AddRange(explorer.CurrentFolder.Items.ToArray());
            mailList.SelectedIndexChanged += (s, e) =>
            {
                explorer.Selection = new Outlook.Selection();
                explorer.Selection.AddRange(mailList.SelectedItems.Cast<object>());
            };
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 100;
            ComponentCollection components = module.GetContainer().Components;
            foreach (ADXControl control in components.OfType<ADXControl>())
            {
                if (control is ADXCommandBarButton barButton)
                    AddButton(barButton.Caption + " (" + BarOf(control) + ")", barButton).Click += (s, e) => barButton.PerformClick();
                else if (control is ADXRibbonButton ribbonButton)
                    AddButton(ribbonButton.Caption + " (ribbon " + BarOf(control) + ")", ribbonButton).Click += (s, e) => ribbonButton.PerformClick();
            }
            ADXOutlookAppEvents events = components.OfType<ADXOutlookAppEvents>().First();
            AddButton("Open", null).Click += (s, e) =>
            {
                events.RaiseInspectorActivate(new Outlook.Inspector { CurrentItem = mailList.SelectedItem });
                ShowEnabled();
            };
            Controls.Add(mailList);
            Controls.Add(buttons);
            ShowEnabled();
        }

        private Button AddButton(string text, ADXControl control)
        {
            Button button = new Button { Text = text, Tag = control, AutoSize = true };
            buttons.Controls.Add(button);
            return button;
        }

        /// <summary>Each command bar button is enabled as its control says.</summary>
        private void ShowEnabled()
        {
            foreach (Button button in buttons.Controls)
                if (button.Tag is ADXCommandBarButton barButton)
                    button.Enabled = barButton.Enabled;
        }

        private static string BarOf(ADXControl control)
        {
            while (control.Owner != null)
                control = control.Owner;
            return (control as ADXCommandBar)?.CommandBarName ?? control.Caption;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            module.OnBeginShutdown();
            base.OnFormClosed(e);
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Outlook.Application application = MakeApplication(args);
            JalvoTo.AddinModule module = new JalvoTo.AddinModule();
            // As in Outlook, the window is up before the add-in starts.
            HostWindow window = new HostWindow(application, module);
            window.Shown += (s, e) => module.OnConnection(application);
            Application.Run(window);
        }
    }
}
