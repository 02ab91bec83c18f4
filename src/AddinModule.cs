/*
 * Adds an Outlook add-in through Add-in Express, with buttons on a main-menu popup, an explorer
 * toolbar, an inspector toolbar and a ribbon group, all of which route to two methods, FrmSetting
 * and AutoRecBtn. At initialize the module captures the Outlook application, hands it and its
 * session to the AppSettings singleton, starts a background loading thread and runs
 * AppSettings.Init, whose result decides whether the settings window opens once startup completes.
 * Auto Rec gathers the by-value attachments of each selected mail and opens one modal dialog per
 * mail while it toggles the loading indicator. Shutdown only asks the loading thread to stop.
 */
#pragma warning disable 1591

namespace JalvoTo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Microsoft.Office.Core;
    using System.Runtime.InteropServices;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using AddinExpress.MSO;
    using System.Configuration;
    using System.Collections;

    [ ProgId("JalvoTo.AddinModule")]
    [ Guid("A4AA2D44-A317-4BF1-B797-B68895790319")]
    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        public AddinModule()
        {
            // Builds every control and subscribes the initialize, startup-complete and shutdown
            // handlers; without this call no button or lifecycle handler is wired.
            InitializeComponent();
        }
        
        private object applicationObject;
        
        private object addInInstance;

        private System.Windows.Forms.ImageList imageList1;

        #region Designer generated code

        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab1;

        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;

        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;

        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton2;

        private AddinExpress.MSO.ADXOlExplorerMainMenu adxOlExplorerMainMenu1;

        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup1;

        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup2;

        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton1;

        private AddinExpress.MSO.ADXOlExplorerCommandBar AutoRecAdxOlExplorerCommandBar1;

        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton2;

        private AddinExpress.MSO.ADXOlInspectorCommandBar adxOlInspectorCommandBar1;

        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton3;

        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookEvents;

        /// <summary>
        /// Required by designer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required by designer support - do not modify
        /// the following method
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxOlExplorerMainMenu1 = new AddinExpress.MSO.ADXOlExplorerMainMenu(this.components);
            this.adxCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarPopup2 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarButton1 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.AutoRecAdxOlExplorerCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.adxCommandBarButton2 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOlInspectorCommandBar1 = new AddinExpress.MSO.ADXOlInspectorCommandBar(this.components);
            this.adxCommandBarButton3 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            // 
            // adxOlExplorerMainMenu1
            // 
            this.adxOlExplorerMainMenu1.CommandBarName = "Menu Bar";
            this.adxOlExplorerMainMenu1.CommandBarTag = "12e982b2-080e-4157-98a9-9895b9c6deec";
            this.adxOlExplorerMainMenu1.Controls.Add(this.adxCommandBarPopup1);
            this.adxOlExplorerMainMenu1.Temporary = true;
            this.adxOlExplorerMainMenu1.UpdateCounter = 8;
            this.adxOlExplorerMainMenu1.UseForRibbon = true;
            // 
            // adxCommandBarPopup1
            // 
            this.adxCommandBarPopup1.Caption = "PopupLogin";
            this.adxCommandBarPopup1.Controls.Add(this.adxCommandBarPopup2);
            this.adxCommandBarPopup1.ControlTag = "3f07c779-626d-456d-bb35-d14840dc6220";
            this.adxCommandBarPopup1.Id = 30007;
            this.adxCommandBarPopup1.Temporary = true;
            this.adxCommandBarPopup1.UpdateCounter = 5;
            // 
            // adxCommandBarPopup2
            // 
            this.adxCommandBarPopup2.Before = 1;
            this.adxCommandBarPopup2.Caption = "Daldevex";
            this.adxCommandBarPopup2.Controls.Add(this.adxCommandBarButton1);
            this.adxCommandBarPopup2.ControlTag = "46dbe6cb-09e5-4793-b965-dcb3ae5bac6e";
            this.adxCommandBarPopup2.Temporary = true;
            this.adxCommandBarPopup2.UpdateCounter = 7;
            // 
            // adxCommandBarButton1
            // 
            this.adxCommandBarButton1.Caption = "Setting";
            this.adxCommandBarButton1.ControlTag = "437a8f61-61b6-465a-947c-8de7412c1954";
            this.adxCommandBarButton1.Image = 2;
            this.adxCommandBarButton1.ImageList = this.imageList1;
            this.adxCommandBarButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton1.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton1.Temporary = true;
            this.adxCommandBarButton1.UpdateCounter = 19;
            this.adxCommandBarButton1.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.Setting_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DaldeVex [Icon] .gif");
            this.imageList1.Images.SetKeyName(1, "Settings.gif");
            this.imageList1.Images.SetKeyName(2, "Settings_Mask.gif");
            // 
            // AutoRecAdxOlExplorerCommandBar1
            // 
            this.AutoRecAdxOlExplorerCommandBar1.CommandBarName = "adxOlExplorerCommandBar1";
            this.AutoRecAdxOlExplorerCommandBar1.CommandBarTag = "0afc9a71-0f28-478b-a041-24bc0d5e11f4";
            this.AutoRecAdxOlExplorerCommandBar1.Controls.Add(this.adxCommandBarButton2);
            this.AutoRecAdxOlExplorerCommandBar1.Temporary = true;
            this.AutoRecAdxOlExplorerCommandBar1.UpdateCounter = 13;
            // 
            // adxCommandBarButton2
            // 
            this.adxCommandBarButton2.Caption = "Auto Rec";
            this.adxCommandBarButton2.ControlTag = "b0d5339a-4cef-4b42-a41c-a946ceed9e7e";
            this.adxCommandBarButton2.Image = 0;
            this.adxCommandBarButton2.ImageList = this.imageList1;
            this.adxCommandBarButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton2.OlExplorerItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olAllItems;
            this.adxCommandBarButton2.OlInspectorItemTypes = AddinExpress.MSO.ADXOlInspectorItemTypes.olAllItems;
            this.adxCommandBarButton2.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton2.Temporary = true;
            this.adxCommandBarButton2.UpdateCounter = 20;
            this.adxCommandBarButton2.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.AutoRec_Click);
            // 
            // adxOlInspectorCommandBar1
            // 
            this.adxOlInspectorCommandBar1.CommandBarName = "adxOlInspectorCommandBar1";
            this.adxOlInspectorCommandBar1.CommandBarTag = "a9c46372-1be5-4c37-9340-af51bb15b7c8";
            this.adxOlInspectorCommandBar1.Controls.Add(this.adxCommandBarButton3);
            this.adxOlInspectorCommandBar1.Temporary = true;
            this.adxOlInspectorCommandBar1.UpdateCounter = 16;
            this.adxOlInspectorCommandBar1.UseForRibbon = true;
            // 
            // adxCommandBarButton3
            // 
            this.adxCommandBarButton3.Caption = "Auto Rec";
            this.adxCommandBarButton3.ControlTag = "678e4119-6443-4390-b185-26851ed51b2c";
            this.adxCommandBarButton3.Image = 0;
            this.adxCommandBarButton3.ImageList = this.imageList1;
            this.adxCommandBarButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton3.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.adxCommandBarButton3.Temporary = true;
            this.adxCommandBarButton3.UpdateCounter = 19;
            this.adxCommandBarButton3.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.AutoRecInspector_Click);
            // 
            // adxOutlookEvents
            // 
            this.adxOutlookEvents.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorActivate);
            // 
            // adxRibbonTab1
            // 
            this.adxRibbonTab1.Caption = "Daldevex";
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab1.Id = "adxRibbonTab_b272a761a91546c1ae291f0a4c8933b7";
            this.adxRibbonTab1.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "Daldevex Group";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton2);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_9f3d6936b330486caa4eedd496a8d78e";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = "Setting";
            this.adxRibbonButton1.Id = "adxRibbonButton_8efa358a070447229fb719af40cb0aaf";
            this.adxRibbonButton1.Image = 2;
            this.adxRibbonButton1.ImageList = this.imageList1;
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.Setting_Ribbon_Click);
            // 
            // adxRibbonButton2
            // 
            this.adxRibbonButton2.Caption = "Auto Rec";
            this.adxRibbonButton2.Id = "adxRibbonButton_b598cb2080e84c92bbd7c658606661ab";
            this.adxRibbonButton2.Image = 0;
            this.adxRibbonButton2.ImageList = this.imageList1;
            this.adxRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton2.Ribbons = AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument | AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.adxRibbonButton2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.AutoRecRibbon_Click);
            // 
            // AddinModule
            // 
            this.AddinName = "JalvoTo";
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);

        }

        #endregion

        #region Add-in Express automatic code

        // Required by Add-in Express - do not modify
        // the methods within this region

        public override System.ComponentModel.IContainer GetContainer()
        {
            // Creates the container on demand, so the library never receives null even if it asks
            // before InitializeComponent has run.
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        /// <summary>
        /// Runs when the assembly is registered for COM and hands registration of this ProgId and
        /// Guid type to the library; AddinUnregister below does the reverse.
        /// </summary>
        [ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }

        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        #endregion

        public Outlook._Application OutlookApp
        {
            get
            {
                // The as cast gives null instead of throwing when the host is not an Outlook
                // application.
                return this.HostApplication as Outlook._Application;
            }
        }
        #region Variables

        /// <summary>
        /// Set in AddinInitialize; AutoRecBtn calls ActiveExplorer on it at click time rather than
        /// reusing _Explorer, so it follows whichever explorer is active then.
        /// </summary>
        private Outlook.Application _Application = null;

        private Outlook.Explorer _Explorer = null;

        private Outlook.Inspectors _Inspectors = null;

        /// <summary>
        /// Holds the latest error built by this module; each failure replaces it.
        /// </summary>
        private AppError error = null;

        private bool killThreads = false;
        #endregion

        private System.Threading.Thread LoadingThread = null;

        /// <summary>
        /// One instance is shared three ways: its StartThread runs on LoadingThread, AppSettings
        /// receives the same object, and AutoRecBtn sets its IsVisible from the UI thread.
        /// </summary>
        private AppLoadingThread appLoadingThread = new AppLoadingThread();
        /// <summary>
        /// Runs after AddinInitialize has set ShowFrmSetting, so the window opens here only when
        /// Init failed or threw.
        /// </summary>
        private void AddinModule_AddinStartupComplete(object sender, System.EventArgs e)
        {
            #region Open Settings Form

            if (ShowFrmSetting == true)
            {
                FrmSetting();
            }

            #endregion
        }

        /// <summary>
        /// Starts as true, so the window opens at startup unless AddinInitialize reaches a
        /// successful Init and clears it.
        /// </summary>
        private bool ShowFrmSetting = true;
        /// <summary>
        /// Shared by startup and both Settings buttons; Show is modeless, so the method returns
        /// while the window stays open.
        /// </summary>
        private void FrmSetting()
        {
            using (new EnableThemingInScope(true))
            {
                try
                {
                    frmSettings frmSettings = new frmSettings();
                    // Forces the window and its child controls to be created before InitializeForm
                    // touches them.
                    frmSettings.CreateControl();

                    // A false result with ErrorNumber zero closes quietly: the window is disposed
                    // unshown and no message appears.
                    if (!frmSettings.InitializeForm())
                    {
                        frmSettings.Dispose();
                        if (frmSettings.Error.ErrorNumber != 0)
                        {
                            // A false result with a non-zero ErrorNumber reports the form's own
                            // error, not this module's.
                            frmSettings.Error.HandleError();
                            return;
                        }
                    }
                    else
                    {
                        frmSettings.Show();
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from construction, InitializeForm and Show alike.
                    error = new AppError("Could not handle Settings Window!", ex);
                    error.HandleError();
                    return;
                }
            }
        }
        private void AddinModule_AddinInitialize(object sender, System.EventArgs e)
        {
            try
            {
                #region Get Outlook Application

                this._Application = this.HostApplication as Outlook.Application;

                this._Explorer = this._Application.ActiveExplorer();

                this._Inspectors = this._Application.Inspectors;

                #endregion

                #region Load Outlook Settings

                // AppSettings must have the application and session before Init runs below, since
                // Init is called on the same singleton.
                AppSettings.GetInstance()._Application = this._Application;
                AppSettings.GetInstance().Session = this._Application.Session;

                #endregion

                #region Load Loading Screen

                LoadingThread = new System.Threading.Thread(new System.Threading.ThreadStart(appLoadingThread.StartThread));
                // As a background thread it cannot keep the Outlook process alive if it ignores
                // RequestStop.
                LoadingThread.IsBackground = true;
                LoadingThread.Start();

                AppSettings.GetInstance().LoadingThread = appLoadingThread;

                #endregion

                #region Check if Settings are made

                // Any false result opens the settings window at startup whatever ErrorNumber is; a
                // non-zero error is only copied into the error field here.
                if (!AppSettings.GetInstance().Init())
                {

                    if (AppSettings.GetInstance().Error.ErrorNumber != 0)
                    {
                        #region Load frmSettings Form

                        this.error = AppSettings.GetInstance().Error;
                        this.ShowFrmSetting = true;

                        #endregion
                    }
                    this.ShowFrmSetting = true;
                    return;
                }
                // Only a successful Init keeps the settings window closed.
                this.ShowFrmSetting = false;
                return;
                #endregion 
            }
            catch (Exception ex)
            {
                #region Show Error

                // An exception here also forces the settings window at startup, after the error
                // is shown.
                this.ShowFrmSetting = true;
                this.error = new AppError("Could not Initialize Chameleon AutoRec Outlook Plugin!", ex);
                this.error.HandleError();
                return;

                #endregion
            }
        }
        private void AddinModule_AddinBeginShutdown(object sender, System.EventArgs e)
        {
            try
            {
                #region Temporaly Shutdown

                // Both flags are requests only: nothing here waits for the loading thread to end.
                this.killThreads = true;

                //Close LoadingThread if still loading items.
                if (this.appLoadingThread != null)
                {
                    this.appLoadingThread.RequestStop = true;
                }

                #endregion
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Outlook collections are 1-based, hence the loop from 1 to Count inclusive. For a
        /// selection of contact, mail, task, result becomes true at i = 2 and stays true. Any COM
        /// exception returns false, which makes AutoRecBtn do nothing.
        /// </summary>
        private bool AtLeastOneMailSelected(Outlook.Selection selectedItems)
        {
            bool result = false;
            try
            {
                if (selectedItems.Count <= 0)
                {
                    return result;
                }

                for (int i = 1; i <= selectedItems.Count; i++)
                {
                    Object selObj = selectedItems.Item(i);
                    if (selObj is Outlook.MailItem)
                    {
                        result = true;
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return result;
        }
        private void AutoRecBtn()
        {
            try
            {
                // The indicator is shown first; the finally block hides it on every exit,
                // including the early returns.
                appLoadingThread.IsVisible = true;
                // Compares the current folder's display name with AppDefs.EMAIL_PERSONAL_FOLDERS;
                // when they match, only the indicator toggles.
                if (!_Application.ActiveExplorer().CurrentFolder.Name.Equals(AppDefs.EMAIL_PERSONAL_FOLDERS))
                {
                    Outlook.Selection selection = _Application.ActiveExplorer().Selection;

                    if (!this.AtLeastOneMailSelected(selection))
                    {
                        return;
                    }
                    Outlook.MailItem mailItem = null;
                    for (int i = 1; i <= selection.Count; i++)
                    {
                        // Items that are not mails, such as meeting requests, come back as null
                        // and are skipped.
                        mailItem = selection.Item(i) as Outlook.MailItem;
                        // A fresh list for each mail, so each dialog sees only that mail's
                        // attachments.
                        ArrayList items = new ArrayList();
                        if (mailItem != null)
                        {
                            bool haveAttachments = true;
                            while (haveAttachments == true)
                            {
                                haveAttachments = false;

                                for (int j = 1; j <= mailItem.Attachments.Count; j++)
                                {
                                    try
                                    {
                                        #region Show only Attachments

                                        // Only by-value attachments are gathered; by-reference,
                                        // embedded-item and OLE attachments are left out.
                                        if (mailItem.Attachments.Item(j).Type == Outlook.OlAttachmentType.olByValue)
                                        {
                                            AppAttachmentItem aai = new AppAttachmentItem(mailItem.Attachments.Item(j));
                                            // Records the mail's entry ID and its parent folder's
                                            // StoreID, the pair that Outlook's GetItemFromID
                                            // accepts to find the mail again.
                                            aai.EmailEntryID = mailItem.EntryID;
                                            aai.EmailStoreID = (mailItem.Parent as Outlook.MAPIFolder).StoreID;
                                            items.Add(aai);
                                        }

                                        #endregion
                                    }
                                    catch (System.Exception ex)
                                    {
                                        #region Show Error

                                        this.error = new AppError("Could not check e-mail for attachments!", ex);
                                        this.error.HandleError();
                                        // One failing attachment ends the whole command, including
                                        // the selected mails not yet handled.
                                        return;

                                        #endregion
                                    }
                                }
                            }
                            frmAttachedDocuments frmAttachedDocuments;
                            using (new EnableThemingInScope(true))
                            {

                                frmAttachedDocuments = new frmAttachedDocuments();
                                frmAttachedDocuments.CreateControl();

                                // The list reaches InitializeForm even when empty, so a mail
                                // without by-value attachments still gets this call.
                                if (!frmAttachedDocuments.InitializeForm(items, mailItem))
                                {
                                    frmAttachedDocuments.Dispose();
                                    if (frmAttachedDocuments.Error.ErrorNumber != 0)
                                    {
                                        frmAttachedDocuments.Error.HandleError();
                                        return;
                                    }
                                }
                                else
                                {
                                    // The indicator is hidden before the modal dialog. ShowDialog
                                    // blocks until the dialog closes, so mails are handled one at
                                    // a time in selection order.
                                    appLoadingThread.IsVisible = false;
                                    frmAttachedDocuments.ShowDialog();
                                    frmAttachedDocuments.Refresh();
                                    frmAttachedDocuments.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                #region Show Error

                this.error = new AppError("Could not handle action button AutoRec!", ex);
                this.error.HandleError();
                return;

                #endregion
            }
            finally
            {
                appLoadingThread.IsVisible = false;
            }
        }
        /// <summary>
        /// The inspector bar's Auto Rec button works only on a mail.
        /// </summary>
        private void adxOutlookEvents_InspectorActivate(object sender, object inspector)
        {
            // Runs on every activation, so the button follows the item in whichever inspector
            // gains focus.
            this.adxCommandBarButton3.Enabled = (inspector as Outlook.Inspector).CurrentItem is Outlook.MailItem;
        }
        private void AutoRec_Click(object sender)
        {
            AutoRecBtn();
        }

        /// <summary>
        /// Like the other Auto Rec entry points, this one acts on the active explorer's selection,
        /// not on the item open in the inspector.
        /// </summary>
        private void AutoRecInspector_Click(object sender)
        {
            AutoRecBtn();
        }
      
        private void Setting_Click(object sender)
        {
            FrmSetting();
        }     
        /// <summary>
        /// The ribbon's Setting button opens the same window as the menu button.
        /// </summary>
        private void Setting_Ribbon_Click(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            FrmSetting();
        }

        private void AutoRecRibbon_Click(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            AutoRecBtn();
        }
      
    }
}
#pragma warning restore 1591
