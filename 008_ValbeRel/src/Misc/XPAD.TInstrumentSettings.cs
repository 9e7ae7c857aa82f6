/*
 * Holds instrument connection profiles and keeps them in an XML file under the local application
 * data folder. TInstrumentSettings loads the file when it is constructed, creating an empty
 * INSTRUMENTS document if the file is missing. It builds one InstrumentProfile per INSTRUMENT
 * element, and each profile carries a COMSettings and a BluetoothSettings value.
 * SaveInstrumentProfiles rebuilds the root from the in-memory list and stores the last-used
 * profile name as a root attribute. The Modified flag is raised by SetLastProfileUsed and cleared
 * only by a successful save; edits made through the Profiles list do not set it.
 */
namespace ValbeRel.Misc
{
    using DevComponents.DotNetBar;
    using MIRITIA.Communication;
    using LorleTor;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using ValbeRel;

    /// <summary>
    /// Serial port parameters kept by value inside an InstrumentProfile; copies returned by the
    /// profile's COMSettings property do not write back, so changes go through
    /// InstrumentProfile.SetCOMSettings.
    /// </summary>
    public struct COMSettings
    {
        public string COMPort;
        public int BaudRate;
        public COM_Parity Parity;
        public short DataBits;
        public COM_StopBits StopBits;
        public COMSettings(string port, int baudRate, COM_Parity parity, short dataBits, COM_StopBits stopBits)
        {
            this.COMPort = port;
            this.BaudRate = baudRate;
            this.Parity = parity;
            this.DataBits = dataBits;
            this.StopBits = stopBits;
        }
    }

    /// <summary>
    /// Bluetooth pairing data kept by value in a profile. ID is not a constructor argument and is
    /// neither read nor written by the XML load and save, so it starts empty and no method here
    /// gives it another value.
    /// </summary>
    public struct BluetoothSettings
    {
        public string DeviceName;
        public string PIN;
        public string ID;
        public string Address;
        public BluetoothSettings(string deviceName, string pin, string address)
        {
            this.DeviceName = deviceName;
            this.PIN = pin;
            this.ID = "";
            this.Address = address;
        }

        public void Reset()
        {
            this.DeviceName = "";
            this.PIN = "";
            this.ID = "";
            this.Address = "";
        }
    }

    /// <summary>
    /// Describes one instrument: its brand and model ids and names, type, active flag, icon and
    /// connection settings. Both settings structs are kept whatever the communication type, but
    /// only the one matching CommunicationType is written to XML and shown by HtmlText.
    /// </summary>
    public class InstrumentProfile
    {
        private int m_IDBrand;
        private int m_IDModel;
        private InstrumentType m_Type;
        private string m_sProfileName;
        private string m_sBrand;
        private string m_sModel;
        private bool m_bActive;
        private Bitmap m_Image;
        private CommunicationType m_CommunicationType;
        private COMSettings m_COMSettings;
        private BluetoothSettings m_BTSettings;

        public InstrumentProfile()
        {
            this.m_Image = null;
            this.m_IDBrand = 0;
            this.m_IDModel = 0;
            this.m_sProfileName = "";
            this.m_sBrand = "";
            this.m_sModel = "";
            this.m_bActive = false;
            // m_Type is assigned directly rather than through the Type setter, so a new profile is
            // a TotalStation with no Image; LoadProfile adds the image afterwards.
            this.m_Type = InstrumentType.TotalStation;
            this.m_CommunicationType = CommunicationType.COM;
            // Default port settings are an empty port name, baud rate 0x2580 (9600), the first
            // entries of the Communication parity and stop-bit lists, and 8 data bits. A loaded
            // profile keeps these only when its INSTRUMENT element has no COM_SETTINGS child.
            this.m_COMSettings = new COMSettings("", 0x2580, Communication.COM_Parity()[0], 8, Communication.COM_StopBits()[0]);
            this.m_BTSettings = new BluetoothSettings("", "", "");
        }

        /// <summary>
        /// Overwrites all five fields on the stored struct itself, so empty or zero arguments still
        /// replace the previous values; LoadProfile passes its own defaults for attributes the XML
        /// lacks.
        /// </summary>
        public void SetCOMSettings(string port, int baudRate, COM_Parity parity, short dataBits, COM_StopBits stopBits)
        {
            this.m_COMSettings.COMPort = port;
            this.m_COMSettings.BaudRate = baudRate;
            this.m_COMSettings.Parity = parity;
            this.m_COMSettings.DataBits = dataBits;
            this.m_COMSettings.StopBits = stopBits;
        }

        /// <summary>
        /// Updates name, PIN and address in place; ID keeps its current value.
        /// </summary>
        public void SetBTSettings(string deviceName, string pin, string address)
        {
            this.m_BTSettings.DeviceName = deviceName;
            this.m_BTSettings.PIN = pin;
            this.m_BTSettings.Address = address;
        }

        public InstrumentType Type
        {
            get
            {
                return this.m_Type;
            }
            // Setting the type also replaces Image: TotalStation gets the TPS32 resource bitmap
            // and every other type gets null, which discards any image assigned earlier. Set Image
            // after Type if a custom image must survive.
            set
            {
                this.m_Type = value;
                if (this.m_Type == InstrumentType.TotalStation)
                {
                    this.m_Image = Properties.Resources.TPS32;
                }
                else
                {
                    this.m_Image = null;
                }
            }
        }

        public string ProfileName
        {
            get
            {
                return this.m_sProfileName;
            }
            set
            {
                this.m_sProfileName = value;
            }
        }

        /// <summary>
        /// Alias of ProfileName: both read and write m_sProfileName.
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_sProfileName;
            }
            set
            {
                this.m_sProfileName = value;
            }
        }

        public Bitmap Image
        {
            get
            {
                return this.m_Image;
            }
            set
            {
                this.m_Image = value;
            }
        }

        /// <summary>
        /// Summary text such as "INSTRUMENT:Alrinor;MODEL: X;APPARATUS_SETTINGS:;COMCOM1;9600;...;;".
        /// The leading and trailing semicolons of each case join with the outer ones into doubled
        /// separators. Any other communication type gives an empty settings part.
        /// </summary>
        public string HtmlText
        {
            get
            {
                string str = "";
                // DownLink and XPState share the ";XPAD;" part, while COM and Bluetooth list their
                // settings fields in order.
                switch (this.m_CommunicationType)
                {
                    case CommunicationType.COM:
                        str = ";COM" + this.m_COMSettings.COMPort + ";" + this.m_COMSettings.BaudRate.ToString() + ";" + this.m_COMSettings.Parity.Text + ";" + this.m_COMSettings.DataBits.ToString() + ";" + this.m_COMSettings.StopBits.Text + ";";
                        break;

                    case CommunicationType.Bluetooth:
                        str = ";BLUETOOTH;" + this.m_BTSettings.DeviceName + ";" + this.m_BTSettings.Address + ";";
                        break;

                    case CommunicationType.DownLink:
                    case CommunicationType.XPState:
                        str = ";XPAD;";
                        break;
                }
                return ("INSTRUMENT:" + this.m_sProfileName + ";MODEL: " + this.m_sModel + ";APPARATUS_SETTINGS:" + str + ";");
            }
        }

        public int IDBrand
        {
            get
            {
                return this.m_IDBrand;
            }
            set
            {
                this.m_IDBrand = value;
            }
        }

        public string Brand
        {
            get
            {
                return this.m_sBrand;
            }
            set
            {
                this.m_sBrand = value;
            }
        }

        public int IDModel
        {
            get
            {
                return this.m_IDModel;
            }
            set
            {
                this.m_IDModel = value;
            }
        }

        public string Model
        {
            get
            {
                return this.m_sModel;
            }
            set
            {
                this.m_sModel = value;
            }
        }

        public bool Active
        {
            get
            {
                return this.m_bActive;
            }
            set
            {
                this.m_bActive = value;
            }
        }

        public CommunicationType CommunicationType
        {
            get
            {
                return this.m_CommunicationType;
            }
            set
            {
                this.m_CommunicationType = value;
            }
        }

        /// <summary>
        /// Returns a copy of the struct, so assigning to its fields does not change this profile;
        /// use SetCOMSettings instead.
        /// </summary>
        public COMSettings COMSettings
        {
            get
            {
                return this.m_COMSettings;
            }
        }

        /// <summary>
        /// Also a copy; SetBTSettings changes the stored values.
        /// </summary>
        public BluetoothSettings BTSettings
        {
            get
            {
                return this.m_BTSettings;
            }
        }
    }

    /// <summary>
    /// Owns the profile list and its XML file. On load, element and attribute names are matched
    /// without regard to case by upper-casing them. On save, enums are written as integers, Active
    /// as "TRUE" or "FALSE", and other values as plain text.
    /// </summary>
    public class TInstrumentSettings
    {
        private const string DEFAULT_PROFILES_FILE_NAME = "Instruments.xml";
        private const string INSTRUMENTS_ROOT = "INSTRUMENTS";
        private const string INSTRUMENT_PROFILE = "INSTRUMENT";
        private const string INSTRUMENT_TYPE = "TYPE";
        private const string INSTRUMENT_NAME = "NAME";
        private const string INSTRUMENT_IDBRAND = "IDBRAND";
        private const string INSTRUMENT_BRAND = "BRAND";
        private const string INSTRUMENT_IDMODEL = "IDMODEL";
        private const string INSTRUMENT_MODEL = "MODEL";
        private const string INSTRUMENT_ACTIVE = "ACTIVE";
        private const string INSTRUMENT_COMMUNICATIONTYPE = "COMMUNICATION_TYPE";
        private const string INSTRUMENT_COM = "COM_SETTINGS";
        private const string INSTRUMENT_COM_PORT = "PORT";
        private const string INSTRUMENT_COM_BAUDRATE = "BAUDRATE";
        private const string INSTRUMENT_COM_PARITY = "PARITY";
        private const string INSTRUMENT_COM_DATABITS = "DATABITS";
        private const string INSTRUMENT_COM_STOPBITS = "STOPBITS";
        private const string INSTRUMENT_BT = "BLUETOOTH_SETTINGS";
        private const string INSTRUMENT_BT_DEVICE = "DEVICE";
        private const string INSTRUMENT_BT_PIN = "PIN";
        private const string INSTRUMENT_BT_ADDRESS = "ADDRESS";
        private const string LASTPROFILE_NAME = "LASTPROFILEUSED";
        /// <summary>
        /// Full path of the profiles file, fixed in the constructor.
        /// </summary>
        private string m_sFilename;
        private List<InstrumentProfile> m_Profiles;
        /// <summary>
        /// Raised by SetLastProfileUsed and cleared by a successful SaveInstrumentProfiles.
        /// </summary>
        private bool m_Modified;
        /// <summary>
        /// Name of the last profile used, with empty meaning none; LastProfileUsed matches it
        /// against ProfileName and saving writes it as the LASTPROFILEUSED root attribute.
        /// </summary>
        private string m_LastProfile;

        public TInstrumentSettings()
        {
            this.m_Modified = false;
            // The path is built by plain concatenation with a backslash separator under
            // MainForm.LocalApplicationData.
            this.m_sFilename = MainForm.LocalApplicationData + @"\Instruments.xml";
            this.m_Profiles = new List<InstrumentProfile>();
            this.m_LastProfile = "";
            // Loading runs last because LoadProfile adds to m_Profiles and LoadInstrumentProfiles
            // may overwrite m_LastProfile, so both must already be set.
            this.LoadInstrumentProfiles();
        }

        /// <summary>
        /// Writes a document holding only the XML declaration and an empty INSTRUMENTS root, which
        /// gives SaveInstrumentProfiles an existing file to load. Any failure, such as a folder
        /// that does not exist, is swallowed and leaves no file; SaveInstrumentProfiles then does
        /// nothing, because it only acts when the file exists.
        /// </summary>
        private void CreateDefaultXML()
        {
            XmlDocument document = new XmlDocument();
            try
            {
                XmlDeclaration newChild = document.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
                XmlNode node = document.AppendChild(newChild);
                XmlElement element = document.CreateElement("INSTRUMENTS");
                XmlNode oldChild = document.AppendChild(element);
                document.Save(this.m_sFilename);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads every INSTRUMENT child of the first INSTRUMENTS element into m_Profiles through
        /// LoadProfile, then reads the last-used profile name. Profiles are appended and the list
        /// is not cleared here, so a second call adds the file's profiles again. When the file does
        /// not exist, an empty one is created and the list stays as it was.
        /// </summary>
        public void LoadInstrumentProfiles()
        {
            if (File.Exists(this.m_sFilename))
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(this.m_sFilename);
                    XmlNodeList elementsByTagName = doc.GetElementsByTagName("INSTRUMENTS");
                    if (elementsByTagName != null)
                    {
                        for (int j = 0; j < elementsByTagName.Item(0).ChildNodes.Count; j++)
                        {
                            XmlNode node = elementsByTagName.Item(0).ChildNodes.Item(j);
                            // Other child nodes, such as comments or differently named elements,
                            // are skipped; the name test ignores case.
                            if (node.Name.ToUpper() == "INSTRUMENT")
                            {
                                this.LoadProfile(node);
                            }
                        }
                        // The last-used name is taken only when it is the root's first attribute;
                        // SaveInstrumentProfiles writes it as the only one, so files it produced
                        // match.
                        if ((elementsByTagName.Item(0).Attributes.Count > 0) && (elementsByTagName.Item(0).Attributes.Item(0).Name.ToUpper() == "LASTPROFILEUSED"))
                        {
                            this.m_LastProfile = elementsByTagName.Item(0).Attributes.Item(0).Value;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception, such as a malformed file or non-numeric text read by
                    // LoadProfile, ends the loop. Profiles added before the failure stay in the
                    // list, and the message box shows the exception text.
                    MessageBoxEx.Show("Error al cargar Instrumentos: " + Common.CR + exception.Message, "TInstruments.LoadInstrumentProfiles", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                this.CreateDefaultXML();
            }
        }

        /// <summary>
        /// Builds one profile from an INSTRUMENT element and appends it to m_Profiles. Attributes
        /// that are absent keep the InstrumentProfile constructor defaults, and unknown attribute
        /// names are ignored.
        /// </summary>
        private void LoadProfile(XmlNode node)
        {
            InstrumentProfile profile = new InstrumentProfile();
            for (int j = 0; j < node.Attributes.Count; j++)
            {
                if (node.Attributes.Item(j).Name.ToUpper() == "TYPE")
                {
                    // Convert.ToInt32 throws on non-numeric text, which LoadInstrumentProfiles
                    // catches; the Type setter also picks the image here.
                    profile.Type = (InstrumentType)Convert.ToInt32(node.Attributes.Item(j).Value);
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "ACTIVE")
                {
                    // Only the exact text "TRUE" counts as active, so "true" or any other value
                    // gives false; this matches what SaveInstrumentProfiles writes.
                    profile.Active = node.Attributes.Item(j).Value == "TRUE";
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "NAME")
                {
                    profile.ProfileName = node.Attributes.Item(j).Value;
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "IDBRAND")
                {
                    profile.IDBrand = Convert.ToInt32(node.Attributes.Item(j).Value);
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "BRAND")
                {
                    profile.Brand = node.Attributes.Item(j).Value;
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "IDMODEL")
                {
                    profile.IDModel = Convert.ToInt32(node.Attributes.Item(j).Value);
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "MODEL")
                {
                    profile.Model = node.Attributes.Item(j).Value;
                }
                else if (node.Attributes.Item(j).Name.ToUpper() == "COMMUNICATION_TYPE")
                {
                    profile.CommunicationType = (CommunicationType)Convert.ToInt32(node.Attributes.Item(j).Value);
                }
            }
            // Child elements supply connection settings. If a profile has several COM_SETTINGS or
            // BLUETOOTH_SETTINGS children, the last one of each kind wins, since each calls its
            // setter again.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if (node.ChildNodes.Item(i).Name.ToUpper() == "COM_SETTINGS")
                {
                    XmlNode node2 = node.ChildNodes.Item(i);
                    // These locals start at empty, zero and default values, not the profile's
                    // constructor defaults, so an attribute missing from COM_SETTINGS leaves that
                    // field empty or zero after SetCOMSettings. For example, a COM_SETTINGS
                    // element with only PORT yields baud rate 0, not 9600.
                    string port = "";
                    int baudRate = 0;
                    COM_Parity parity = default(COM_Parity);
                    short dataBits = 0;
                    COM_StopBits stopBits = default(COM_StopBits);
                    for (int j = 0; j < node2.Attributes.Count; j++)
                    {
                        if (node2.Attributes.Item(j).Name.ToUpper() == "PORT")
                        {
                            port = node2.Attributes.Item(j).Value;
                        }
                        else if (node2.Attributes.Item(j).Name.ToUpper() == "BAUDRATE")
                        {
                            baudRate = Convert.ToInt32(node2.Attributes.Item(j).Value);
                        }
                        else if (node2.Attributes.Item(j).Name.ToUpper() == "PARITY")
                        {
                            // The stored integer is cast back to a System.IO.Ports.Parity value
                            // and passed to Communication.GetParity to get the COM_Parity entry.
                            parity = Communication.GetParity((Parity)Convert.ToInt32(node2.Attributes.Item(j).Value));
                        }
                        else if (node2.Attributes.Item(j).Name.ToUpper() == "DATABITS")
                        {
                            dataBits = Convert.ToInt16(node2.Attributes.Item(j).Value);
                        }
                        else if (node2.Attributes.Item(j).Name.ToUpper() == "STOPBITS")
                        {
                            stopBits = Communication.GetParity((StopBits)Convert.ToInt32(node2.Attributes.Item(j).Value));
                        }
                    }
                    profile.SetCOMSettings(port, baudRate, parity, dataBits, stopBits);
                    continue;
                }
                if (node.ChildNodes.Item(i).Name.ToUpper() == "BLUETOOTH_SETTINGS")
                {
                    XmlNode node3 = node.ChildNodes.Item(i);
                    string deviceName = "";
                    string pin = "";
                    string address = "";
                    for (int j = 0; j < node3.Attributes.Count; j++)
                    {
                        if (node3.Attributes.Item(j).Name.ToUpper() == "DEVICE")
                        {
                            deviceName = node3.Attributes.Item(j).Value;
                        }
                        else if (node3.Attributes.Item(j).Name.ToUpper() == "PIN")
                        {
                            pin = node3.Attributes.Item(j).Value;
                        }
                        else if (node3.Attributes.Item(j).Name.ToUpper() == "ADDRESS")
                        {
                            address = node3.Attributes.Item(j).Value;
                        }
                    }
                    profile.SetBTSettings(deviceName, pin, address);
                }
            }
            // A profile without a TYPE attribute keeps the constructor's TotalStation type, and
            // that direct field assignment sets no image, so this step gives such profiles the
            // icon too.
            if (profile.Type == InstrumentType.TotalStation)
            {
                profile.Image = Properties.Resources.TPS32;
            }
            this.m_Profiles.Add(profile);
        }

        /// <summary>
        /// Rewrites the profiles file from m_Profiles. It reloads the existing file, empties the
        /// first INSTRUMENTS element, appends one INSTRUMENT element per profile in list order,
        /// sets LASTPROFILEUSED and saves. Nothing happens when the file is missing. On any error a
        /// message box is shown and Modified keeps its value, since the reset comes after Save.
        /// </summary>
        public void SaveInstrumentProfiles()
        {
            if (File.Exists(this.m_sFilename))
            {
                XmlDocument document = new XmlDocument();
                try
                {
                    document.Load(this.m_sFilename);
                    XmlNodeList elementsByTagName = document.GetElementsByTagName("INSTRUMENTS");
                    // XmlNode.RemoveAll drops both the child nodes and the attributes of the root,
                    // so any content the code below does not rebuild is lost from the file.
                    elementsByTagName.Item(0).RemoveAll();
                    for (int j = 0; j < this.m_Profiles.Count; j++)
                    {
                        XmlNode newChild = document.CreateElement("INSTRUMENT");
                        XmlAttribute node = document.CreateAttribute("TYPE");
                        // Enums are stored as their integer values, which LoadProfile casts back.
                        node.Value = Convert.ToInt32(this.m_Profiles[j].Type).ToString();
                        XmlAttribute attribute2 = newChild.Attributes.Append(node);
                        node = document.CreateAttribute("NAME");
                        node.Value = this.m_Profiles[j].ProfileName;
                        XmlAttribute attribute3 = newChild.Attributes.Append(node);
                        node = document.CreateAttribute("IDBRAND");
                        node.Value = this.m_Profiles[j].IDBrand.ToString();
                        XmlAttribute attribute4 = newChild.Attributes.Append(node);
                        node = document.CreateAttribute("BRAND");
                        node.Value = this.m_Profiles[j].Brand;
                        newChild.Attributes.Append(node);
                        node = document.CreateAttribute("IDMODEL");
                        node.Value = this.m_Profiles[j].IDModel.ToString();
                        newChild.Attributes.Append(node);
                        node = document.CreateAttribute("MODEL");
                        node.Value = this.m_Profiles[j].Model;
                        XmlAttribute attribute6 = newChild.Attributes.Append(node);
                        node = document.CreateAttribute("ACTIVE");
                        if (this.m_Profiles[j].Active)
                        {
                            node.Value = "TRUE";
                        }
                        else
                        {
                            node.Value = "FALSE";
                        }
                        XmlAttribute attribute7 = newChild.Attributes.Append(node);
                        node = document.CreateAttribute("COMMUNICATION_TYPE");
                        node.Value = Convert.ToInt32(this.m_Profiles[j].CommunicationType).ToString();
                        newChild.Attributes.Append(node);
                        // Only the settings for the current communication type are written. A
                        // Bluetooth profile that is saved and reloaded has no COM_SETTINGS child,
                        // so its COM settings return to the constructor defaults. DownLink and
                        // XPState profiles write no settings child at all.
                        switch (this.m_Profiles[j].CommunicationType)
                        {
                            case CommunicationType.COM:
                                {
                                    XmlNode node2 = document.CreateElement("COM_SETTINGS");
                                    node = document.CreateAttribute("PORT");
                                    node.Value = this.m_Profiles[j].COMSettings.COMPort;
                                    XmlAttribute attribute8 = node2.Attributes.Append(node);
                                    node = document.CreateAttribute("BAUDRATE");
                                    int baudRate = this.m_Profiles[j].COMSettings.BaudRate;
                                    node.Value = baudRate.ToString();
                                    XmlAttribute attribute9 = node2.Attributes.Append(node);
                                    node = document.CreateAttribute("PARITY");
                                    // Parity and stop bits are written as the integer of their
                                    // Value member.
                                    node.Value = Convert.ToInt32(this.m_Profiles[j].COMSettings.Parity.Value).ToString();
                                    XmlAttribute attribute10 = node2.Attributes.Append(node);
                                    node = document.CreateAttribute("DATABITS");
                                    node.Value = this.m_Profiles[j].COMSettings.DataBits.ToString();
                                    node2.Attributes.Append(node);
                                    node = document.CreateAttribute("STOPBITS");
                                    node.Value = Convert.ToInt32(this.m_Profiles[j].COMSettings.StopBits.Value).ToString();
                                    XmlAttribute attribute11 = node2.Attributes.Append(node);
                                    XmlNode node3 = newChild.AppendChild(node2);
                                    break;
                                }

                            case CommunicationType.Bluetooth:
                                {
                                    XmlNode node4 = document.CreateElement("BLUETOOTH_SETTINGS");
                                    node = document.CreateAttribute("DEVICE");
                                    node.Value = this.m_Profiles[j].BTSettings.DeviceName;
                                    XmlAttribute attribute12 = node4.Attributes.Append(node);
                                    node = document.CreateAttribute("PIN");

                                    var bl = m_Profiles[j].BTSettings;
                                    node.Value = bl.PIN;
                                    XmlAttribute attribute13 = node4.Attributes.Append(node);
                                    node = document.CreateAttribute("ADDRESS");
                                    node.Value = this.m_Profiles[j].BTSettings.Address;
                                    node4.Attributes.Append(node);
                                    XmlNode oldChild = newChild.AppendChild(node4);
                                    break;
                                }
                        }
                        XmlNode node5 = elementsByTagName.Item(0).AppendChild(newChild);
                    }
                    // Clears any root attributes before adding LASTPROFILEUSED so that it becomes
                    // the first one, which is where LoadInstrumentProfiles looks for it.
                    if (elementsByTagName.Item(0).Attributes.Count > 0)
                    {
                        elementsByTagName.Item(0).Attributes.RemoveAll();
                    }
                    XmlAttribute attribute14 = document.CreateAttribute("LASTPROFILEUSED");
                    // An empty name is written as an empty attribute, which LastProfileUsed treats
                    // as no profile.
                    attribute14.Value = this.m_LastProfile;
                    XmlAttribute attribute15 = elementsByTagName.Item(0).Attributes.Append(attribute14);
                    document.Save(this.m_sFilename);
                    // Reached only when Save succeeded, so a failed save leaves the settings
                    // marked modified.
                    this.Modified = false;
                }
                catch (Exception exception)
                {
                    System.Windows.Forms.DialogResult rs = MessageBoxEx.Show("Error al guardar Instrumentos: " + Common.CR + exception.Message, "TInstruments.SaveInstrumentProfiles", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. Profiles added, removed or edited through it are what
        /// the next SaveInstrumentProfiles writes, though such changes do not set Modified.
        /// </summary>
        public List<InstrumentProfile> Profiles
        {
            get
            {
                return this.m_Profiles;
            }
        }

        public bool Modified
        {
            get
            {
                return this.m_Modified;
            }
            set
            {
                this.m_Modified = value;
            }
        }

        /// <summary>
        /// Finds the first profile whose ProfileName equals the stored name exactly, with case
        /// counted. If none matches, it clears the stored name, so later saves write an empty
        /// LASTPROFILEUSED, and returns null; this clearing does not set Modified. For example, a
        /// stored "Site A" with profiles "site a" and "B" gives null and empties the name.
        /// </summary>
        public InstrumentProfile LastProfileUsed
        {
            get
            {
                if ((this.m_LastProfile != "") && (this.m_LastProfile.Length > 0))
                {
                    InstrumentProfile profile = null;
                    for (int i = 0; i < this.m_Profiles.Count; i++)
                    {
                        if (this.m_Profiles[i].ProfileName == this.m_LastProfile)
                        {
                            profile = this.m_Profiles[i];
                            break;
                        }
                    }
                    if (profile == null)
                    {
                        this.m_LastProfile = "";
                    }
                    return profile;
                }
                return null;
            }
        }

        /// <summary>
        /// Stores the name without checking that any profile has it and marks the settings
        /// modified; nothing is written until SaveInstrumentProfiles runs.
        /// </summary>
        public void SetLastProfileUsed(string profileName)
        {
            this.m_LastProfile = profileName;
            this.m_Modified = true;
        }
    }
}
