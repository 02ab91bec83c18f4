// Stand-in for Add-in Express (AddinExpress.MSO), which no registry serves: the module, the command
// bars, the ribbon and the Outlook events that AddinModule uses, with only the members that its
// designer code sets, plus what a host (stubs/Host) needs to start the module and click its buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXOlInspector_EventHandler(object sender, object inspector);

    public enum ADXOfficeHostApp { ohaOutlook }
    public enum ADXMsoButtonStyle { adxMsoButtonIconAndCaption }
    public enum ADXOlExplorerItemTypes { olAllItems }
    public enum ADXOlInspectorItemTypes { olAllItems }
    [Flags]
    public enum ADXRibbons { msrExcelWorkbook = 1, msrWordDocument = 2, msrOutlookMailRead = 4 }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public class ADXAddinModule
    {
        public object HostApplication { get; private set; }
        public string AddinName { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXEvents_EventHandler AddinBeginShutdown;

        public virtual IContainer GetContainer() { return null; }

        public virtual void UninstallControls() { }

        /// <summary>The host loads the add-in: AddinInitialize, then AddinStartupComplete.</summary>
        public void OnConnection(object application)
        {
            HostApplication = application;
            AddinInitialize?.Invoke(this, EventArgs.Empty);
            // Raised straight after AddinInitialize in this stub; under Office the host's
            // connection and its start-up-complete notice are separate calls, and Add-in Express
            // raises AddinStartupComplete only on the second, once the host has finished starting.
            AddinStartupComplete?.Invoke(this, EventArgs.Empty);
        }

        public void OnBeginShutdown()
        {
            AddinBeginShutdown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The key under HKEY_CURRENT_USER from which Outlook loads the add-in.</summary>
        private static string AddinKey(Type t)
        {
            ProgIdAttribute progId = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
            return @"Software\Microsoft\Office\Outlook\Addins\" + (progId != null ? progId.Value : t.FullName);
        }

        /// <summary>
        /// Writes only Outlook's add-in key, with LoadBehavior 3 meaning load at start-up and the
        /// namespace as FriendlyName; it registers no COM class, which Outlook also needs before it
        /// can load an add-in named under that key.
        /// </summary>
        public static void ADXRegister(Type t)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AddinKey(t)))
            {
                key.SetValue("FriendlyName", t.Namespace);
                key.SetValue("LoadBehavior", 3);
            }
        }

        public static void ADXUnregister(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(AddinKey(t), false);
        }
    }

    /// <summary>A bar or control of the module; it joins the container that it is made with.</summary>
    public class ADXControl : Component
    {
        public ADXControl(IContainer container)
        {
            container.Add(this);
            Controls = new ADXControls(this);
        }

        /// <summary>The bar or control that this one sits in.</summary>
        public ADXControl Owner { get; internal set; }
        public ADXControls Controls { get; }
        /// <summary>
        /// Here these properties only keep their values; no command bar, button or ribbon control
        /// is made in any Office window.
        /// </summary>
        public string Caption { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    public class ADXControls : Collection<ADXControl>
    {
        private readonly ADXControl owner;

        public ADXControls(ADXControl owner) { this.owner = owner; }

        protected override void InsertItem(int index, ADXControl item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
        }
    }

    public class ADXCommandBar : ADXControl
    {
        public ADXCommandBar(IContainer container) : base(container) { }
        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public bool UseForRibbon { get; set; }
    }

    public class ADXOlExplorerMainMenu : ADXCommandBar
    {
        public ADXOlExplorerMainMenu(IContainer container) : base(container) { }
    }

    public class ADXOlExplorerCommandBar : ADXCommandBar
    {
        public ADXOlExplorerCommandBar(IContainer container) : base(container) { }
    }

    public class ADXOlInspectorCommandBar : ADXCommandBar
    {
        public ADXOlInspectorCommandBar(IContainer container) : base(container) { }
    }

    public class ADXCommandBarPopup : ADXControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container) { }
        public string ControlTag { get; set; }
        public int Id { get; set; }
        public int Before { get; set; }
    }

    public class ADXCommandBarButton : ADXControl
    {
        public ADXCommandBarButton(IContainer container) : base(container) { }
        public string ControlTag { get; set; }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public ADXOlExplorerItemTypes OlExplorerItemTypes { get; set; }
        public ADXOlInspectorItemTypes OlInspectorItemTypes { get; set; }
        public bool Enabled { get; set; } = true;

        public event ADXClick_EventHandler Click;

        public void PerformClick() { Click?.Invoke(this); }
    }

    public class ADXRibbonControl : ADXControl
    {
        public ADXRibbonControl(IContainer container) : base(container) { }
        public string Id { get; set; }
        public ADXRibbons Ribbons { get; set; }
    }

    public class ADXRibbonTab : ADXRibbonControl
    {
        public ADXRibbonTab(IContainer container) : base(container) { }
    }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container) { }
    }

    public class ADXRibbonButton : ADXRibbonControl, IRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        public void PerformClick() { OnClick?.Invoke(this, this, false); }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container) { container.Add(this); }

        public event ADXOlInspector_EventHandler InspectorActivate;

        public void RaiseInspectorActivate(object inspector) { InspectorActivate?.Invoke(this, inspector); }
    }
}
