// Stand-in for Microsoft.Office.Interop.Outlook and Microsoft.Office.Core, which no registry serves
// and whose host, Outlook, is not here. Plain classes that the host (stubs/Host) fills, holding only
// the members that src/ and the host call.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlAttachmentType { olByValue = 1, olByReference = 4, olEmbeddeditem = 5, olOLE = 6 }

    public class _Application
    {
        public Explorer Explorer { get; set; } = new Explorer();
        public Inspectors Inspectors { get; } = new Inspectors();
        public NameSpace Session { get; } = new NameSpace();

        public Explorer ActiveExplorer() { return Explorer; }
    }

    public class Application : _Application { }

    public class NameSpace { }

    public class Inspectors { }

    public class Inspector
    {
        public object CurrentItem { get; set; }
    }

    /// <summary>
    /// A plain 0-based List, so Items[1] is the second item, whereas Outlook's Items collection
    /// counts from 1.
    /// </summary>
    public class Items : List<object> { }

    public class MAPIFolder
    {
        public string Name { get; set; }
        public string StoreID { get; set; }
        public Items Items { get; } = new Items();
    }

    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; } = new MAPIFolder();
        public Selection Selection { get; set; } = new Selection();
    }

    /// <summary>Outlook's collections count from 1.</summary>
    public class Selection : List<object>
    {
        public object Item(object index) { return this[(int)index - 1]; }
    }

    public class Attachments : List<Attachment>
    {
        public Attachment Item(object index) { return this[(int)index - 1]; }
    }

    /// <summary>An attachment made from a file on disk.</summary>
    public class Attachment
    {
        private readonly string sPath;

        public Attachment(string path, OlAttachmentType type)
        {
            sPath = path;
            Type = type;
        }

        public OlAttachmentType Type { get; }
        public string FileName { get { return Path.GetFileName(sPath); } }

        /// <summary>
        /// Copies the file that the attachment was made from, replacing any file at path; Outlook
        /// writes the attachment's own stored content.
        /// </summary>
        public void SaveAsFile(string path) { File.Copy(sPath, path, true); }
    }

    public class MailItem
    {
        public string EntryID { get; set; }
        public object Parent { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public Attachments Attachments { get; } = new Attachments();
    }
}

namespace Microsoft.Office.Core
{
    public class CommandBarButton
    {
        public bool Enabled { get; set; }
    }
}
