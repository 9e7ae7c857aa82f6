/*
 * Runs a step-by-step wizard that moves survey data between the open office document and a
 * total-station instrument, in import or export mode chosen at construction. The user picks an
 * instrument profile and ConnectTPS opens the instrument. On import, the code then lists the jobs
 * on the device, downloads one to a local file and feeds that file into the active survey. On
 * export, it writes the survey to a local file and uploads it under a job name. btnNext_Click and
 * btnPrior_Click move TabMain's selected index, and SetPage runs the work of the page reached, so
 * each transfer happens when the progress page is entered. The fields are shared state: m_TPS
 * holds the instrument, m_FileName the local transfer file, and bDeleting switches the job list
 * into a multi-select delete mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using VectorDraw.Actions;
using VectorDraw.Common;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Professional.Actions;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using MIRITIA;
using MIRITIA.Communication;
using MIRITIA.MobileDeviceSync;
using MIRITIA.Instrument;
using MIRITIA.Instrument.Trimble;
using MIRITIA.Instrument.Nikon;
using MIRITIA.Instrument.Sokkia;
using MIRITIA.Instrument.ZalnoLix;
using ElsaRix;
using Messages = ElsaRix.Messages;
using ValbeRel.Misc;
using Common = LorleTor.Common;

namespace ValbeRel.Document.TPS
{   
    /// <summary>
    /// Wizard form whose pages are the tabs of TabMain. Once SetForm has removed one tab, four
    /// remain in either mode: profile (0), job list or export options (1), progress (2) and report
    /// (3).
    /// </summary>
    public class DialogImpExpTPS : MIRITIAOfficeWizardForm
    {
        /// <summary>
        /// Step caption format used by SetPage in both modes; {0} receives the 1-based page number
        /// and {1} the number of tabs left.
        /// </summary>
        private string IMPORT_STEP = MultiLang.ml.ml_string(711, "Passo {0} di {1}");
        private string IMPORT_TITLE = MultiLang.ml.ml_string(884, "Importazione dati stazione totale");
        private string EXPORT_TITLE = MultiLang.ml.ml_string(885, "Esportazione dati stazione totale");

        /// <summary>
        /// Page subtitles. SetPage and the transfer methods pick the import or export set according
        /// to m_Import; both first-page captions share text id 886.
        /// </summary>
        private string IMPORT_PASSO1 = MultiLang.ml.ml_string(886, "Profilo stazione totale");
        private string IMPORT_PASSO2 = MultiLang.ml.ml_string(887, "Importazione da stazione totale");
        private string IMPORT_PASSO3 = MultiLang.ml.ml_string(888, "Ricezione dati");
        private string IMPORT_PASSO4 = MultiLang.ml.ml_string(889, "Rapporto importazione");

        private string EXPORT_PASSO1 = MultiLang.ml.ml_string(886, "Profilo stazione totale");
        private string EXPORT_PASSO2 = MultiLang.ml.ml_string(890, "Esportazione verso stazione totale");
        private string EXPORT_PASSO3 = MultiLang.ml.ml_string(891, "Invio dati");
        private string EXPORT_PASSO4 = MultiLang.ml.ml_string(892, "Rapporto esportazione");

        /// <summary>
        /// True for import, false for export. It is fixed for the dialog's life and selects the
        /// branch in SetForm, SetPage, btnNext_Click and btnClose_Click.
        /// </summary>
        private bool m_Import;
        /// <summary>
        /// Instrument wrapper created by ConnectTPS and replaced on every new connection; it stays
        /// null until a connection is attempted.
        /// </summary>
        private MIRITIA.Instrument.TPSInstrument m_TPS;
        /// <summary>
        /// Jobs read from the instrument. FillListJob binds this list to itemPanelJobs, so panel
        /// item i corresponds to m_ListJob[i], and DeleteJobProc re-reads it after each deletion.
        /// </summary>
        private List<Job> m_ListJob;
        /// <summary>
        /// Path of the local transfer file. DownloadJob sets it on import and CreateFileToExport
        /// sets it on export; Import, UploadJob and btnClose_Click read it. It stays empty until a
        /// download succeeds, and Import does nothing while it is empty.
        /// </summary>
        private String m_FileName;
        private OfficeDocument m_doc;
        /// <summary>
        /// Set to true by btnNext_Click only when the user agrees to replace an existing job with
        /// the same name; UploadJob passes it to the driver.
        /// </summary>
        private Boolean m_OverwriteJob;
        /// <summary>
        /// True for the controller types that let ConnectTPS and LoadListJob proceed without a
        /// selected profile.
        /// </summary>
        private Boolean m_UsbConnect;
        private ControllerType m_ControllerType;
        /// <summary>
        /// Delete mode for the job list. btnEditJob_Click sets it and CancelEdit clears it; it
        /// changes what a job click does and whether the job images are redrawn.
        /// </summary>
        private bool bDeleting;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem TabItemProfilo;
        private DevComponents.DotNetBar.PanelEx pnlProfiles;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ItemPanel itemPanelProfiles;
        private DevComponents.DotNetBar.LabelX lbProfilo;
        private DevComponents.DotNetBar.ButtonX btnEditProfile;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.LabelX lbListJob;
        private DevComponents.DotNetBar.SuperTabItem TabItemJob;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ItemPanel itemPanelJobs;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem TabItemProgress;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl grdPreview;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem TabItemReport;
        private DevComponents.DotNetBar.Controls.GroupPanel pnlReport;
        private DevComponents.DotNetBar.LabelX edtMeasAdd;
        private DevComponents.DotNetBar.LabelX edtPointAdd;
        private DevComponents.DotNetBar.LabelX lbMeasAdd;
        private DevComponents.DotNetBar.LabelX lbPointAdd;
        private DevComponents.DotNetBar.LabelX lbProgress;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.SuperTabItem TabItemExportJob;
        private MIRITIA.Components.TextEditInput edtNameJob;
        private DevComponents.DotNetBar.LabelX labelX2;
        private MIRITIA.Components.OnOffButton cbExportRefPoint;
        private DevComponents.DotNetBar.LabelX labelX3;
        private MIRITIA.Components.OnOffButton cbExportMeas;
        private DevComponents.DotNetBar.LabelX edtRefPointAdd;
        private DevComponents.DotNetBar.LabelX lbRefPointAdd;
        private DevComponents.DotNetBar.ButtonX btnEditJob;
        private DevComponents.DotNetBar.ButtonX btnSelectAll;
        private DevComponents.DotNetBar.ButtonX btnUnselectAll;
        private DevComponents.DotNetBar.ButtonX btnCancelEdit;
        private DevComponents.DotNetBar.ButtonX btnDeleteJob;
        private DevComponents.DotNetBar.PanelEx pnlTPSTools;
        private DevComponents.DotNetBar.ButtonX btnCodici;
        private DevComponents.DotNetBar.ButtonX btnFormati;

        /// <summary>
        /// Fields are assigned before SetForm because SetForm reads m_Import and m_doc.
        /// m_UsbConnect is true for exactly the four controller types listed; ConnectTPS maps each
        /// of them to a fixed model id and channel.
        /// </summary>
        public DialogImpExpTPS(bool import, OfficeDocument doc, ControllerType controllerType)
        {
            InitializeComponent();

            m_Import = import;
            m_TPS = null;
            m_FileName = ""; 
            m_ListJob = new List<Job>();
            m_doc = doc;
            m_OverwriteJob = false;

            m_UsbConnect = false;
            switch (controllerType)
            {
                case ControllerType.AlrinorWinCE:
                case ControllerType.TrimbleTSCe:
                case ControllerType.TrimbleAndroid:
                case ControllerType.X3_Custom_Winws4:
                    m_UsbConnect = true;
                    break;             
            }

            m_ControllerType = controllerType;
            bDeleting = false;

            // SetForm needs the designer controls, so it must run after InitializeComponent.
            SetForm();

            // The Load handler is attached last. It may press Next on the user's behalf, which
            // requires the form to be fully built.
            Load += new EventHandler(DialogImpExpTPS_Load);
        }


        /// <summary>
        /// On a profile-less controller in import mode, the profile page is skipped by simulating
        /// Next, which connects and loads the job list at once. The last used profile is then
        /// checked. Its click handler only acts on page 0, so it enables Next there and does
        /// nothing once the wizard has moved on.
        /// </summary>
        void DialogImpExpTPS_Load(object sender, EventArgs e)
        {
            if (m_UsbConnect)
                if (m_Import)
                    btnNext_Click(btnNext, EventArgs.Empty);
            SetLastProfileUsed();
        }


        /// <summary>
        /// Removing either TabItemExportJob or TabItemJob leaves the same four-page index layout
        /// for both modes, so SetPage and the navigation handlers can use fixed page numbers.
        /// </summary>
        private void SetForm()
        {
            if (m_Import)
                lbTitle.Text = IMPORT_TITLE;
            else
                lbTitle.Text = EXPORT_TITLE;

            if (m_Import)
                this.TabMain.Tabs.Remove(TabItemExportJob);
            else
                this.TabMain.Tabs.Remove(TabItemJob);
            this.TabMain.SelectedTabIndex = 0;

            // Default export job name, e.g. a document named 'Site12.dwg' gives 'Site12'.
            this.edtNameJob.Text = Path.GetFileNameWithoutExtension(m_doc.DocumentName);

            // Both navigation buttons start disabled. Next becomes enabled once a profile is
            // selected, either by the user or by SetLastProfileUsed.
            this.btnPrior.Enabled = false;
            this.btnNext.Enabled = false;

            SetPage();

            // Profiles are bound before the click handlers are attached, so filling the panel does
            // not fire them.
            LoadProfiles();
            this.itemPanelProfiles.ItemClick += new EventHandler(itemPanelProfiles_ItemClick);
            this.itemPanelJobs.ItemClick += new EventHandler(itemPanelJobs_ItemClick);
            this.itemPanelJobs.ButtonCheckedChanged += new EventHandler(itemPanelJobs_ButtonCheckedChanged);
            this.itemPanelJobs.MouseHover += new EventHandler(itemPanelJobs_ButtonCheckedChanged);

            // FormClosed releases the device however the dialog is closed, including Cancel and
            // the title-bar close box.
            this.FormClosed += new FormClosedEventHandler(DialogImpExpTPS_FormClosed);

            this.btnCodici.Text = MultiLang.ml.ml_string(1278, "Esporta codifiche");
        }


        /// <summary>
        /// Releases the driver's device only when both the wrapper and its driver object exist, so
        /// closing before any connection attempt is harmless.
        /// </summary>
        private void DialogImpExpTPS_FormClosed(object sender, FormClosedEventArgs e)
        {

            if (m_TPS != null)
                if (m_TPS.TPS != null)
                    m_TPS.TPS.DisposeDevice(true);
        }


        /// <summary>
        /// Updates the captions and runs the work tied to the page now selected; every index change
        /// is followed by a call here. On page 2 it performs the whole download or upload
        /// synchronously, so the call returns only after the transfer and any retries finish.
        /// btnEditJob and the tools panel are hidden first and shown again only on the import job
        /// page.
        /// </summary>
        private void SetPage()
        {
            // With index 1 and four tabs, the format receives 2 and 4, which shows step 2 of 4.
            this.lbStep.Text = String.Format(IMPORT_STEP, this.TabMain.SelectedTabIndex + 1, this.TabMain.Tabs.Count);

            this.btnEditJob.Visible = false;
            SetPanleTPSTools(false, false);

            switch (this.TabMain.SelectedTabIndex)
            {
                case 0:
                    if (m_Import)
                        this.lbSubTitle.Text = IMPORT_PASSO1;
                    else
                        this.lbSubTitle.Text = EXPORT_PASSO1;
                    this.itemPanelProfiles.Focus();
                    break;

                case 1:
                    if (m_Import)
                    {
                        this.lbSubTitle.Text = IMPORT_PASSO2;
                        this.itemPanelJobs.Focus();
                        if (m_TPS != null)
                        {
                            if (m_TPS.TPS != null)
                            {
                                // Job editing is offered only when the driver can manage jobs and
                                // the list is not empty; FillListJob applies the same rule when
                                // the list changes.
                                this.btnEditJob.Visible = m_TPS.TPS.CanManageJob && itemPanelJobs.Items.Count > 0;                                
                                // The format and code buttons follow the driver's capabilities;
                                // SetPanleTPSTools hides the whole panel when neither applies.
                                SetPanleTPSTools(m_TPS.TPS.CanManageFormat, m_TPS.TPS.CanManageCode);
                            }
                        }
                    }
                    else
                    {
                        this.lbSubTitle.Text = EXPORT_PASSO2;
                        // Next requires a non-empty job name; edtNameJob_TextChanged keeps this in
                        // step while the user types.
                        this.btnNext.Enabled = this.edtNameJob.Text.Length > 0;
                    }
                    break;

                case 2:
                    if (m_Import)
                    {
                        // Prior and Close stay disabled during the blocking download and are
                        // re-enabled after the retry loop ends.
                        this.btnPrior.Enabled = false;
                        this.btnClose.Enabled = false;

                        this.lbSubTitle.Text = IMPORT_PASSO3;
                        Boolean retry;
                        // When the instrument cannot list jobs, the transfer waits on the device
                        // side. Close gets DialogResult None so that btnClose_Click aborts the
                        // transfer instead of closing the dialog. Three notice rows are written to
                        // the preview grid, the last one empty as a spacer. Close is then
                        // re-enabled so the user can abort.
                        if (!m_TPS.TPS.EnabledToGetJobList())
                        {
                            this.btnClose.DialogResult = DialogResult.None;
                                    
                            TPS_DownloadingJobFile(MultiLang.ml.ml_string(1228, "In questa strumentazione le coordinate dei punti vengono sempre prese da un elenco esterno")); 
                            TPS_DownloadingJobFile(MultiLang.ml.ml_string(1229, "Se il punto non esiste le coordinate non vengono ricevute"));
                            TPS_DownloadingJobFile("");

                            this.btnClose.Enabled = true;
                            // False keeps the notice rows just written; the retries below pass
                            // true and clear the grid first.
                            retry = !DownloadJob(false);
                        }
                        else
                            retry = !DownloadJob(true);

                        // Each failure asks whether to try again. Answering no leaves the page
                        // with Next disabled, because DownloadJob enables Next only on success.
                        while (retry)
                        {
                            if (ElsaRix.Messages.Messages.MessageWarningYESNO(MultiLang.ml.ml_string(893, "Operazione non riuscita!") + Common.CR + MultiLang.ml.ml_string(894, "Si desidera effettuare un tentativo?")))
                                retry = !DownloadJob(true);
                            else
                                retry = false;
                        }

                        this.btnPrior.Enabled = true;
                        this.btnClose.Enabled = true;
                        // Close returns to Cancel, ending the abort behaviour set above.
                        this.btnClose.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        this.lbSubTitle.Text = EXPORT_PASSO3;
                        int iPointExported, iRefPointExported, iMeasExported;                        
                        // The upload is tried only if the local file was written. The three export
                        // counts are kept so each retry can hand them to UploadJob for the report.
                        if (CreateFileToExport(out iPointExported, out iRefPointExported, out iMeasExported))
                        {
                            // On success UploadJob moves to the report page itself by calling
                            // SetPage again, so on the way out of this call the page is already
                            // the last one.
                            Boolean retry = !UploadJob(iPointExported, iRefPointExported, iMeasExported);
                            while (retry)
                            {
                                if (ElsaRix.Messages.Messages.MessageWarningYESNO(MultiLang.ml.ml_string(895, "Operazione non riuscita!") + Common.CR + MultiLang.ml.ml_string(896, "Si desidera effettuare un tentativo?")))
                                    retry = !UploadJob(iPointExported, iRefPointExported, iMeasExported);
                                else
                                    retry = false;
                            }
                        }
                    }
                    break;

                case 3:
                    if (m_Import)
                        this.lbSubTitle.Text = IMPORT_PASSO3;
                    else
                        this.lbSubTitle.Text = EXPORT_PASSO3;
                    // Report page. The spinner is started and DoEvents repaints it before
                    // btnNext_Click calls Import or EndExport, both of which stop and hide it.
                    this.circularProgress1.IsRunning = true;
                    Application.DoEvents();
                    break;

                case 4:
                    if (m_Import)
                        this.lbSubTitle.Text = IMPORT_PASSO4;
                    else
                        this.lbSubTitle.Text = EXPORT_PASSO4;
                    break;
            }
        }


        /// <summary>
        /// The tools panel shows when at least one of its buttons applies; e.g. (false, true) shows
        /// the panel with only btnCodici visible.
        /// </summary>
        private void SetPanleTPSTools(Boolean manageFormat, Boolean manageCode)
        {
            this.pnlTPSTools.Visible = (manageFormat || manageCode);
            this.btnFormati.Visible = manageFormat;
            this.btnCodici.Visible = manageCode;
        }


        /// <summary>
        /// From the progress page, an instrument that cannot list jobs also steps back over page 1,
        /// matching the skip btnNext_Click makes on export. The buttons are then recomputed from
        /// the new index, and SetPage runs for a page below 2, so no transfer starts again.
        /// </summary>
        private void btnPrior_Click(object sender, EventArgs e)
        {
            if (this.TabMain.SelectedTabIndex > 0)
            {
                if (this.TabMain.SelectedTabIndex == 2)
                {
                    if (!m_TPS.TPS.EnabledToGetJobList())
                        this.TabMain.SelectedTabIndex -= 1;
                }
                this.TabMain.SelectedTabIndex -= 1;
            }
            // Next stays usable on every page but the last; Prior on every page but the first.
            this.btnNext.Enabled = this.TabMain.SelectedTabIndex < this.TabMain.Tabs.Count - 1;
            this.btnPrior.Enabled = this.TabMain.SelectedTabIndex > 0;
            SetPage();
        }


        /// <summary>
        /// Does nothing on the last page. On import, page 0 loads the job list, which also
        /// connects. If that fails, the page stays put and the Next state is refreshed. On export,
        /// page 0 only connects, and page 1 checks the job name and, where the device can list
        /// jobs, whether the job already exists. After the index moves, SetPage runs the page's
        /// work, and reaching the last page hides navigation and builds the report.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.TabMain.SelectedTabIndex < this.TabMain.Tabs.Count - 1)
            {
                if (m_Import)
                {
                    if (this.TabMain.SelectedTabIndex == 0)
                    {
                        if (LoadListJob())
                        {
                            this.TabMain.SelectedTabIndex += 1;
                            // Models 400 and 500 download without a chosen job, so import jumps
                            // straight from the profile page to the progress page, skipping the
                            // job list.
                            if (m_TPS.IDModel == 400 || m_TPS.IDModel == 500)
                                this.TabMain.SelectedTabIndex += 1;
                        }
                        else
                            itemPanelProfiles_ItemClick(itemPanelProfiles, EventArgs.Empty);
                    }
                    else
                    {
                        // Page 1 on import needs no check here, since Next is only enabled while a
                        // job is selected.
                        this.TabMain.SelectedTabIndex += 1;
                    }
                }
                else
                {
                    if (this.TabMain.SelectedTabIndex == 0)
                    {
                        if (ConnectTPS())
                        {
                            this.TabMain.SelectedTabIndex += 1;

                            // When the instrument cannot list jobs, the job-name page is skipped
                            // as well. The wizard lands directly on the progress page, where
                            // SetPage exports under the default job name and uploads.
                            if (!m_TPS.TPS.EnabledToGetJobList())
                            {
                                this.TabMain.SelectedTabIndex += 1;
                                ElsaRix.Messages.Messages.MessageInformationOK(this, MultiLang.ml.ml_string(1228, "In questa strumentazione le coordinate dei punti vengono sempre prese da un elenco esterno") + Common.CRCR + MultiLang.ml.ml_string(1230, "Caricare l'elenco dall'apposito comando XPAD"));
                            }
                        }
                    }
                    else if (this.TabMain.SelectedTabIndex == 1)
                    {
                        // Reset on every attempt so that consent given for an earlier name is not
                        // reused for a new one.
                        m_OverwriteJob = false;
                        if (this.edtNameJob.Text.Length > 0)
                        {
                            if (m_TPS.TPS.EnabledToGetJobList())
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();

                                Boolean error = false;
                                // Three outcomes. On error, the connection message is shown and
                                // the page stays. If the job exists, the user is asked and the
                                // wizard advances only on yes. Otherwise it advances.
                                Boolean exists = JobExists(this.edtNameJob.Text, out error);
                                if (error)
                                    MessageError();
                                else if (exists)
                                {
                                    if (Messages.Messages.MessageWarningYESNO(MultiLang.ml.ml_string(897, "Il lavoro esiste già!" + Common.CRCR + "Si desidera sovrascriverlo?")))
                                    {
                                        m_OverwriteJob = true;
                                        this.TabMain.SelectedTabIndex += 1;
                                    }
                                }
                                else
                                    this.TabMain.SelectedTabIndex += 1;

                                this.Cursor = Cursors.Default;
                                Application.DoEvents();
                            }
                            else
                                this.TabMain.SelectedTabIndex += 1;
                        }
                        else
                            Messages.Messages.MessageWarningOK(MultiLang.ml.ml_string(898, "Il nome dato al lavoro non è valido!"));

                    }
                    else
                        this.TabMain.SelectedTabIndex += 1;
                }

                SetPage();
                // SetPage may itself have moved to the last page (UploadJob does this on success),
                // so the check reads the index after SetPage returns.
                if (this.TabMain.SelectedTabIndex == this.TabMain.Tabs.Count - 1)
                {
                    this.btnNext.Visible = false;
                    this.btnPrior.Visible = false;
                    // Import reads the downloaded file into the survey; EndExport only shows
                    // counts UploadJob has already filled in.
                    if (m_Import)
                        Import();
                    else
                        EndExport();
                }
                else
                    this.btnPrior.Enabled = this.TabMain.SelectedTabIndex > 0;
            }
        }


        /// <summary>
        /// Builds one warning from localized lines. Models 100, 101 and 105 get an extra block
        /// whose final hint names a channel picked from the driver's communication type. The
        /// channel name defaults to the instrument text when the type is none of USB, Bluetooth or
        /// TCP/IP.
        /// </summary>
        private void MessageError()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(MultiLang.ml.ml_string(899, "Connessione non riuscita!") + Common.CR);
            sb.Append(Common.CR + MultiLang.ml.ml_string(900, "Effettua la connessione tramite il comando specifico dello strumento") + Common.CR);
            sb.Append(MultiLang.ml.ml_string(901, "Verifica i parametri impostati nello strumento.") + Common.CRCR);
            sb.Append(MultiLang.ml.ml_string(902, "Verifica i parametri di connessione") + Common.CRCR);

            if (m_TPS.IDModel == 100 || m_TPS.IDModel == 101 || m_TPS.IDModel == 105)
            {
                string strModel = MultiLang.ml.ml_string(903, "dello Strumento");
                switch (m_TPS.TPS.CommunicationType)
                {
                    case CommunicationType.USB:
                        strModel = MultiLang.ml.ml_string(903, "dello Strumento");
                        break;

                    case CommunicationType.BLUETOOTH:
                        strModel = MultiLang.ml.ml_string(715, "Bluetooth");
                        break;

                    case CommunicationType.TCPIP:
                        strModel = MultiLang.ml.ml_string(14, "TCP/IP");
                        break;
                }

                sb.Append(Common.CRCR);
                sb.Append(Common.CR + MultiLang.ml.ml_string(904, "Verifica la connessione al computer") + Common.CR);
                sb.Append(MultiLang.ml.ml_string(905, "Verifica le impostazioni dei parametri di connessione dal profilo") + Common.CRCR);
                sb.Append(MultiLang.ml.ml_string(906, "Verifica cavi e porte di collegamento") + Common.CRCR);
                sb.Append(MultiLang.ml.ml_string(907, "In via alternativa utilizza le funzioni di importazione da") + strModel + Common.CR);
                sb.Append(MultiLang.ml.ml_string(1256, "Oppure contatta l'assistenza tecnica XPAD!"));
            }

            Messages.Messages.MessageWarningOK(sb.ToString());
        }


        /// <summary>
        /// Requires a selected profile unless the controller connects without one. Any earlier
        /// instrument is disconnected and dropped first, so pressing Next again on page 0 does not
        /// leave the previous connection open. A profile decides the model and channel; otherwise
        /// the controller type is mapped to a fixed model id and channel. Any failure, including a
        /// channel outside the four handled below, shows MessageError and returns false.
        /// </summary>
        Boolean ConnectTPS()
        {
            Boolean result = false;

            InstrumentProfile profile = GetSelectedProfile();
            if (profile != null || m_UsbConnect)
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                if (m_TPS != null)
                {
                    if (m_TPS.TPS != null)
                        if (m_TPS.TPS.Connected)
                            m_TPS.TPS.DisconnectInstrument();
                    m_TPS = null;
                }

                CommunicationType commType = 0;
                if (profile != null)
                {
                    // The model id drives every later per-model choice in DownloadJob,
                    // CreateFileToExport, Import and btnCodici_Click.
                    m_TPS = new TPSInstrument(profile.IDModel, this, false);
                    commType = profile.CommunicationType;
                }
                else if (m_UsbConnect)
                {
                    switch (m_ControllerType)
                    {
                        case ControllerType.AlrinorWinCE:
                            commType = CommunicationType.TCPIP;
                            m_TPS = new TPSInstrument(100, this, false);
                            break;

                        case ControllerType.TrimbleTSCe:
                            commType = CommunicationType.TCPIP;
                            m_TPS = new TPSInstrument(101, this, false);
                            break;

                        case ControllerType.TrimbleAndroid:
                            commType = CommunicationType.TCPIP;
                            m_TPS = new TPSInstrument(105, this, false);
                            break;

                        case ControllerType.X3_Custom_Winws4:
                            commType = CommunicationType.External;
                            m_TPS = new TPSInstrument(103, this, false);
                            break;
                    }
                }

                // Connection arguments depend on the channel: the profile's serial settings, its
                // Bluetooth device name and address, or none for TCP/IP and External.
                if (m_TPS.TPS != null)
                {
                    switch (commType)
                    {
                        case CommunicationType.USB:
                            // USB profiles connect through their COM settings: port, baud rate,
                            // parity, data bits and stop bits.
                            result = m_TPS.TPS.ConnectInstrument(profile.COMSettings.COMPort, profile.COMSettings.BaudRate, profile.COMSettings.Parity.Value, profile.COMSettings.DataBits, profile.COMSettings.StopBits.Value);
                            break;

                        case CommunicationType.BLUETOOTH:
                            result = m_TPS.TPS.ConnectInstrument(profile.BTSettings.DeviceName, profile.BTSettings.Address, "");
                            break;

                        case CommunicationType.TCPIP:
                        case CommunicationType.External:
                            result = m_TPS.TPS.ConnectInstrument();
                            break;
                    }
                }

                // The wait cursor is restored before any error box is shown.
                this.Cursor = Cursors.Default;
                Application.DoEvents();

                if (!result)
                    MessageError();
            }
            return result;
        }


        /// <summary>
        /// Compares the exact runtime type rather than using 'is', so only that one class is asked
        /// through AreaExists and subclasses fall through to JobExists. Both calls report a
        /// communication problem through error, which btnNext_Click checks before trusting the
        /// returned flag.
        /// </summary>
        Boolean JobExists(string jobName, out Boolean error)
        {
            Boolean result;
            if (m_TPS.TPS.GetType() == typeof(TPS_Trimble_5600))
                result = ((TPS_Trimble_5600)m_TPS.TPS).AreaExists(jobName, out error);
            else
                result = m_TPS.TPS.JobExists(jobName, out error);
            return result;
        }


        /// <summary>
        /// Clears items, bindings and data source before rebinding, so the panel is rebuilt from
        /// MainForm.InstrumentSettings.Profiles. Afterwards item i of the panel matches element i
        /// of that list, which GetSelectedProfile and SetLastProfileUsed index by.
        /// </summary>
        private void LoadProfiles()
        {
            itemPanelProfiles.Items.Clear();
            itemPanelProfiles.DataSource = null;
            itemPanelProfiles.ItemTemplateBindings.Clear();
            itemPanelProfiles.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "ProfileName"));
            itemPanelProfiles.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Tooltip", "Tooltip"));
            itemPanelProfiles.DataSource = MainForm.InstrumentSettings.Profiles;
            itemPanelProfiles.RefreshItems();
            itemPanelProfiles.Invalidate();
        }

     

        /// <summary>
        /// Finds the first bound profile whose ProfileName equals the stored one and checks its
        /// button. It then calls the click handler so Next is enabled as if the user had clicked,
        /// and scrolls the button into view. With no stored profile or no match, nothing is
        /// selected.
        /// </summary>
        private void SetLastProfileUsed()
        {
            InstrumentProfile lastProfileUsed = MainForm.InstrumentSettings.LastProfileUsed;
            if (lastProfileUsed != null)
            {
                ButtonItem button = null;
                for (int i = 0; i < itemPanelProfiles.Items.Count; i++)
                {
                    if ((itemPanelProfiles.DataSource as List<InstrumentProfile>)[i].ProfileName == lastProfileUsed.ProfileName)
                    {
                        button = itemPanelProfiles.Items[i] as ButtonItem;
                        if (button != null)
                        {
                            button.Checked = true;
                            this.itemPanelProfiles_ItemClick(button, EventArgs.Empty);
                        }
                        break;
                    }
                }
                if (button != null)
                    this.itemPanelProfiles.EnsureVisible(button);
            }
        }

        /// <summary>
        /// Acts only on the profile page, enabling Next while a profile is selected. btnNext_Click
        /// also calls it after a failed job-list load to restore Next, which LoadListJob disabled.
        /// </summary>
        private void itemPanelProfiles_ItemClick(object sender, EventArgs e)
        {
            if (this.TabMain.SelectedTabIndex == 0)
                this.btnNext.Enabled = this.itemPanelProfiles.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Profiles are reloaded only when the editor returns OK; the editor is closed and disposed
        /// either way.
        /// </summary>
        private void btnEditProfile_Click(object sender, EventArgs e)
        {
            FormInstrumentProfiles form = new FormInstrumentProfiles(true);
            if (form.ShowDialog() == DialogResult.OK)
                LoadProfiles();
            form.Close();
            form.Dispose();
        }


        /// <summary>
        /// Maps the first selected item to the profile at the same position in the bound list, e.g.
        /// the third button gives index 2 and Profiles[2]. Returns null when nothing is selected or
        /// the position falls outside the list.
        /// </summary>
        private InstrumentProfile GetSelectedProfile()
        {
            if (this.itemPanelProfiles.SelectedItems.Count > 0)
            {
                int index = this.itemPanelProfiles.Items.IndexOf(this.itemPanelProfiles.SelectedItems[0]);
                if (index >= 0)
                {
                    if (index < (this.itemPanelProfiles.DataSource as List<InstrumentProfile>).Count)
                        return (this.itemPanelProfiles.DataSource as List<InstrumentProfile>)[index];
                }
            }
            return null;
        }


        /// <summary>
        /// Used from page 0 on import. Stores the selected profile as the last used one, then
        /// connects. If the device can list jobs, GetJobProc runs inside a progress dialog, and OK
        /// means the list was read and shown. No, a list error, shows the connection message.
        /// Cancel, returned when the instrument is not connected, fails without a message. Devices
        /// that cannot list jobs succeed straight after connecting.
        /// </summary>
        private Boolean LoadListJob()
        {
            Boolean result = false;
            // Disabled up front; btnNext_Click re-enables it through itemPanelProfiles_ItemClick
            // if loading fails.
            this.btnNext.Enabled = false;
            InstrumentProfile profile = GetSelectedProfile();
            if (profile != null || m_UsbConnect)
            {
                // The last-used profile is stored before connecting, so it is remembered even when
                // the connection fails.
                if (profile != null)
                    MainForm.InstrumentSettings.SetLastProfileUsed(profile.ProfileName);

                if (ConnectTPS())
                {
                    if (!m_TPS.TPS.EnabledToGetJobList())
                    {
                        result = true;
                    }
                    else
                    {
                        TfrmProgressBar form = new TfrmProgressBar(MultiLang.ml.ml_string(908, "Caricamento elenco lavori"), MultiLang.ml.ml_string(909, "Scarica elenco lavori"), GetJobProc, profile);

                        DialogResult res = form.ShowDialog();

                        if (res == DialogResult.OK)
                        {
                            result = true;
                        }
                        else if (res == DialogResult.No)
                        {
                            MessageError();
                        }

                        form.Dispose();
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Rebinds itemPanelJobs to m_ListJob the same way LoadProfiles binds profiles, then
        /// redraws the check images when delete mode is on. btnEditJob shows only when the driver
        /// can manage jobs and at least one job exists.
        /// </summary>
        private void FillListJob()
        {
            itemPanelJobs.Items.Clear();
            itemPanelJobs.DataSource = null;
            itemPanelJobs.ItemTemplateBindings.Clear();
            itemPanelJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "Name"));
            itemPanelJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Tooltip", "Tooltip"));
            itemPanelJobs.DataSource = m_ListJob;
            itemPanelJobs.RefreshItems();
            itemPanelJobs.Invalidate();

            PanelJob_DrawImageCell();

            this.btnEditJob.Visible = false;
            if (m_TPS != null)
            {
                if (m_TPS.TPS != null)
                    this.btnEditJob.Visible = m_TPS.TPS.CanManageJob && m_ListJob.Count > 0;
            }
        }


        /// <summary>
        /// Callback run by the progress dialog, which closes with the returned result. The bar
        /// moves through fixed values 10, 40, 50, 80 and 100. The result tells LoadListJob the
        /// outcome: OK when the list was read and bound, No when GetJobList reported an error, and
        /// Cancel when the instrument is not connected.
        /// </summary>
        public DialogResult GetJobProc(TfrmProgressBar form, object parameter)
        {
            DialogResult result = DialogResult.Cancel;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            try
            {
                form.ProgressBarText = MultiLang.ml.ml_string(910, "Connessione");
                form.ProgressBarValue = 10;

                form.ProgressBarText = MultiLang.ml.ml_string(910, "Connessione");
                form.ProgressBarValue = 40;

                if (m_TPS.TPS.Connected)
                {
                    form.ProgressBarText = MultiLang.ml.ml_string(911, "Scarica elenco");
                    form.ProgressBarValue = 50;
                    bool error;
                    // The list is replaced wholesale, and FillListJob binds the new one, keeping
                    // panel positions aligned with m_ListJob.
                    m_ListJob = m_TPS.TPS.GetJobList(out error);
                    if (!error)
                    {
                        form.ProgressBarText = MultiLang.ml.ml_string(911, "Scarica elenco");
                        form.ProgressBarValue = 80;
                        FillListJob();
                        result = DialogResult.OK;

                        form.ProgressBarText = MultiLang.ml.ml_string(912, "Completato");
                        form.ProgressBarValue = 100;
                    }
                    else
                        result = DialogResult.No;

                    Thread.Sleep(500);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return result;
        }

        /// <summary>
        /// In delete mode a click toggles a check, so only the images are redrawn. Otherwise a
        /// click picks the job to download and enables Next.
        /// </summary>
        private void itemPanelJobs_ItemClick(object sender, EventArgs e)
        {
            if (this.bDeleting)
                PanelJob_DrawImageCell();
            else
                this.btnNext.Enabled = this.itemPanelJobs.SelectedItems.Count > 0;
        }


        /// <summary>
        /// Shows checked items in bold, both normally and under the mouse; a sender that is not a
        /// ButtonItem is ignored.
        /// </summary>
        private void itemPanelJobs_ButtonCheckedChanged(object sender, EventArgs e)
        {
            ButtonItem button = sender as ButtonItem;
            if (button != null)
            {
                button.FontBold = button.Checked;
                button.HotFontBold = button.Checked;
            }
        }


        /// <summary>
        /// Same position mapping as GetSelectedProfile, applied to the job list; returns null when
        /// nothing is selected. DownloadJob reads the job's name for most models, while models 400
        /// and 500 do not use it.
        /// </summary>
        private Job GetSelectedJob()
        {
            if (itemPanelJobs.SelectedItems.Count > 0)
            {
                int index = itemPanelJobs.Items.IndexOf(itemPanelJobs.SelectedItems[0]);
                if (index >= 0)
                {
                    if (index < (itemPanelJobs.DataSource as List<Job>).Count)
                        return (itemPanelJobs.DataSource as List<Job>)[index];
                }
            }
            return null;
        }


        /// <summary>
        /// Keeps Next enabled only while the job name is non-empty.
        /// </summary>
        private void edtNameJob_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.edtNameJob.Text.Length > 0;
        }


        // Gestione Importazione
        void TPS_DownloadingJobFile(String data)
        {
            // Handles the driver's download and upload message events, and is also called directly
            // for notice lines. Each message becomes a new row of the single-column preview grid,
            // scrolled into view; an empty string gives a blank row.
            GridRow row = new GridRow(data);
            this.grdPreview.PrimaryGrid.Rows.Add(row);
            row.EnsureVisible();
        }


        /// <summary>
        /// Downloads into a file under MainForm.LocalApplicationData. The target path and the
        /// driver's format file are chosen by model id. m_FileName is set only on success,
        /// otherwise it stays empty. On success the subtitle switches to the report caption, a
        /// system sound plays and Next is enabled so the user can move on to the import.
        /// </summary>
        private Boolean DownloadJob(Boolean bClearData)
        {
            Boolean result = false;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                this.btnNext.Enabled = false;
                // False keeps rows already in the grid, such as the notices written by SetPage
                // before the first attempt.
                if (bClearData)
                    this.grdPreview.PrimaryGrid.Rows.Clear();
                // Cleared first so that a failed attempt never leaves the path of an earlier
                // download for Import to read.
                m_FileName = "";

                // Driver messages reach the grid only during this call; the handler is removed in
                // finally even if the driver throws. Removing a new delegate works because
                // delegates compare equal by target and method.
                m_TPS.TPS.DownloadingJobFile += new EventHandler_OnDownloadingJob(TPS_DownloadingJobFile);

                Job job = GetSelectedJob();
                // Model 300 downloads straight to '<job>.dat', e.g. job 'A1' gives
                // LocalApplicationData + 'A1.dat'.
                if (m_TPS.IDModel == 300)
                {
                    if (m_TPS.TPS.DownloadJob(job, MainForm.LocalApplicationData + job.Name + ".dat"))
                    {                        
                        m_FileName = MainForm.LocalApplicationData + job.Name + ".dat";
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 103)
                {
                    // For model 103 the target path has no extension, while m_FileName below adds
                    // the ZalnoLix extension. Import and close both rely on that extension being
                    // present so they can replace it.
                    if (m_TPS.TPS.DownloadJob(job, MainForm.LocalApplicationData + job.Name))
                    {
                        m_FileName = MainForm.LocalApplicationData + job.Name + TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX;
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 400)
                {
                    // Models 400 and 500 use their own download call. It receives only the folder,
                    // picks the file name itself and returns it through m_FileName.
                    if (((TPS_Nikon_NPL350)m_TPS.TPS).DownloadJob(MainForm.LocalApplicationData, out m_FileName))
                    {
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 500)
                {
                    if (((TPS_Sokkia_Set)m_TPS.TPS).DownloadJob(MainForm.LocalApplicationData, out m_FileName))
                    {
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 104)
                {
                    // Models 104, 200, 201 and 202 also hand the driver a format file from the
                    // application folder. Model 104 saves with the ZalnoLix extension, the other
                    // three with '.dat'.
                    if (m_TPS.TPS.DownloadJob(job, MainForm.ApplicationPath + @"\XPAD_2.dat", MainForm.LocalApplicationData + job.Name + TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX))
                    {
                        m_FileName = MainForm.LocalApplicationData + job.Name + TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX;
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 200)
                {
                    if (m_TPS.TPS.DownloadJob(job, MainForm.ApplicationPath + @"\XPAD_2.dat", MainForm.LocalApplicationData + job.Name
                                                                                    + ".dat"))
                    {
                        m_FileName = MainForm.LocalApplicationData + job.Name + ".dat";
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 202)
                {
                    if (m_TPS.TPS.DownloadJob(job, MainForm.ApplicationPath + @"XPAD_G1.dat", MainForm.LocalApplicationData + job.Name
                                                                                + ".dat"))
                    {
                        m_FileName = MainForm.LocalApplicationData + job.Name + ".dat";
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else if (m_TPS.IDModel == 201)
                {
                    if (m_TPS.TPS.DownloadJob(job, MainForm.ApplicationPath + @"XPAD_MC2.dat", MainForm.LocalApplicationData + job.Name
                                                                                + ".dat"))
                    {
                        m_FileName = MainForm.LocalApplicationData + job.Name + ".dat";
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
                else
                {
                    // Any other model downloads through a GSI exchange format file into
                    // '<job>.gsi'.
                    if (m_TPS.TPS.DownloadJob(job, MainForm.ApplicationPath + @"Settings\TPS\FormExchange_GSI_RAW.dat",
                                                   MainForm.LocalApplicationData + job.Name + ".gsi"))
                    {
                        m_FileName = MainForm.LocalApplicationData + job.Name + ".gsi";
                        result = true;
                        this.btnNext.Enabled = true;
                    }
                }
            }
            finally
            {
                m_TPS.TPS.DownloadingJobFile -= new EventHandler_OnDownloadingJob(TPS_DownloadingJobFile);

                this.Cursor = Cursors.Default;
                // Success is signalled only after the cursor is restored, so the sound and report
                // caption come with a usable form.
                if (result)
                {
                    this.lbSubTitle.Text = IMPORT_PASSO4;
                    System.Media.SystemSounds.Asterisk.Play();
                }
            }
            return result;
        }


        /// <summary>
        /// Writes the active survey to LocalApplicationData + the job name + a model-dependent
        /// extension, using an exporter chosen by model id. The exporters pull data through the
        /// survey's External_* callbacks, passed as delegates. Counts start at zero and only some
        /// exporters fill them: models 400 and 500 give points only, models 300 and 103 give points
        /// and reference points, and the GSI exporter gives all three. Without a selected profile
        /// nothing is written and the method returns false.
        /// </summary>
        private Boolean CreateFileToExport(out int iPointExported, out int iRefPointExported, out int iMeasExported)
        {
            Boolean result = false;
            InstrumentProfile profile = GetSelectedProfile();
            iPointExported = 0;
            iRefPointExported = 0;
            iMeasExported = 0;
            if (profile != null)
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                if (m_TPS.IDModel == 300)
                {
                    JaltaLin.Trimble.TExportTrimble_5600 export = new JaltaLin.Trimble.TExportTrimble_5600(
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint),
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_RefPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportRefPoint));
                    m_FileName = MainForm.LocalApplicationData + edtNameJob.Text.ToString() + ".dat";
                    // cbExportRefPoint decides whether reference points are written, and the
                    // reference-point count is filled only when they are.
                    result = export.Execute(true, cbExportRefPoint.Value, m_FileName, out iPointExported, out iRefPointExported);
                }
                else if (m_TPS.IDModel == 103)
                {
                    JaltaLin.LandXml.TExportLandXML export = new JaltaLin.LandXml.TExportLandXML(
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint),
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_RefPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportRefPoint));
                    // Model 103 files carry the ZalnoLix extension, the same one DownloadJob uses
                    // for this model.
                    m_FileName = MainForm.LocalApplicationData + edtNameJob.Text.ToString() + TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX;
                    result = export.Execute(true, cbExportRefPoint.Value, m_FileName, out iPointExported, out iRefPointExported);
                }
                else if (m_TPS.IDModel == 400)
                {
                    JaltaLin.Nikon.TExportNikon_Coord export = new JaltaLin.Nikon.TExportNikon_Coord(
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint));
                    m_FileName = MainForm.LocalApplicationData + edtNameJob.Text.ToString() + ".txt";
                    // The model 400 exporter takes only the point callbacks and produces a '.txt'
                    // file.
                    result = export.Execute(m_FileName, out iPointExported);
                }
                else if (m_TPS.IDModel == 500)
                {
                    JaltaLin.Nikon.TExportSDR33 export = new JaltaLin.Nikon.TExportSDR33(
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint));
                    m_FileName = MainForm.LocalApplicationData + edtNameJob.Text.ToString() + ".dat";
                    // Model 500 also passes the document's angle type and distance unit, plus the
                    // inverse of the document's XY coordinate order flag.
                    result = export.Execute(m_FileName, m_doc.DocumentSettings.Units.AngleType, m_doc.DocumentSettings.Units.DistanceUnit, !m_doc.DocumentSettings.Coordinates.CoordOrderXY, out iPointExported);
                }
                else
                {
                    JaltaLin.TExportGSI export = new JaltaLin.TExportGSI(
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_TopoPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportTopoPoint),
                                                    new JaltaLin.TExternal_PointCount(m_doc.ActiveSurvey.External_RefPointCount),
                                                    new JaltaLin.TExternal_ExportPoint(m_doc.ActiveSurvey.External_ExportRefPoint),
                                                    new JaltaLin.TExternal_MeasureCount(m_doc.ActiveSurvey.External_MeasureCount),
                                                    new JaltaLin.TExternal_ExportMeasure(m_doc.ActiveSurvey.External_ExportMeasureTPS));
                    m_FileName = MainForm.LocalApplicationData + edtNameJob.Text.ToString() + ".gsi";
                    // Any other model gets a '.gsi' file from the GSI exporter, which also takes
                    // the measure callbacks.
                    result = export.Execute(true, cbExportRefPoint.Value, false, m_FileName, out iPointExported, out iRefPointExported, out iMeasExported);
                }

                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }
            return result;
        }


        /// <summary>
        /// Requires a connected instrument, otherwise returns false at once. Uploads m_FileName
        /// under the typed job name, honouring m_OverwriteJob, and counts a duplicate reported by
        /// the driver as a failure. Success fills the report with the export counts and moves to
        /// the report page through SetPage. Failure shows '-' for each count and leaves the page
        /// where it is for SetPage's retry loop.
        /// </summary>
        private Boolean UploadJob(int iPointExported, int iRefPointExported, int iMeasExported)
        {
            Boolean result = false;
            Boolean bDuplicate = false;
            if (m_TPS.TPS.Connected)
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                this.btnNext.Enabled = false;
                try
                {
                    // Upload messages reuse the same grid-row handler as downloads; it is removed
                    // as soon as the upload call returns.
                    m_TPS.TPS.UploadingJobFile += new EventHandler_OnUploadingJob(TPS_DownloadingJobFile);
                    result = m_TPS.TPS.UploadJob(m_FileName, edtNameJob.Text.ToString(), m_OverwriteJob, out bDuplicate);
                    m_TPS.TPS.UploadingJobFile -= new EventHandler_OnUploadingJob(TPS_DownloadingJobFile);

                    result = result && !bDuplicate;

                    if (result)
                    {
                        this.edtPointAdd.Text = iPointExported.ToString();
                        this.edtRefPointAdd.Text = iRefPointExported.ToString();
                        this.edtMeasAdd.Text = iMeasExported.ToString();
                        this.TabMain.SelectedTabIndex += 1;
                        SetPage();
                    }
                    else
                    {
                        this.edtPointAdd.Text = "-";
                        this.edtRefPointAdd.Text = "-";
                        this.edtMeasAdd.Text = "-";
                    }

                    // Next is re-enabled after both success and failure.
                    this.btnNext.Enabled = true;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    Application.DoEvents();
                }
            }
            return result;
        }


        /// <summary>
        /// Runs when the report page is reached on import. It does nothing without an instrument or
        /// a downloaded file. Between BeginUpdate and EndUpdate on the active survey, an importer
        /// chosen by model id adds points, reference points and measures through the survey's
        /// callbacks and returns counts. For models 400 and 500 the driver's DataFormat also
        /// affects the choice. The counts then fill the report and Close becomes the finishing
        /// button.
        /// </summary>
        private void Import()
        {
            if (m_TPS != null)
            {
                if (m_FileName.Length > 0)
                {
                    int iPointAdd = 0;
                    int iRefPointAdd = 0;
                    int iMeasAdd = 0;
                    // BeginUpdate here is paired with EndUpdate after the report is filled, around
                    // all imports of this call.
                    m_doc.ActiveSurvey.BeginUpdate();

                    switch (m_TPS.IDModel)
                    {
                        case 300:
                            if (File.Exists(m_FileName))
                            {
                                JaltaLin.Trimble.TImportTrimble_5600 import = new JaltaLin.Trimble.TImportTrimble_5600(
                                                                    new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                    new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                                Boolean result = import.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd, out iMeasAdd);
                            }
                            break;

                        // Seven model ids share one importer. Besides add callbacks, it receives
                        // callbacks that tell whether a point or reference point already exists in
                        // the survey.
                        case 100:
                        case 101:
                        case 104:
                        case 105:
                        case 200:
                        case 201:
                        case 202:
                            if (File.Exists(m_FileName))
                            {
                                JaltaLin.ZalnoLix.TImportZalnoLix_Zoom2030 import = new JaltaLin.ZalnoLix.TImportZalnoLix_Zoom2030(
                                                    new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                    new JaltaLin.TExternal_ImportRefPoint(m_doc.ActiveSurvey.External_ImportRefPoint),
                                                    new JaltaLin.TExternal_ImportMeasureTPS2(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                    new JaltaLin.TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                    new JaltaLin.TExternal_PointExists(m_doc.ActiveSurvey.External_RefPointExists));
                                import.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit,
                                                            true, true, true, out iPointAdd, out iRefPointAdd, out iMeasAdd);
                            }
                            break;

                        case 103:
                            {
                                JaltaLin.LandXml.TImportLandXML import = new JaltaLin.LandXml.TImportLandXML(
                                                     new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                     new JaltaLin.TExternal_ImportRefPoint(m_doc.ActiveSurvey.External_ImportRefPoint),
                                                     new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS),
                                                     new JaltaLin.TExternal_PointExists(m_doc.ActiveSurvey.External_TopoPointExists),
                                                     new JaltaLin.TExternal_PointExists(m_doc.ActiveSurvey.External_RefPointExists),
                                                     new JaltaLin.TExternal_UpdatePoint(m_doc.ActiveSurvey.External_UpdateTopoPoint));

                                // For model 103, the job file name ends in the ZalnoLix extension.
                                // That extension is swapped for ".il" and ".rls", and both files
                                // are imported, in that order.
                                string tmpFileName = m_FileName.Replace(TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX, ".il");
                                // The counts are passed by ref, so the second file adds to the
                                // totals of the first, e.g. 10 points from '.il' and 2 from '.rls'
                                // report 12.
                                string tmpFileName_rls = m_FileName.Replace(TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX, ".rls");

                                import.Execute(tmpFileName,
                                                            true, true, true, ref iPointAdd, ref iRefPointAdd, ref iMeasAdd);
                                import.Execute(tmpFileName_rls,
                                                           true, true, true, ref iPointAdd, ref iRefPointAdd, ref iMeasAdd);

                                // After both files are read, the survey's measure codes are
                                // refreshed from the imported points.
                                m_doc.ActiveSurvey.UpdateMeasureCodeFromPoints();
                            }
                            break;

                        case 400:
                            if (File.Exists(m_FileName))
                            {
                                // DataFormat picks the reader: 500 the raw reader, 501 and 503 the
                                // two SDR readers, and 504 the coordinate-only reader. Any other
                                // value imports nothing and the report shows zeros.
                                switch (((TPS_Nikon_NPL350)m_TPS.TPS).DataFormat)
                                {
                                    case 500:
                                        JaltaLin.Nikon.TImportNikon_Raw import_Raw = new JaltaLin.Nikon.TImportNikon_Raw(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                            new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                                        Boolean result_Raw = import_Raw.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd, out iMeasAdd);

                                        // The survey is recalculated only when measures were
                                        // added; the coordinate-only reader adds none, so it never
                                        // triggers this.
                                        if (iMeasAdd > 0)
                                            ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_doc.ActiveCAD.ActiveDocument, MainForm.ActiveFormDocument);
                                        break;

                                    case 501:
                                        JaltaLin.Nikon.TImportSDR2X import2X = new JaltaLin.Nikon.TImportSDR2X(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                            new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                                        Boolean result2X = import2X.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd, out iMeasAdd);

                                        if (iMeasAdd > 0)
                                            ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_doc.ActiveCAD.ActiveDocument, MainForm.ActiveFormDocument);
                                        break;

                                    case 503:
                                        JaltaLin.Nikon.TImportSDR33 import33 = new JaltaLin.Nikon.TImportSDR33(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                            new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                                        Boolean result33 = import33.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd, out iMeasAdd);

                                        if (iMeasAdd > 0)
                                            ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_doc.ActiveCAD.ActiveDocument, MainForm.ActiveFormDocument);
                                        break;

                                    case 504:
                                        JaltaLin.Nikon.TImportNikon_Coord import_Coord = new JaltaLin.Nikon.TImportNikon_Coord(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint));
                                        Boolean result_Coord = import_Coord.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd);
                                        break;
                                }
                            }
                            break;

                        case 500:
                            if (File.Exists(m_FileName))
                            {
                                // Model 500 accepts formats 501, 503 and 504, with the same
                                // readers as model 400; any other value imports nothing.
                                switch (((TPS_Sokkia_Set)m_TPS.TPS).DataFormat)
                                {
                                    case 501:
                                        JaltaLin.Nikon.TImportSDR2X import2X = new JaltaLin.Nikon.TImportSDR2X(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                            new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                                        Boolean result2X = import2X.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd, out iMeasAdd);

                                        if (iMeasAdd > 0)
                                            ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_doc.ActiveCAD.ActiveDocument, MainForm.ActiveFormDocument);
                                        break;

                                    case 503:
                                        JaltaLin.Nikon.TImportSDR33 import33 = new JaltaLin.Nikon.TImportSDR33(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint),
                                                                            new JaltaLin.TExternal_ImportMeasureTPS(m_doc.ActiveSurvey.External_ImportMeasureTPS));
                                        Boolean result33 = import33.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd, out iMeasAdd);

                                        if (iMeasAdd > 0)
                                            ValbeRel.Document.Survey.SurveyFunctions.CalculateSurvey(m_doc.ActiveCAD.ActiveDocument, MainForm.ActiveFormDocument);
                                        break;

                                    case 504:
                                        JaltaLin.Nikon.TImportNikon_Coord import_Coord = new JaltaLin.Nikon.TImportNikon_Coord(
                                                                            new JaltaLin.TExternal_ImportPoint(m_doc.ActiveSurvey.External_ImportTopoPoint));
                                        Boolean result_Coord = import_Coord.Execute(m_FileName, m_doc.DocumentSettings.Units.DistanceUnit, out iPointAdd);
                                        break;
                                }
                            }
                            break;

                    }
                    this.lbSubTitle.Text = IMPORT_PASSO4;
                    this.edtPointAdd.Text = iPointAdd.ToString();
                    this.edtRefPointAdd.Text = iRefPointAdd.ToString();
                    this.edtMeasAdd.Text = iMeasAdd.ToString();
                    this.circularProgress1.IsRunning = false;
                    this.circularProgress1.Visible = false;
                    this.lbProgress.Visible = false;
                    this.pnlReport.Visible = true;

                    // The OK result makes btnClose_Click copy the downloaded file into the
                    // document folder when that setting is on.
                    this.btnClose.Text = MultiLang.ml.ml_string(758, "Chiudi");
                    this.btnClose.Enabled = true;
                    this.btnClose.DialogResult = DialogResult.OK;
                    m_doc.ActiveSurvey.EndUpdate();
                }
            }
        }


        /// <summary>
        /// Shows the export report whose counts UploadJob already filled in. The labels are renamed
        /// to exported points and exported reference points, and the measure row is hidden.
        /// </summary>
        private void EndExport()
        {
            this.lbSubTitle.Text = IMPORT_PASSO4;
            this.lbPointAdd.Text = MultiLang.ml.ml_string(874, "Punti esportati");
            this.lbRefPointAdd.Text = MultiLang.ml.ml_string(913, "Cons. esportate");
            this.lbMeasAdd.Visible = false;
            this.edtMeasAdd.Visible = false;
            this.circularProgress1.IsRunning = false;
            this.circularProgress1.Visible = false;
            this.lbProgress.Visible = false;
            this.pnlReport.Visible = true;

            System.Media.SystemSounds.Asterisk.Play();

            this.btnClose.Text = MultiLang.ml.ml_string(758, "Chiudi");
            this.btnClose.Enabled = true;
            // As in Import, the OK result makes btnClose_Click keep the exported file in the
            // document's export folder when that setting is on.
            this.btnClose.DialogResult = DialogResult.OK;
        }

        // Gestione Lavori
        private void PanelJob_DrawImageCell()
        {
            // Acts only in delete mode: checked jobs show the delete image and unchecked ones the
            // empty check box. Items that are not buttons are skipped.
            if (bDeleting)
            {
                for (int i = 0; i < itemPanelJobs.Items.Count; i++)
                {
                    ButtonItem buttonItem = itemPanelJobs.Items[i] as ButtonItem;
                    if (buttonItem != null)
                        if (buttonItem.Checked)
                            buttonItem.Image = ValbeRel.Properties.Resources.delete32;
                        else
                            buttonItem.Image = ValbeRel.Properties.Resources.Emptycheck32;
                }
            }
        }


        /// <summary>
        /// Sets the checked state of every job and redraws the images. The cast expects every item
        /// to be a ButtonItem, which the panel's button template produces.
        /// </summary>
        private void SelectJob(Boolean select)
        {
            for (int i = 0; i < itemPanelJobs.Items.Count; i++)
                ((ButtonItem)itemPanelJobs.Items[i]).Checked = select;
            PanelJob_DrawImageCell();
        }


        /// <summary>
        /// Leaves delete mode. The item template goes back to the 'TPSPanelExGroup' option group,
        /// so only one job can be checked. The delete buttons hide, navigation and Close return,
        /// and the tools panel reappears according to the driver's capabilities. When reload is
        /// true the list is rebuilt from m_ListJob before all checks are cleared. Next then follows
        /// whatever selection remains.
        /// </summary>
        private void CancelEdit(Boolean reload)
        {
            ((ButtonItem)itemPanelJobs.ItemTemplate).AutoCheckOnClick = true;
            ((ButtonItem)itemPanelJobs.ItemTemplate).OptionGroup = "TPSPanelExGroup";
            bDeleting = false;

            this.btnCancelEdit.Visible = false;
            this.btnSelectAll.Visible = false;
            this.btnUnselectAll.Visible = false;
            this.btnDeleteJob.Visible = false;

            this.btnEditJob.Visible = true;
            SetPanleTPSTools(false, false);
            // The panel is first hidden, then shown again only when a driver object exists to
            // report its capabilities.
            if (m_TPS.TPS != null)            
                SetPanleTPSTools(m_TPS.TPS.CanManageFormat, m_TPS.TPS.CanManageCode);            

            this.btnPrior.Visible = true;
            this.btnNext.Visible = true;
            this.btnClose.Visible = true;

            if (reload)
                FillListJob();
            // Clearing runs after FillListJob so that rebuilt items start unchecked as well.
            SelectJob(false);
            this.btnNext.Enabled = this.itemPanelJobs.SelectedItems.Count > 0;
        }


        /// <summary>
        /// Enters delete mode. The template's option group is emptied so several jobs can be
        /// checked at once, the list is rebuilt with that template, and all checks start cleared.
        /// The template object is the same one itemPanelProfiles uses. Navigation, Close and the
        /// tools panel are hidden, so the edit must be finished or cancelled before leaving the
        /// page.
        /// </summary>
        private void btnEditJob_Click(object sender, EventArgs e)
        {
            if (!bDeleting)
            {
                ((ButtonItem)itemPanelJobs.ItemTemplate).AutoCheckOnClick = true;
                ((ButtonItem)itemPanelJobs.ItemTemplate).OptionGroup = "";
                bDeleting = true;
                FillListJob();
                SelectJob(false);

                this.btnSelectAll.Visible = true;
                this.btnUnselectAll.Visible = true;
                this.btnCancelEdit.Visible = true;
                this.btnDeleteJob.Visible = true;

                SetPanleTPSTools(false, false);

                this.btnEditJob.Visible = false;
                this.btnPrior.Visible = false;
                this.btnNext.Visible = false;
                this.btnClose.Visible = false;
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectJob(true);
        }

        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            SelectJob(false);
        }

        private void btnCancelEdit_Click(object sender, EventArgs e)
        {
            CancelEdit(true);
        }

        // Cancella
        private void btnDeleteJob_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then deletes the checked jobs on the instrument inside a
            // progress dialog. No from DeleteJobProc means one deletion failed and the rest were
            // not attempted. Delete mode is left in every case, with the list rebuilt from
            // m_ListJob.
            if (bDeleting)
            {
                if (itemPanelJobs.SelectedItems.Count > 0)
                {
                    if (Messages.Messages.MessageWarningYESNO(MultiLang.ml.ml_string(1261, "Attenzione operazione non ripristinabile!" + Common.CRCR + "Cancellare i lavori selezionati?")))
                    {
                        TfrmProgressBar form = new TfrmProgressBar(MultiLang.ml.ml_string(1262, "Cancella lavori"), MultiLang.ml.ml_string(1263, "Cancella elenco lavori"), DeleteJobProc, null);
                        DialogResult res = form.ShowDialog();
                        form.Dispose();

                        if (res == DialogResult.No)
                            Messages.Messages.MessageWarningOK(MultiLang.ml.ml_string(1264, "Si è verificato un errore durante la cancellazione di uno dei lavori.") + Common.CRCR + MultiLang.ml.ml_string(1265, "Si consiglia di riavviare e riprovare in seguito!"));

                        itemPanelJobs.RefreshItems();
                        itemPanelJobs.Invalidate();
                    }
                }
                CancelEdit(true);
            }
        }

        /// <summary>
        /// Maps a panel item to the job at the same position in m_ListJob. Returns null when the
        /// item is not in the panel or its position is beyond the list.
        /// </summary>
        private Job GetJob(BaseItem item)
        {
            int index = itemPanelJobs.Items.IndexOf(item);
            if (index >= 0)
            {
                if (index < m_ListJob.Count)
                    return m_ListJob[index];
            }
            return null;
        }


        /// <summary>
        /// The number of checked items is read once. Each pass then takes the first item still
        /// checked: a deleted item is removed from the panel, so the next checked item becomes
        /// first. After a successful delete the list is re-read from the device following a
        /// half-second wait. A failed delete re-reads the list, returns No and stops. An
        /// unconnected instrument returns Cancel and nothing is deleted.
        /// </summary>
        public DialogResult DeleteJobProc(TfrmProgressBar form, object parameter)
        {
            DialogResult result = DialogResult.Cancel;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                form.ProgressBarText = MultiLang.ml.ml_string(1263, "Cancella elenco lavori");
                form.ProgressBarValue = 0;
                if (m_TPS.TPS.Connected)
                {
                    int iCount = itemPanelJobs.SelectedItems.Count;
                    itemPanelJobs.BeginUpdate();
                    result = DialogResult.OK;
                    for (int i = 0; i < iCount; i++)
                    {
                        Job job = GetJob(itemPanelJobs.SelectedItems[0]);
                        if (job != null)
                        {
                            form.ProgressBarText = MultiLang.ml.ml_string(1267, "Lavoro:") + " " + job.Name + " ...";
                            if (m_TPS.TPS.DeleteJob(job))
                            {
                                itemPanelJobs.Items.Remove(itemPanelJobs.SelectedItems[0]);
                                Thread.Sleep(500);
                                m_ListJob = m_TPS.TPS.GetJobList();
                            }
                            else
                            {
                                m_ListJob = m_TPS.TPS.GetJobList();
                                result = DialogResult.No;
                                break;
                            }
                        }
                        // Progress is i*100/count with integer division, e.g. 4 jobs give 0, 25,
                        // 50 and 75, then 100 when the loop ends.
                        form.ProgressBarValue = i * 100 / iCount;
                    }
                    itemPanelJobs.EndUpdate();
                    // The panel is rebound to the freshly read list, so positions match m_ListJob
                    // again before CancelEdit reloads it.
                    FillListJob();

                    form.ProgressBarText = MultiLang.ml.ml_string(912, "Completato");
                    form.ProgressBarValue = 100;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return result;
        }

        /// <summary>
        /// Acts on the Close button's current DialogResult. OK, after a finished transfer, copies
        /// the transfer file into the document's import or export folder when the application
        /// creates documents with folders; model 103 copies its '.il' and '.rls' files instead.
        /// None, set while an instrument that cannot list jobs is waiting, aborts the transfer and
        /// returns to the profile page. Afterwards, in every case, the temporary transfer files
        /// that exist are deleted from LocalApplicationData.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.btnClose.DialogResult == DialogResult.OK)
            {
                if (MainForm.ApplicationSettings.CreateNewDocWithFolder)
                {
                    if (m_Import)
                    {
                        if (m_TPS != null)
                        {
                            if (m_TPS.IDModel == 103)
                            {
                                string tmpFileName = m_FileName.Replace(TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX, ".il");
                                string tmpFileName_rls = m_FileName.Replace(TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX, ".rls");

                                if (File.Exists(tmpFileName))
                                    m_doc.SaveFileToDocumentFolder(tmpFileName, OfficeDocumentFolder.folderImport);
                                if (File.Exists(tmpFileName_rls))
                                    m_doc.SaveFileToDocumentFolder(tmpFileName_rls, OfficeDocumentFolder.folderImport);
                            }
                            else if (File.Exists(m_FileName))
                                m_doc.SaveFileToDocumentFolder(m_FileName, OfficeDocumentFolder.folderImport);
                        }
                    }
                    else
                    {
                        if (File.Exists(m_FileName))
                            m_doc.SaveFileToDocumentFolder(m_FileName, OfficeDocumentFolder.folderExport);
                    }
                }
            }
            else if (this.btnClose.DialogResult == DialogResult.None)
            {
                // Close is reset to Cancel before aborting, so the next press closes the dialog
                // normally.
                if (!m_TPS.TPS.EnabledToGetJobList())
                {
                    this.btnClose.DialogResult = DialogResult.Cancel;

                    m_TPS.TPS.AbortReadWriteData();

                    // Returning to page 0 through SetPage restores the profile captions and hides
                    // the job tools.
                    this.TabMain.SelectedTabIndex = 0;
                    SetPage();
                }
            }

            if (m_TPS != null)
            {
                // Model 103 also leaves the '.il' and '.rls' files derived from m_FileName, so
                // those are removed too.
                if (m_TPS.IDModel == 103)
                {
                    string tmpFileName = m_FileName.Replace(TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX, ".il");
                    string tmpFileName_rls = m_FileName.Replace(TPSConstants_ZalnoLix.EXTENSION_ZALNOLIX, ".rls");

                    if (File.Exists(tmpFileName))
                        File.Delete(tmpFileName);
                    if (File.Exists(tmpFileName_rls))
                        File.Delete(tmpFileName_rls);
                }
            }

            // The main transfer file is removed last, after any copy into the document folder has
            // been made above.
            if (File.Exists(m_FileName))
                File.Delete(m_FileName);
        }



        /// <summary>
        /// Opens the format manager on the connected driver object and disposes it once it closes.
        /// </summary>
        private void btnFormati_Click(object sender, EventArgs e)
        {
            FormManageFormats form = new FormManageFormats(m_TPS.TPS);
            DialogResult res = form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Only models 100, 101 and 105 act on this button. After a warning that the instrument's
        /// existing codes will be replaced, ExportSurveyCodeProc runs inside a progress dialog.
        /// </summary>
        private void btnCodici_Click(object sender, EventArgs e)
        {
            switch (m_TPS.IDModel)
            {
                case 100:
                case 101:
                case 105:
                    if (ElsaRix.Messages.Messages.MessageWarningYESNO(MultiLang.ml.ml_string(1280, "Trasferimento Codici"),
                                                                            MultiLang.ml.ml_string(1281, "Attenzione!! tutte le codifiche esistenti verranno cancellate e verrà scritto un nuovo elenco di codifiche")
                                                                        + Common.CR + MultiLang.ml.ml_string(1282, "Si desidera proseguire?")))
                    {
                        TfrmProgressBar form = new TfrmProgressBar(MultiLang.ml.ml_string(1283, "Trasferimento codici"), MultiLang.ml.ml_string(1279, "Scarico dati"), ExportSurveyCodeProc, null);
                        DialogResult res = form.ShowDialog();
                        form.Dispose();
                    }
                    break;
            }
        }


        /// <summary>
        /// Exports the survey's codes to a temporary file in LocalApplicationData, then uploads it
        /// through the driver's UploadCodeList under a fixed name. The temporary file is deleted
        /// whether or not the upload worked. Returns OK only when both steps succeed; if the export
        /// fails, nothing is uploaded and Cancel is returned.
        /// </summary>
        private DialogResult ExportSurveyCodeProc(TfrmProgressBar form, object parameter)
        {
            DialogResult result = DialogResult.Cancel;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                JaltaLin.ZalnoLix.TExportZalnoLix_Zoom2030_Codici export = new JaltaLin.ZalnoLix.TExportZalnoLix_Zoom2030_Codici(
                                                new JaltaLin.TExternal_SurveyCodeCount(m_doc.ActiveSurvey.External_SurveyCodeCount),
                                                new JaltaLin.TExternal_ExportSurveyCode(m_doc.ActiveSurvey.External_ExportSurveyCode));
                string FormatFile = MainForm.LocalApplicationData + @"ExportCodici.dat";
                int iExported;
                if (export.Execute(FormatFile,"DF_Xpadpoints.gen", out iExported))
                {
                    form.ProgressBarText = MultiLang.ml.ml_string(1279, "Scarico dati");
                    form.ProgressBarValue = 50;

                    // The driver is cast to the type that offers UploadCodeList; btnCodici_Click
                    // only calls this for models 100, 101 and 105.
                    if (((TPS_ZalnoLix_Zoom20)this.m_TPS.TPS).UploadCodeList(FormatFile, "DF_Xpadpoints.gen"))
                        result = DialogResult.OK;
                    System.IO.File.Delete(FormatFile);

                    form.ProgressBarText = MultiLang.ml.ml_string(1279, "Scarico dati");
                    form.ProgressBarValue = 100;

                    Thread.Sleep(500);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                Application.DoEvents();
            }

            return result;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose (disposing true), then hands
        /// over to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. TabMain receives five tabs in the order profile, job list, export
        /// job, progress, report, and SetForm later removes one. itemPanelProfiles and
        /// itemPanelJobs share buttonItem1 as their item template. Its option group
        /// 'TPSPanelExGroup' keeps a single item checked until btnEditJob_Click clears the group.
        /// Navigation, job editing and tool buttons are wired here; item-panel events are wired in
        /// SetForm and Load in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogImpExpTPS));
            DevComponents.DotNetBar.SuperGrid.Style.Background background1 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Padding padding1 = new DevComponents.DotNetBar.SuperGrid.Style.Padding();
            DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.TabItemProfilo = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlProfiles = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelProfiles = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnEditProfile = new DevComponents.DotNetBar.ButtonX();
            this.lbProfilo = new DevComponents.DotNetBar.LabelX();
            this.TabItemJob = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelJobs = new DevComponents.DotNetBar.ItemPanel();
            this.lbListJob = new DevComponents.DotNetBar.LabelX();
            this.TabItemProgress = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.grdPreview = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.TabItemReport = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.lbProgress = new DevComponents.DotNetBar.LabelX();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.pnlReport = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.edtRefPointAdd = new DevComponents.DotNetBar.LabelX();
            this.lbRefPointAdd = new DevComponents.DotNetBar.LabelX();
            this.edtMeasAdd = new DevComponents.DotNetBar.LabelX();
            this.edtPointAdd = new DevComponents.DotNetBar.LabelX();
            this.lbMeasAdd = new DevComponents.DotNetBar.LabelX();
            this.lbPointAdd = new DevComponents.DotNetBar.LabelX();
            this.TabItemExportJob = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbExportMeas = new MIRITIA.Components.OnOffButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cbExportRefPoint = new MIRITIA.Components.OnOffButton();
            this.edtNameJob = new MIRITIA.Components.TextEditInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnEditJob = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectAll = new DevComponents.DotNetBar.ButtonX();
            this.btnUnselectAll = new DevComponents.DotNetBar.ButtonX();
            this.btnCancelEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteJob = new DevComponents.DotNetBar.ButtonX();
            this.pnlTPSTools = new DevComponents.DotNetBar.PanelEx();
            this.btnCodici = new DevComponents.DotNetBar.ButtonX();
            this.btnFormati = new DevComponents.DotNetBar.ButtonX();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabMain)).BeginInit();
            this.TabMain.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.pnlProfiles.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.pnlReport.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.pnlTPSTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            // 
            // 
            // 
            this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlTitle.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.pnlTitle.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlTitle.Style.GradientAngle = 90;
            // 
            // lbSubTitle
            // 
            this.lbSubTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbSubTitle, "lbSubTitle");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValbeRel.Properties.Resources.TPS32;
            // 
            // lbTitle
            // 
            this.lbTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            resources.ApplyResources(this.lbTitle, "lbTitle");
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnDeleteJob);
            this.pnlButton.Controls.Add(this.btnUnselectAll);
            this.pnlButton.Controls.Add(this.btnCancelEdit);
            this.pnlButton.Controls.Add(this.btnSelectAll);
            this.pnlButton.Controls.Add(this.btnEditJob);
            resources.ApplyResources(this.pnlButton, "pnlButton");
            // 
            // 
            // 
            this.pnlButton.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlButton.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlButton.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlButton.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.pnlButton.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.pnlButton.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlButton.Style.GradientAngle = 90;
            this.pnlButton.Controls.SetChildIndex(this.btnPrior, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnNext, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnClose, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnEditJob, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnCancelEdit, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnUnselectAll, 0);
            this.pnlButton.Controls.SetChildIndex(this.btnDeleteJob, 0);
            // 
            // TabMain
            // 
            this.TabMain.BackColor = System.Drawing.Color.White;
            // 
            // TabMain.ControlBox
            // 
            this.TabMain.ControlBox.CloseBox.Name = "";
            // 
            // TabMain.ControlBox.MenuBox
            // 
            this.TabMain.ControlBox.MenuBox.Name = "";
            this.TabMain.ControlBox.Name = "";
            this.TabMain.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabMain.ControlBox.MenuBox,
            this.TabMain.ControlBox.CloseBox});
            this.TabMain.Controls.Add(this.superTabControlPanel2);
            this.TabMain.Controls.Add(this.superTabControlPanel1);
            this.TabMain.Controls.Add(this.superTabControlPanel4);
            this.TabMain.Controls.Add(this.superTabControlPanel3);
            this.TabMain.Controls.Add(this.superTabControlPanel5);
            this.TabMain.FixedTabSize = new System.Drawing.Size(0, 14);
            this.TabMain.SelectedTabIndex = 0;
            resources.ApplyResources(this.TabMain, "TabMain");
            this.TabMain.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.TabItemProfilo,
            this.TabItemJob,
            this.TabItemExportJob,
            this.TabItemProgress,
            this.TabItemReport});
            this.TabMain.TabsVisible = false;
            this.TabMain.Controls.SetChildIndex(this.TabControlPanel1, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel5, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel3, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel4, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel1, 0);
            this.TabMain.Controls.SetChildIndex(this.superTabControlPanel2, 0);
            // 
            // TabControlPanel1
            // 
            resources.ApplyResources(this.TabControlPanel1, "TabControlPanel1");
            // 
            // lbStep
            // 
            this.lbStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            resources.ApplyResources(this.lbStep, "lbStep");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrior
            // 
            resources.ApplyResources(this.btnPrior, "btnPrior");
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // TabItemProfilo
            // 
            this.TabItemProfilo.AttachedControl = this.superTabControlPanel1;
            this.TabItemProfilo.GlobalItem = false;
            this.TabItemProfilo.Name = "TabItemProfilo";
            resources.ApplyResources(this.TabItemProfilo, "TabItemProfilo");
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.pnlProfiles);
            this.superTabControlPanel1.Controls.Add(this.panelEx3);
            this.superTabControlPanel1.Controls.Add(this.lbProfilo);
            resources.ApplyResources(this.superTabControlPanel1, "superTabControlPanel1");
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.TabItem = this.TabItemProfilo;
            // 
            // pnlProfiles
            // 
            this.pnlProfiles.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlProfiles.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlProfiles.Controls.Add(this.itemPanelProfiles);
            resources.ApplyResources(this.pnlProfiles, "pnlProfiles");
            this.pnlProfiles.Name = "pnlProfiles";
            // 
            // 
            // 
            this.pnlProfiles.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlProfiles.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlProfiles.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlProfiles.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.pnlProfiles.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlProfiles.Style.GradientAngle = 90;
            // 
            // itemPanelProfiles
            // 
            resources.ApplyResources(this.itemPanelProfiles, "itemPanelProfiles");
            this.itemPanelProfiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // 
            // 
            this.itemPanelProfiles.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelProfiles.BackgroundStyle.Class = "";
            this.itemPanelProfiles.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.itemPanelProfiles.ContainerControlProcessDialogKey = true;
            this.itemPanelProfiles.ForeColor = System.Drawing.Color.Black;
            this.itemPanelProfiles.ItemTemplate = this.buttonItem1;
            this.itemPanelProfiles.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelProfiles.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelProfiles.Name = "itemPanelProfiles";
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.FixedSize = new System.Drawing.Size(0, 50);
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.ImagePaddingHorizontal = 16;
            this.buttonItem1.ImagePaddingVertical = 20;
            this.buttonItem1.Name = "PanelExItem1";
            this.buttonItem1.OptionGroup = "TPSPanelExGroup";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnEditProfile);
            resources.ApplyResources(this.panelEx3, "panelEx3");
            this.panelEx3.Name = "panelEx3";
            // 
            // 
            // 
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx3.Style.GradientAngle = 90;
            // 
            // btnEditProfile
            // 
            this.btnEditProfile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditProfile.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnEditProfile, "btnEditProfile");
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
            // 
            // lbProfilo
            // 
            this.lbProfilo.BackColor = System.Drawing.Color.Transparent;
            this.lbProfilo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbProfilo, "lbProfilo");
            this.lbProfilo.ForeColor = System.Drawing.Color.Black;
            this.lbProfilo.Name = "lbProfilo";
            this.lbProfilo.PaddingBottom = 8;
            this.lbProfilo.PaddingTop = 4;
            // 
            // TabItemJob
            // 
            this.TabItemJob.AttachedControl = this.superTabControlPanel2;
            this.TabItemJob.GlobalItem = false;
            this.TabItemJob.Name = "TabItemJob";
            resources.ApplyResources(this.TabItemJob, "TabItemJob");
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelEx2);
            this.superTabControlPanel2.Controls.Add(this.pnlTPSTools);
            this.superTabControlPanel2.Controls.Add(this.lbListJob);
            resources.ApplyResources(this.superTabControlPanel2, "superTabControlPanel2");
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.TabItem = this.TabItemJob;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.itemPanelJobs);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            // 
            // 
            // 
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // itemPanelJobs
            // 
            resources.ApplyResources(this.itemPanelJobs, "itemPanelJobs");
            this.itemPanelJobs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // 
            // 
            this.itemPanelJobs.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelJobs.BackgroundStyle.Class = "";
            this.itemPanelJobs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.itemPanelJobs.ContainerControlProcessDialogKey = true;
            this.itemPanelJobs.ForeColor = System.Drawing.Color.Black;
            this.itemPanelJobs.ItemTemplate = this.buttonItem1;
            this.itemPanelJobs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelJobs.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelJobs.Name = "itemPanelJobs";
            // 
            // lbListJob
            // 
            this.lbListJob.BackColor = System.Drawing.Color.Transparent;
            this.lbListJob.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbListJob, "lbListJob");
            this.lbListJob.ForeColor = System.Drawing.Color.Black;
            this.lbListJob.Name = "lbListJob";
            this.lbListJob.PaddingBottom = 8;
            this.lbListJob.PaddingTop = 4;
            // 
            // TabItemProgress
            // 
            this.TabItemProgress.AttachedControl = this.superTabControlPanel3;
            this.TabItemProgress.GlobalItem = false;
            this.TabItemProgress.Name = "TabItemProgress";
            resources.ApplyResources(this.TabItemProgress, "TabItemProgress");
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.grdPreview);
            resources.ApplyResources(this.superTabControlPanel3, "superTabControlPanel3");
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.TabItem = this.TabItemProgress;
            // 
            // grdPreview
            // 
            this.grdPreview.BackColor = System.Drawing.Color.White;
            background1.Color1 = System.Drawing.Color.White;
            this.grdPreview.DefaultVisualStyles.CellStyles.Default.Background = background1;
            padding1.Bottom = 2;
            padding1.Left = 2;
            padding1.Top = 1;
            this.grdPreview.DefaultVisualStyles.CellStyles.Default.Margin = padding1;
            resources.ApplyResources(this.grdPreview, "grdPreview");
            // 
            // 
            // 
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.grdPreview, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
            this.grdPreview.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdPreview.ForeColor = System.Drawing.Color.Black;
            this.grdPreview.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.grdPreview.Name = "grdPreview";
            // 
            // 
            // 
            this.grdPreview.PrimaryGrid.AllowEdit = false;
            this.grdPreview.PrimaryGrid.ColumnHeader.Visible = false;
            gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.RenderType = typeof(DevComponents.DotNetBar.SuperGrid.GridTextBoxXEditControl);
            this.grdPreview.PrimaryGrid.Columns.Add(gridColumn1);
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleLeft;
            this.grdPreview.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Font = new System.Drawing.Font("Arial", 8.25F);
            this.grdPreview.PrimaryGrid.ShowColumnHeader = false;
            this.grdPreview.PrimaryGrid.ShowRowHeaders = false;
            this.grdPreview.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // TabItemReport
            // 
            this.TabItemReport.AttachedControl = this.superTabControlPanel4;
            this.TabItemReport.GlobalItem = false;
            this.TabItemReport.Name = "TabItemReport";
            resources.ApplyResources(this.TabItemReport, "TabItemReport");
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.lbProgress);
            this.superTabControlPanel4.Controls.Add(this.circularProgress1);
            this.superTabControlPanel4.Controls.Add(this.pnlReport);
            resources.ApplyResources(this.superTabControlPanel4, "superTabControlPanel4");
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.TabItem = this.TabItemReport;
            // 
            // lbProgress
            // 
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lbProgress, "lbProgress");
            this.lbProgress.ForeColor = System.Drawing.Color.Black;
            this.lbProgress.Name = "lbProgress";
            // 
            // circularProgress1
            // 
            this.circularProgress1.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.circularProgress1, "circularProgress1");
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(121)))), ((int)(((byte)(32)))));
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            // 
            // pnlReport
            // 
            this.pnlReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlReport.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlReport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // 
            // 
            this.pnlReport.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlReport.Style.BackColorGradientAngle = 90;
            this.pnlReport.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlReport.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderBottomWidth = 1;
            this.pnlReport.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlReport.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderLeftWidth = 1;
            this.pnlReport.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderRightWidth = 1;
            this.pnlReport.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pnlReport.Style.BorderTopWidth = 1;
            this.pnlReport.Style.CornerDiameter = 4;
            this.pnlReport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnlReport.Style.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.pnlReport.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlReport.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.pnlReport.Controls.Add(this.edtRefPointAdd);
            this.pnlReport.Controls.Add(this.lbRefPointAdd);
            this.pnlReport.Controls.Add(this.edtMeasAdd);
            this.pnlReport.Controls.Add(this.edtPointAdd);
            this.pnlReport.Controls.Add(this.lbMeasAdd);
            this.pnlReport.Controls.Add(this.lbPointAdd);
            resources.ApplyResources(this.pnlReport, "pnlReport");
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pnlReport.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // edtRefPointAdd
            // 
            this.edtRefPointAdd.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtRefPointAdd.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRefPointAdd.BackgroundStyle.BorderBottomWidth = 1;
            this.edtRefPointAdd.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.edtRefPointAdd.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRefPointAdd.BackgroundStyle.BorderLeftWidth = 1;
            this.edtRefPointAdd.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRefPointAdd.BackgroundStyle.BorderRightWidth = 1;
            this.edtRefPointAdd.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtRefPointAdd.BackgroundStyle.BorderTopWidth = 1;
            this.edtRefPointAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtRefPointAdd, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
            resources.ApplyResources(this.edtRefPointAdd, "edtRefPointAdd");
            this.edtRefPointAdd.ForeColor = System.Drawing.Color.Black;
            this.edtRefPointAdd.Name = "edtRefPointAdd";
            this.edtRefPointAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbRefPointAdd
            // 
            resources.ApplyResources(this.lbRefPointAdd, "lbRefPointAdd");
            this.lbRefPointAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbRefPointAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRefPointAdd.ForeColor = System.Drawing.Color.Black;
            this.lbRefPointAdd.Name = "lbRefPointAdd";
            // 
            // edtMeasAdd
            // 
            this.edtMeasAdd.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtMeasAdd.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderBottomWidth = 1;
            this.edtMeasAdd.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.edtMeasAdd.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderLeftWidth = 1;
            this.edtMeasAdd.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderRightWidth = 1;
            this.edtMeasAdd.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtMeasAdd.BackgroundStyle.BorderTopWidth = 1;
            this.edtMeasAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtMeasAdd, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
            resources.ApplyResources(this.edtMeasAdd, "edtMeasAdd");
            this.edtMeasAdd.ForeColor = System.Drawing.Color.Black;
            this.edtMeasAdd.Name = "edtMeasAdd";
            this.edtMeasAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // edtPointAdd
            // 
            this.edtPointAdd.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtPointAdd.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtPointAdd.BackgroundStyle.BorderBottomWidth = 1;
            this.edtPointAdd.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.edtPointAdd.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtPointAdd.BackgroundStyle.BorderLeftWidth = 1;
            this.edtPointAdd.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtPointAdd.BackgroundStyle.BorderRightWidth = 1;
            this.edtPointAdd.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.edtPointAdd.BackgroundStyle.BorderTopWidth = 1;
            this.edtPointAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtPointAdd, DevComponents.DotNetBar.eAmbientSettings.ChildControls | DevComponents.DotNetBar.eAmbientSettings.ForeColor);
            resources.ApplyResources(this.edtPointAdd, "edtPointAdd");
            this.edtPointAdd.ForeColor = System.Drawing.Color.Black;
            this.edtPointAdd.Name = "edtPointAdd";
            this.edtPointAdd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbMeasAdd
            // 
            resources.ApplyResources(this.lbMeasAdd, "lbMeasAdd");
            this.lbMeasAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbMeasAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbMeasAdd.ForeColor = System.Drawing.Color.Black;
            this.lbMeasAdd.Name = "lbMeasAdd";
            // 
            // lbPointAdd
            // 
            resources.ApplyResources(this.lbPointAdd, "lbPointAdd");
            this.lbPointAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbPointAdd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbPointAdd.ForeColor = System.Drawing.Color.Black;
            this.lbPointAdd.Name = "lbPointAdd";
            // 
            // TabItemExportJob
            // 
            this.TabItemExportJob.AttachedControl = this.superTabControlPanel5;
            this.TabItemExportJob.GlobalItem = false;
            this.TabItemExportJob.Name = "TabItemExportJob";
            resources.ApplyResources(this.TabItemExportJob, "TabItemExportJob");
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.labelX3);
            this.superTabControlPanel5.Controls.Add(this.cbExportMeas);
            this.superTabControlPanel5.Controls.Add(this.labelX2);
            this.superTabControlPanel5.Controls.Add(this.cbExportRefPoint);
            this.superTabControlPanel5.Controls.Add(this.edtNameJob);
            this.superTabControlPanel5.Controls.Add(this.labelX1);
            resources.ApplyResources(this.superTabControlPanel5, "superTabControlPanel5");
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.TabItem = this.TabItemExportJob;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // cbExportMeas
            // 
            this.cbExportMeas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbExportMeas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbExportMeas.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbExportMeas, "cbExportMeas");
            this.cbExportMeas.Name = "cbExportMeas";
            this.cbExportMeas.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // cbExportRefPoint
            // 
            this.cbExportRefPoint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.cbExportRefPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbExportRefPoint.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.cbExportRefPoint, "cbExportRefPoint");
            this.cbExportRefPoint.Name = "cbExportRefPoint";
            this.cbExportRefPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // edtNameJob
            // 
            this.edtNameJob.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.edtNameJob.Border.Class = "TextBoxBorder";
            this.edtNameJob.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.edtNameJob.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("edtNameJob.ButtonCustom.Image")));
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.edtNameJob, DevComponents.DotNetBar.eAmbientSettings.ForeColor);
            this.edtNameJob.ForeColor = System.Drawing.Color.Black;
            this.edtNameJob.LargeFont = false;
            resources.ApplyResources(this.edtNameJob, "edtNameJob");
            this.edtNameJob.Name = "edtNameJob";
            this.edtNameJob.ReturnGoToNextControl = false;
            this.edtNameJob.Style = MIRITIA.Components.EditInputStyle.Normal;
            this.edtNameJob.ToolTipText = "";
            this.edtNameJob.TextChanged += new System.EventHandler(this.edtNameJob_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // btnEditJob
            // 
            this.btnEditJob.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditJob.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnEditJob, "btnEditJob");
            this.btnEditJob.Name = "btnEditJob";
            this.btnEditJob.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditJob.Click += new System.EventHandler(this.btnEditJob_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUnselectAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnUnselectAll, "btnUnselectAll");
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnCancelEdit
            // 
            this.btnCancelEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancelEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnCancelEdit, "btnCancelEdit");
            this.btnCancelEdit.Name = "btnCancelEdit";
            this.btnCancelEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancelEdit.Click += new System.EventHandler(this.btnCancelEdit_Click);
            // 
            // btnDeleteJob
            // 
            this.btnDeleteJob.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteJob.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnDeleteJob, "btnDeleteJob");
            this.btnDeleteJob.Name = "btnDeleteJob";
            this.btnDeleteJob.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeleteJob.Click += new System.EventHandler(this.btnDeleteJob_Click);
            // 
            // pnlTPSTools
            // 
            this.pnlTPSTools.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTPSTools.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTPSTools.Controls.Add(this.btnFormati);
            this.pnlTPSTools.Controls.Add(this.btnCodici);
            resources.ApplyResources(this.pnlTPSTools, "pnlTPSTools");
            this.pnlTPSTools.Name = "pnlTPSTools";
            // 
            // 
            // 
            this.pnlTPSTools.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTPSTools.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pnlTPSTools.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlTPSTools.Style.GradientAngle = 90;
            // 
            // btnCodici
            // 
            this.btnCodici.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCodici.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnCodici, "btnCodici");
            this.btnCodici.Name = "btnCodici";
            this.btnCodici.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCodici.Click += new System.EventHandler(this.btnCodici_Click);
            // 
            // btnFormati
            // 
            this.btnFormati.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFormati.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.btnFormati, "btnFormati");
            this.btnFormati.Name = "btnFormati";
            this.btnFormati.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFormati.Click += new System.EventHandler(this.btnFormati_Click);
            // 
            // DialogImpExpTPS
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DialogImpExpTPS";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabMain)).EndInit();
            this.TabMain.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.pnlProfiles.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.pnlReport.ResumeLayout(false);
            this.pnlReport.PerformLayout();
            this.superTabControlPanel5.ResumeLayout(false);
            this.pnlTPSTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
