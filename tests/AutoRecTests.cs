/*
 * Drives the explorer bar's AutoRec button against WebServiceStandIn. StartWithMails saves the
 * login, writes two CV files, starts the add-in with two mails and selects both;
 * ClickExplorerAutoRec then clicks the button while WithDialogs answers each window that opens.
 * The tests read the documents listed in each frmAttachedDocuments window and the lines that the
 * service appended to candidates.txt.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace JalvoTo.Tests
{
    public class AutoRecTests : AddinTest
    {
        private string[] StartWithMails()
        {
            SaveSettings(Address, UserName, Password);
            string[] files = { Path.Combine(DataFolder, "Anna_CV.txt"), Path.Combine(DataFolder, "Bob_CV.txt") };
            File.WriteAllText(files[0], "Anna's CV");
            File.WriteAllText(files[1], "Bob's CV");
            Start("Anna Maria Smith|anna@example.com|" + files[0], "Bob Jones|bob@example.com|" + files[1]);
            Outlook.MAPIFolder inbox = OutlookApp.ActiveExplorer().CurrentFolder;
            ((Outlook.MailItem)inbox.Items[1]).Attachments.Add(new Outlook.Attachment(files[0], Outlook.OlAttachmentType.olByReference));
            OutlookApp.ActiveExplorer().Selection.AddRange(inbox.Items);
            return files;
        }

        private List<Form> ClickExplorerAutoRec(System.Action<Form> answer)
        {
            // Picks the explorer bar's button by its Owner, which ADXControls sets when the button
            // is added to the bar's Controls.
            ADXCommandBarButton autoRec = Control<ADXCommandBarButton>(c => c.Owner is ADXOlExplorerCommandBar);
            return WithDialogs(autoRec.PerformClick, answer);
        }

        [Fact]
        public void ExplorerAutoRecSendsTheDocumentsOfEachSelectedMail()
        {
            string[] files = StartWithMails();
            List<string> listed = new List<string>();

            var dialogs = ClickExplorerAutoRec(f =>
            {
                if (f is frmAttachedDocuments)
                    listed.AddRange(f.Controls.OfType<CheckedListBox>().Single().Items.Cast<object>().Select(i => i.ToString()));
                Press(f.AcceptButton);
            });

            Assert.Equal(new[] { "Anna_CV.txt", "Bob_CV.txt" }, listed);
            Assert.Equal(4, dialogs.Count);
            string[][] candidates = File.ReadAllLines(Path.Combine(DataFolder, "candidates.txt")).Select(l => l.Split('\t')).ToArray();
            // Fields follow the service's line: ID, owner, Forname, Surename, Email, CVFile,
            // server path; "Anna Maria Smith" is expected to split into forename "Anna Maria" and
            // surname "Smith", the last word alone.
            Assert.Equal(new[] { "1", UserName, "Anna Maria", "Smith", "anna@example.com", "Anna_CV.txt" }, candidates[0].Take(6));
            Assert.Equal(new[] { "2", UserName, "Bob", "Jones", "bob@example.com", "Bob_CV.txt" }, candidates[1].Take(6));
            // Field 6 is the CV's path on the server, so equal bytes show that the whole file was
            // uploaded.
            Assert.Equal(File.ReadAllBytes(files[0]), File.ReadAllBytes(candidates[0][6]));
            Assert.Equal(File.ReadAllBytes(files[1]), File.ReadAllBytes(candidates[1][6]));
        }

        [Fact]
        public void ASelectionWithNoMailOpensNothing()
        {
            StartWithMails();
            // The selection now holds only an Inspector, so no item in it is a MailItem.
            OutlookApp.ActiveExplorer().Selection = new Outlook.Selection { new Outlook.Inspector() };

            Assert.Empty(ClickExplorerAutoRec(f => f.Close()));
        }

        [Fact]
        public void NothingCheckedSendsNothing()
        {
            StartWithMails();

            var dialogs = ClickExplorerAutoRec(f =>
            {
                if (!(f is frmAttachedDocuments))
                {
                    f.Close();
                    return;
                }
                CheckedListBox documents = f.Controls.OfType<CheckedListBox>().Single();
                documents.SetItemChecked(0, false);
                Press(f.AcceptButton);
                // Cancel follows Accept so that the window closes whether or not Accept closes it
                // with nothing checked.
                Press(f.CancelButton);
            });

            Assert.Equal(4, dialogs.Count);
            Assert.DoesNotContain(dialogs, f => f is GeneralMessage);
            // The service creates candidates.txt on its first AddCandidate only, so its absence
            // shows that no candidate was sent.
            Assert.False(File.Exists(Path.Combine(DataFolder, "candidates.txt")));
        }
    }
}
