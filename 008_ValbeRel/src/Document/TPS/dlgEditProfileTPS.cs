/*
 * Runs a two-page wizard that creates or edits a total station instrument profile. Page one takes
 * a name, brand and model; page two takes the link type (serial, Bluetooth, or a third choice
 * offered for some models) and its settings. The constructor picks the profile, SetForm fills the
 * option combos, and LoadSettings selects the profile's stored values. The brand and model
 * handlers then reload the model list and the default serial settings. Next checks the current
 * page with CheckField and, on the last page, SaveProfile writes the choices back into the profile
 * that TPSProfile returns. The test button connects a temporary instrument with the current
 * settings and tears it down afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ElsaRix;
using ValbeRel.Misc;
using MIRITIA.Communication;
using MIRITIA.Instrument;
using ElsaRix.Messages;
using LorleTor;
using MultiLang;

namespace ValbeRel.Document.TPS
{
    public partial class dlgEditProfileTPS : MIRITIAOfficeWizardForm
    {
        #region privates

        /// <summary>
        /// True when the dialog builds a new profile; SetCaption uses it to choose between the
        /// "new" title and the one showing the stored profile name.
        /// </summary>
        private bool m_Newprofile;
        /// <summary>
        /// Brand ids, filled by GetTPSBrand in LoadSettings together with the names below; cbBrand
        /// gets the names in array order, so a cbBrand index is also an index into both arrays.
        /// </summary>
        private int[] m_TPS_IDBrand;
        private String[] m_TPS_Brand;
        /// <summary>
        /// Model ids and descriptions for the selected brand, replaced on every brand change;
        /// cbModel holds the descriptions in the same order, so its index selects the id passed to
        /// the instrument calls.
        /// </summary>
        private int[] m_TPS_IDModel;
        private String[] m_TPS_Description;
        /// <summary>
        /// Port names, sorted before use; the first one is the default port when the profile stores
        /// none.
        /// </summary>
        private String[] m_COMPorts;
        /// <summary>
        /// Each serial option array fills its combo in order, so a combo index picks the real value
        /// handed to SetCOMSettings or ConnectInstrument.
        /// </summary>
        private int[] m_Baudrates;
        private COM_Parity[] m_Parity;
        private short[] m_Databits;
        private COM_StopBits[] m_Stopbits;
        /// <summary>
        /// Devices behind cbBTDevice, in combo order, so an index gives the device address. It
        /// stays null until LoadSettings builds a one-entry list from the stored device or
        /// discovery finds devices.
        /// </summary>
        private BluetoothDevice[] lstBTDevice;
        /// <summary>
        /// Profile edited by the wizard; SaveProfile writes into it and TPSProfile hands it back.
        /// </summary>
        private InstrumentProfile m_Profile;

        /// <summary>
        /// Step caption; SetPage fills its two placeholders with the one-based page number and the
        /// tab count.
        /// </summary>
        private string IMPORT_STEP = ml.ml_string(711, "XPad Office: Passo {0} di {1}");
        private string IMPORT_PASSO1 = ml.ml_string(712, "Impostazione del profilo");
        private string IMPORT_PASSO2 = ml.ml_string(713, "Impostazione della comunicazione");

        #endregion

        #region publics

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        /// <param name="newProfile"></param>
        /// <param name="profile"></param>
        public dlgEditProfileTPS(bool newProfile, InstrumentProfile profile)
        {
            // Must run first, because SetForm and LoadSettings write into the designer-created
            // controls.
            InitializeComponent();

            this.m_Newprofile = newProfile;

            // A new profile starts from a default instance; otherwise the caller's profile is
            // loaded and edited.
            if (newProfile)
            {
                this.m_Profile = new InstrumentProfile();
            }
            else
            {
                this.m_Profile = profile;
            }

            SetForm();
        }

        /// <summary>
        /// Funzione di settaggio delle stringhe sulla form e di caricamento dei profili
        /// </summary>
        private void SetForm()
        {
            // setta le etichette della form
            lbNome.Text = ml.ml_string(278, "Nome");
            // Each label text comes from ml.ml_string, which gets the fallback text shown here.
            lbModello.Text = ml.ml_string(9, "Modello");
            lbComunication.Text = ml.ml_string(23, "Comunicazione");
            lbPort.Text = ml.ml_string(20, "Porta CO");
            lbBaud.Text = ml.ml_string(19, "Baud rate");
            lbParity.Text = ml.ml_string(17, "Parità");
            lbDataBit.Text = ml.ml_string(18, "Bit di dato");
            lbStopBit.Text = ml.ml_string(16, "Bit di stop");

            // The order of these items is the contract for the whole dialog. Index 0 is serial and
            // 1 is Bluetooth; the inner TabComunication tabs (serial, BT, USB) follow the same
            // order. So do the switches in LoadSettings, CheckField, SaveProfile and
            // btnTestConnect_Click. Index 2 exists only while the model handler has added it.
            cbComunication.AddItem(ml.ml_string(714, "Seriale"));
            cbComunication.AddItem(ml.ml_string(715, "Bluetooth"));
            // abilita il ritorno a capo sulla form
            edtNome.ReturnGoToNextControl = true;
            // With this set, Enter moves on to the next field, so the wizard can be filled from
            // the keyboard.
            cbModel.ReturnGoToNextControl = true;
            cbComunication.ReturnGoToNextControl = true;
            cbCOMPort.ReturnGoToNextControl = true;
            cbBaudrate.ReturnGoToNextControl = true;
            cbParity.ReturnGoToNextControl = true;
            cbDatabits.ReturnGoToNextControl = true;
            cbStopbits.ReturnGoToNextControl = true;

            // carica i profili nella combo
            m_COMPorts = Communication.COMPorts();
            // The array is sorted before the combo is filled, so combo order and array order stay
            // the same.
            Array.Sort(m_COMPorts);
            for (int i = 0; i < m_COMPorts.Length; ++i)
            {
                cbCOMPort.AddItem((String)m_COMPorts[i]);
            }
            // Baud rates, parity, data bits and stop bits are each added in array order. The value
            // at combo index i is array element i, which SaveProfile and the connection test rely
            // on.
            m_Baudrates = Communication.COM_BaudRates();
            for (int i = 0; i < m_Baudrates.Length; ++i)
            {
                cbBaudrate.AddItem(m_Baudrates[i].ToString());
            }
            m_Parity = Communication.COM_Parity();
            for (int i = 0; i < m_Parity.Length; ++i)
            {
                cbParity.AddItem(m_Parity[i].Text);
            }
            m_Databits = Communication.COM_DataBits();
            for (int i = 0; i < m_Databits.Length; ++i)
            {
                cbDatabits.AddItem(m_Databits[i].ToString());
            }
            m_Stopbits = Communication.COM_StopBits();
            for (int i = 0; i < m_Stopbits.Length; ++i)
            {
                cbStopbits.AddItem(m_Stopbits[i].Text);
            }

            // The wizard always opens on the first page, whatever tab the designer left selected;
            // the button states and SetPage read this index.
            TabMain.SelectedTabIndex = 0;
            TabItemDati.Text = ml.ml_string(304, "Dati");
            TabItemCommunication.Text = ml.ml_string(716, "Comunicazione");

            // setta la parte a sinistra della form
            SetCaption();

            // setta la parte inferiore destra della form
            btnPrior.Text = ml.ml_string(8, "&Indietro");
            // Back is disabled on the first page because there is nothing before it.
            btnPrior.Enabled = TabMain.SelectedTabIndex > 0;
            btnNext.Text = ml.ml_string(7, "&Avanti");

            // Inserisce gli eventi sulle combo
            cbComunication.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(cbComunication_SelectedIndexChanged);

            // LoadSettings runs only after every option combo is filled, because it selects stored
            // values by finding their text among the items.
            LoadSettings();

            // Sets the step caption and subtitle for the first page and hides the test button.
            SetPage();

            // Focus is set when the form is shown, because a control that is not yet visible
            // cannot take focus.
            this.Shown += new EventHandler(dlgEditProfileTPS_Shown);
        }

        /// <summary>
        /// Puts the cursor in the name field as soon as the dialog appears.
        /// </summary>
        void dlgEditProfileTPS_Shown(object sender, EventArgs e)
        {
            this.edtNome.Focus();
        }

        /// <summary>
        /// Funzione per la settare l'intestazione della form
        /// </summary>
        private void SetCaption()
        {
            if (this.m_Newprofile)
            {
                this.lbTitle.Text = ml.ml_string(717, "Nuovo profilo strumento Total Station");
            }
            else
            {
                // An existing profile shows its stored name in the title.
                this.lbTitle.Text = ml.ml_string(718, "Profilo strumento: ") + this.m_Profile.ProfileName;
            }
        }

        /// <summary>
        /// Funzione per caricare le impostazioni del profilo scelto
        /// </summary>
        private void LoadSettings()
        {
            // Name field starts from the stored profile name.
            edtNome.Text = this.m_Profile.ProfileName;

            // carica le marche
            TPSInstrument.GetTPSBrand(ref m_TPS_IDBrand, ref m_TPS_Brand);
            // Brands are added in array order, so cbBrand indices map onto m_TPS_IDBrand and
            // m_TPS_Brand.
            for (int i = 0; i < m_TPS_Brand.Length; ++i)
            {
                cbBrand.AddItem(m_TPS_Brand[i]);
            }

            // The handler is attached before the stored brand is selected, so the selection can
            // load that brand's models into cbModel. The model lookup just below finds nothing in
            // an empty cbModel.
            cbBrand.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(cbBrand_SelectedIndexChanged);
            // The stored brand is found by its text among the items.
            cbBrand.ItemIndex = cbBrand.Items.IndexOf(m_Profile.Brand);

            // carica i modelli
            cbModel.SelectedIndexChanged += new MIRITIA.Components.EventHandler_OnSelectedIndexChanged(cbModel_SelectedIndexChanged);
            // Selecting the stored model runs the model handler, which applies that model's
            // default serial settings and may add the third link choice. The stored serial values
            // applied further down then replace those defaults, so they must stay after this line.
            cbModel.ItemIndex = cbModel.Items.IndexOf(m_Profile.Model);

            // Cradle and Local both map to index 2, which exists only if the model handler offered
            // it for the selected model. Any other type leaves the combo index unchanged.
            switch (m_Profile.CommunicationType)
            {
                case CommunicationType.Serial:
                    cbComunication.ItemIndex = 0;
                    break;

                case CommunicationType.Bluetooth:
                    cbComunication.ItemIndex = 1;
                    break;

                case CommunicationType.Cradle:
                case CommunicationType.Local:
                    cbComunication.ItemIndex = 2;
                    break;
            }

            // When a device name is stored, a one-entry device list is built from the stored name
            // and address. SaveProfile and the connection test can then find the address without
            // running discovery again.
            BluetoothSettings bsBluetooth = (BluetoothSettings)this.m_Profile.BTSettings;
            if (bsBluetooth.DeviceName != "")
            {
                this.lstBTDevice = new BluetoothDevice[1];
                this.lstBTDevice[0].DeviceName = this.m_Profile.BTSettings.DeviceName;
                this.lstBTDevice[0].Address = this.m_Profile.BTSettings.Address;
                cbBTDevice.AddItem(this.lstBTDevice[0].DeviceName);
            }

            // The inner tab follows the link combo, because both lists share the same order.
            TabComunication.SelectedTabIndex = cbComunication.ItemIndex;

            COMSettings csSerial = (COMSettings)this.m_Profile.COMSettings;
            // Port choice falls back in order: stored port, then first sorted port, then nothing
            // if no ports exist.
            if (csSerial.COMPort.Length > 0)
            {
                cbCOMPort.Text = this.m_Profile.COMSettings.COMPort;
            }
            else if (m_COMPorts.Length > 0)
            {
                cbCOMPort.Text = m_COMPorts[0];
            }
            // Stored serial values are selected by their text, replacing the model defaults set a
            // few lines earlier.
            cbBaudrate.ItemIndex = cbBaudrate.Items.IndexOf(this.m_Profile.COMSettings.BaudRate.ToString());
            cbParity.ItemIndex = cbParity.Items.IndexOf(this.m_Profile.COMSettings.Parity.Text);
            cbDatabits.ItemIndex = cbDatabits.Items.IndexOf(this.m_Profile.COMSettings.DataBits.ToString());
            cbStopbits.ItemIndex = cbStopbits.Items.IndexOf(this.m_Profile.COMSettings.StopBits.Text);

            // Selects the stored device in the one-entry list built above, when there is one.
            cbBTDevice.ItemIndex = cbBTDevice.Items.IndexOf(this.m_Profile.BTSettings.DeviceName);

            // The device combo and label only show when a stored device exists; otherwise
            // discovery is the only control on the Bluetooth page.
            this.cbBTDevice.Visible = this.m_Profile.BTSettings.DeviceName != "";
            this.lbBTDevice.Visible = this.m_Profile.BTSettings.DeviceName != "";
            if (this.m_Profile.BTSettings.DeviceName != "")
            {
                // With a device shown, the discover button moves 6 px below the combo; otherwise
                // it takes the combo's place.
                this.btnBTDiscover.Location = new System.Drawing.Point(this.cbBTDevice.Left, this.cbBTDevice.Top + this.cbBTDevice.Height + 6);
            }
            else
            {
                this.btnBTDiscover.Location = new System.Drawing.Point(this.cbBTDevice.Left, this.cbBTDevice.Top);
            }

            this.btnBTDiscover.Visible = true;
        }

        /// <summary>
        /// Scatenato al variare dell'indice della Brand
        /// </summary>
        private void cbBrand_SelectedIndexChanged()
        {
            // The third link choice belongs to particular models. It is dropped on any brand
            // change, and the model handler adds it back when a qualifying model is chosen.
            cbComunication.Items.Remove(ml.ml_string(14, "Nessuna"));

            // carica i modelli
            if (this.cbBrand.ItemIndex >= 0)
            {
                // The brand index selects the brand id whose models are loaded into the two model
                // arrays.
                TPSInstrument.GetTPSModel(this.m_TPS_IDBrand[this.cbBrand.ItemIndex], ref m_TPS_IDModel, ref m_TPS_Description);
                
                // The old brand's models are cleared and the model text blanked, so a model from a
                // different brand cannot stay selected; CheckField then requires a new choice.
                cbModel.ClearItem();
                for (int i = 0; i < m_TPS_Description.Length; ++i)
                {
                    cbModel.AddItem(m_TPS_Description[i]);
                }
                cbModel.Text = "";
            }
        }

        /// <summary>
        /// Scatenato al variare dell'indice del modello
        /// </summary>
        private void cbModel_SelectedIndexChanged()
        {
            // Removing first, then adding back only for qualifying models, keeps at most one extra
            // entry however often the model changes.
            cbComunication.Items.Remove(ml.ml_string(14, "Nessuna"));

            // GetDefaultComunicationParameter fills these by reference. With no model selected
            // they are never used.
            int nBaudRate = 0;
            COM_Parity nParity = default(COM_Parity);
            short nDataBits = 0;
            COM_StopBits nStopBits = default(COM_StopBits);

            if (this.cbModel.ItemIndex >= 0)
            {
                TPSInstrument.GetDefaultComunicationParameter(this.m_TPS_IDModel[this.cbModel.ItemIndex], ref nBaudRate, ref nDataBits, ref nParity, ref nStopBits);

                // Model defaults are selected by text. A value missing from a list leaves that
                // combo without a valid choice, which CheckField then reports.
                this.cbBaudrate.ItemIndex = cbBaudrate.Items.IndexOf(nBaudRate.ToString());
                this.cbParity.ItemIndex = cbParity.Items.IndexOf(nParity.Text);
                this.cbDatabits.ItemIndex = cbDatabits.Items.IndexOf(nDataBits.ToString());
                this.cbStopbits.ItemIndex = cbStopbits.Items.IndexOf(nStopBits.Text);

                // Only these four model ids get the third link choice. SaveProfile later maps it
                // to Cradle for 100, 101 and 105 and to Local for 103.
                if (this.m_TPS_IDModel[this.cbModel.ItemIndex] == 100 ||
                    this.m_TPS_IDModel[this.cbModel.ItemIndex] == 101 ||
                    this.m_TPS_IDModel[this.cbModel.ItemIndex] == 105 ||
                    this.m_TPS_IDModel[this.cbModel.ItemIndex] == 103)
                {
                    cbComunication.AddItem(ml.ml_string(14, "Nessuna"));
                }
            }
        }

        /// <summary>
        /// Scatenato al variare dell'indice della combo cbComunication
        /// </summary>
        private void cbComunication_SelectedIndexChanged()
        {
            // Shows the settings page that matches the chosen link; the third choice shows the
            // empty USB page.
            this.TabComunication.SelectedTabIndex = cbComunication.ItemIndex;
        }

        /// <summary>
        /// Funzione di ricerca dei dispositivi bluetooth scatenata dentro un progress bar
        /// </summary>
        /// <param name="form">form</param>
        /// <param name="parameter">parametri</param>
        /// <returns></returns>
        public DialogResult DiscoverBT(TfrmProgressBar form, object parameter)
        {
            // Callback run by the progress form. It returns Cancel unless discovery found at least
            // one device, and with zero devices the current list and combo are left untouched.
            DialogResult dResult = DialogResult.Cancel;

            BluetoothDevice[] found = Communication.BlueToothDevices();
            if (found.Length > 0)
            {
                // The found devices replace the list, and the combo is refilled in the same order
                // so an index still maps to an address.
                lstBTDevice = found;
                cbBTDevice.ClearItem();
                for (int i = 0; i < lstBTDevice.Length; ++i)
                {
                    cbBTDevice.AddItem(lstBTDevice[i].DeviceName);
                }
                // Re-selects the profile's stored device by name if discovery found it again.
                cbBTDevice.Text = this.m_Profile.BTSettings.DeviceName;
                cbBTDevice.Visible = cbBTDevice.Items.Count > 0;
                lbBTDevice.Visible = cbBTDevice.Visible;
                if (cbBTDevice.Items.Count > 0)
                {
                    // After discovery the button sits 20 px below the device combo.
                    this.btnBTDiscover.Location = new System.Drawing.Point(this.cbBTDevice.Left, this.cbBTDevice.Top + this.cbBTDevice.Height + 20);
                }
                else
                {
                    this.btnBTDiscover.Location = new System.Drawing.Point(this.cbBTDevice.Left, this.cbBTDevice.Top);
                }
                this.btnBTDiscover.Visible = true;

                dResult = DialogResult.OK;
            }

            return dResult;
        }

        /// <summary>
        /// Scatenato al click del pulsante di ricerca dispositivi BT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBTDiscover_Click(object sender, EventArgs e)
        {
            bool conn = false;
            // The progress form calls DiscoverBT with a null parameter while showing the search
            // message.
            TfrmProgressBar p = new TfrmProgressBar(ml.ml_string(719, "Ricerca dispositivi bluetooth"), ml.ml_string(720, "Sto cercando/confrontando i dispositivi bluetooth. La ricerca può durare fino a 20 secondi..."), DiscoverBT, null);
            conn = (p.ShowDialog() == DialogResult.OK);
            // An OK result means devices were found, so focus moves to the device combo for a
            // choice.
            if (conn) cbBTDevice.Focus();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            p.Dispose();
        }

        /// <summary>
        /// Funzione di controllo della form
        /// </summary>
        /// <returns></returns>
        private bool CheckField(bool enableSave)
        {
            // Checks only the current page. It collects every error into one message instead of
            // stopping at the first, and highlights each failing field.
            bool bRes = true;
            StringBuilder errmess = new StringBuilder();
            switch (TabMain.SelectedTabIndex)
            {
                // Page one needs a non-empty name and a brand and model chosen from their lists.
                case 0:
                    if (edtNome.Text == "")
                    {
                        edtNome.FocusHighlight();
                        errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(721, "Impostare una descrizione") + LorleTor.Common.CR);
                        bRes = false;
                    }
                    if (cbBrand.Text == "" || cbBrand.ItemIndex < 0)
                    {
                        cbBrand.FocusHighlight();
                        errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(722, "Impostare una marca") + LorleTor.Common.CR);
                        bRes = false;
                    }
                    if (cbModel.Text == "" || cbModel.ItemIndex < 0)
                    {
                        cbModel.FocusHighlight();
                        errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(723, "Impostare un modello") + LorleTor.Common.CR);
                        bRes = false;
                    }
                    break;

                // Page two checks only the fields of the chosen link. The third choice has nothing
                // to check and always passes.
                case 1:
                    switch (this.cbComunication.ItemIndex)
                    {
                        case 0:
                            // Text must match an item exactly; for example, a port typed by hand
                            // that is not in the sorted port list fails.
                            if (this.cbCOMPort.Text == "" || cbCOMPort.Items.IndexOf(this.cbCOMPort.Text) < 0)
                            {
                                cbCOMPort.FocusHighlight();
                                errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(724, "Impostare una porta COM valida") + LorleTor.Common.CR);
                                bRes = false;
                            }
                            if (this.cbBaudrate.Text == "" || cbBaudrate.Items.IndexOf(this.cbBaudrate.Text) < 0)
                            {
                                cbBaudrate.FocusHighlight();
                                errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(725, "Impostare il Baudrate") + LorleTor.Common.CR);
                                bRes = false;
                            }
                            if (this.cbDatabits.Text == "" || cbDatabits.Items.IndexOf(this.cbDatabits.Text) < 0)
                            {
                                cbDatabits.FocusHighlight();
                                errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(726, "Impostare il Databit") + LorleTor.Common.CR);
                                bRes = false;
                            }
                            if (this.cbParity.Text == "" || cbParity.Items.IndexOf(this.cbParity.Text) < 0)
                            {
                                cbParity.FocusHighlight();
                                errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(727, "Impostare la Parità") + LorleTor.Common.CR);
                                bRes = false;
                            }
                            if (this.cbStopbits.Text == "" || cbStopbits.Items.IndexOf(this.cbStopbits.Text) < 0)
                            {
                                cbStopbits.FocusHighlight();
                                errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(728, "Impostare lo Stopbit") + LorleTor.Common.CR);
                                bRes = false;
                            }
                            break;

                        case 1:
                            if (this.cbBTDevice.Text == "" || cbBTDevice.Items.IndexOf(this.cbBTDevice.Text) < 0)
                            {
                                errmess.AppendLine(LorleTor.Common.CRCR + " - " + ml.ml_string(729, "Impostare una periferica BT valida") + LorleTor.Common.CR);
                                bRes = false;
                            }
                            break;
                    }
                    break;
            }

            // After the warning, only page two with enableSave lets the user save anyway. Next
            // passes true and the connection test passes false, so a test never runs on invalid
            // settings.
            if (!bRes)
            {
                // avvisa l'utente che c'è un errore nei campi
                Messages.MessageWarningOK("Valori impostati non validi. Rivedere gli errori." + errmess.ToString());
                if (TabMain.SelectedTabIndex == 1)
                {
                    if (enableSave)
                    {
                        if (Messages.MessageWarningYESNO(ml.ml_string(730, "Ignorare gli errori e salvare il profilo?")))
                        {
                            bRes = true;
                        }
                    }
                }
            }

            return bRes;
        }

        /// <summary>
        /// Restituisce le impostazione del pannello TPS
        /// </summary>
        public InstrumentProfile TPSProfile
        {
            // Read by the caller after the dialog closes with OK.
            get { return this.m_Profile; }
        }

        /// <summary>
        /// Scatenata al click del bottone Indietro
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrior_Click(object sender, EventArgs e)
        {
            // Goes back one page, never below the first.
            if (TabMain.SelectedTabIndex > 0)
            {
                TabMain.SelectedTabIndex = TabMain.SelectedTabIndex - 1;
            }
            // Next is re-enabled and relabelled, since leaving the last page removes the Save
            // role.
            btnNext.Enabled = TabMain.SelectedTabIndex < TabMain.Tabs.Count - 1;
            btnPrior.Enabled = TabMain.SelectedTabIndex > 0;
            btnNext.Text = ml.ml_string(7, "&Avanti");
            // Clears the OK result that the save path may have put on Next, so moving back and
            // then forward does not close the dialog early.
            this.btnNext.DialogResult = DialogResult.None;

            SetPage();
        }

        /// <summary>
        /// Scatenata al click del bottone Avanti
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Validation runs first; on page two the user may override errors and save anyway.
            if (CheckField(true))
            {
                // Advances one page. Both tabs come from the designer, so the tab count is 2 here.
                if (TabMain.SelectedTabIndex < TabMain.Tabs.Count - 1)
                {
                    TabMain.SelectedTabIndex = TabMain.SelectedTabIndex + 1;
                    SetPage();

                    // On reaching the last page, Next turns into Save.
                    if (TabMain.SelectedTabIndex == TabMain.Tabs.Count - 1)
                    {
                        btnPrior.Enabled = TabMain.SelectedTabIndex > 0;
                        btnNext.Text = ml.ml_string(452, "&Salva");
                    }
                    else
                    {
                        btnNext.Enabled = TabMain.SelectedTabIndex < TabMain.Tabs.Count - 1;
                        btnPrior.Enabled = TabMain.SelectedTabIndex > 0;
                    }
                }
                else if (TabMain.SelectedTabIndex == TabMain.Tabs.Count - 1)
                {
                    // Clicking Save on the last page marks Next with OK and writes the profile.
                    this.btnNext.DialogResult = DialogResult.OK;
                    SaveProfile();
                }
            }
        }

        /// <summary>
        /// Funzione di set della scheda
        /// </summary>
        private void SetPage()
        {
            // Example: on the first page with two tabs the placeholders get 1 and 2.
            lbStep.Text = String.Format(IMPORT_STEP, (TabMain.SelectedTabIndex + 1), TabMain.Tabs.Count);
            switch (TabMain.SelectedTabIndex)
            {
                case 0:
                    lbSubTitle.Text = IMPORT_PASSO1;
                    edtNome.Focus();
                    // The connection test only makes sense once link settings are shown, so the
                    // button appears only on page two.
                    this.btnTestConnect.Visible = false;
                    break;

                case 1:
                    lbSubTitle.Text = IMPORT_PASSO2;
                    this.btnTestConnect.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Funzione di salvataggio del profilo
        /// </summary>
        private void SaveProfile()
        {
            // Brand and model indices are found from the combo text. Page one validation, which
            // has no override, ensures both texts are in their lists.
            m_Profile.Type = InstrumentType.TotalStation;
            m_Profile.Name = edtNome.Text;
            m_Profile.IDBrand = m_TPS_IDBrand[this.cbBrand.Items.IndexOf(cbBrand.Text)];
            m_Profile.Brand = m_TPS_Brand[this.cbBrand.Items.IndexOf(cbBrand.Text)];
            m_Profile.IDModel = m_TPS_IDModel[this.cbModel.Items.IndexOf(cbModel.Text)];
            m_Profile.Model = m_TPS_Description[this.cbModel.Items.IndexOf(cbModel.Text)];

            // The link combo index picks the stored communication type.
            switch (this.cbComunication.ItemIndex)
            {
                case 0:
                    m_Profile.CommunicationType = CommunicationType.Serial;
                    // The serial value arrays are parallel to their combos, because SetForm filled
                    // both in the same order.
                    // If any value is not in its list, the stored serial settings are kept.
                    if (this.cbBaudrate.Items.IndexOf(cbBaudrate.Text) >= 0 && this.cbParity.ItemIndex >= 0 && this.cbDatabits.ItemIndex >= 0 && this.cbStopbits.Items.IndexOf(cbStopbits.Text) >= 0)
                    {
                        m_Profile.SetCOMSettings(cbCOMPort.Text, this.m_Baudrates[this.cbBaudrate.Items.IndexOf(cbBaudrate.Text)], this.m_Parity[this.cbParity.ItemIndex], this.m_Databits[this.cbDatabits.ItemIndex], this.m_Stopbits[this.cbStopbits.Items.IndexOf(cbStopbits.Text)]);
                    }
                    break;

                case 1:
                    m_Profile.CommunicationType = CommunicationType.Bluetooth;
                    // The address comes from the device list at the same index as the name. With
                    // no list or no match, the stored Bluetooth settings are kept.
                    int iBT = this.cbBTDevice.Items.IndexOf(cbBTDevice.Text);
                    if (lstBTDevice != null && iBT >= 0 && iBT < lstBTDevice.Length)
                    {
                        m_Profile.SetBTSettings(cbBTDevice.Text, "", lstBTDevice[iBT].Address);
                    }
                    break;

                case 2:
                    // Model ids outside these four leave the communication type unchanged.
                    switch (m_Profile.IDModel)
                    {
                        case 100:
                        case 101:
                        case 105:
                            m_Profile.CommunicationType = CommunicationType.Cradle;
                            break;

                        case 103:
                            m_Profile.CommunicationType = CommunicationType.Local;
                            break;
                    }
                    break;
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            // Validation runs without the save override, so a test only runs on settings that
            // passed every check.
            if (CheckField(false))
            {
                bool bRes = false;
                TPSInstrument TPS = null;
                try
                {
                    // crea uno strumento temporaneo per controllare la connessione
                    TPS = new TPSInstrument(this.m_TPS_IDModel[this.cbModel.Items.IndexOf(cbModel.Text)], this, false);
                    // The link combo index chooses which ConnectInstrument overload is used.
                    switch (cbComunication.ItemIndex)
                    {
                        case 0:
                            // Combo indices map to the value arrays; parity and stop bits pass
                            // their Value members.
                            int nBaudRate = m_Baudrates[cbBaudrate.Items.IndexOf(cbBaudrate.Text)];
                            COM_Parity nParity = m_Parity[cbParity.ItemIndex];
                            short nDataBits = m_Databits[cbDatabits.ItemIndex];
                            COM_StopBits nStopBits = m_Stopbits[cbStopbits.Items.IndexOf(cbStopbits.Text)];
                            bRes = TPS.TPS.ConnectInstrument(cbCOMPort.Text, nBaudRate, nParity.Value, nDataBits, nStopBits.Value);
                            break;

                        case 1:
                            // The selected index must lie inside the device list before its
                            // address is read.
                            if ((cbBTDevice.ItemIndex >= 0) && (cbBTDevice.ItemIndex <= lstBTDevice.Length -1))
                            {
                                String bt = lstBTDevice[cbBTDevice.ItemIndex].Address;
                                bRes = TPS.TPS.ConnectInstrument(cbBTDevice.Text, bt, "");
                            }
                            break;

                        case 2:
                            // The third link choice connects with no parameters.
                            bRes = TPS.TPS.ConnectInstrument();
                            break;
                    }
                }
                catch
                {
                    // Any exception while creating or connecting is reported as a failed
                    // connection.
                    bRes = false;
                }
                finally
                {
                    // When the temporary instrument was created, it is disconnected and disposed
                    // whether or not the connection worked, so nothing stays open after the test.
                    if (TPS != null)
                    {
                        TPS.TPS.DisconnectInstrument();
                        TPS.TPS.DisposeDevice(true);
                    }
                }

                // The result is shown to the user only after cleanup has finished.
                if (bRes)
                {
                    Messages.MessageInformationOK(ml.ml_string(731, "Connessione riuscita."));
                }
                else
                {
                    ElsaRix.Messages.Messages.MessageWarningOK(ml.ml_string(732, "Connessione non riuscita. Verificare le impostazioni e la disponibilità dello strumento.") + LorleTor.Common.CRCR + ml.ml_string(733, "Se il problema persiste provare a spegnere lo strumento, attendere 2 secondi e riaccenderlo."));
                }
            }
        }

        #endregion
    }
}
