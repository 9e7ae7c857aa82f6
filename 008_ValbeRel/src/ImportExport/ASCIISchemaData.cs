/*
 * Stores, loads and saves one layout for ASCII import and export: the file extension, the data
 * kind, whether columns are delimited and by which separator, how many header rows there are, and
 * an ordered list of ASCIIField columns. Layouts are plain key=value text files in a Schemes
 * folder under the application path. Save writes them and Load reads them back line by line into
 * the same fields. Each column carries a numeric code whose meaning depends on the data kind, so
 * GetFieldData, CreateField and LoadDefaultField all read m_DataType to give a column its header,
 * width and alignment. The data kind therefore has to be set before columns are built or read, and
 * the constructors and the line order written by Save keep to that. GetSchemes lists saved layouts
 * cheaply by loading each one in a mode that stops after the extension.
 */
using System;
using System.IO;
using DevComponents.DotNetBar;

namespace ValbeRel.ImportExport
{

    /// <summary>
    /// Settings are plain mutable state that is tied to no file until Save or Load runs. A new
    /// instance starts from the ResetData values. Load then overwrites them key by key, so a key
    /// missing from a file keeps whatever value the instance already held.
    /// </summary>
    public class ASCIISchemaData
    {
        /// <summary>
        /// Joined to applicationPath by plain string concatenation, so applicationPath needs a
        /// trailing separator: "App\" gives "App\Schemes\". Every layout path is this folder, then
        /// the bare name, then SCHEMES_EXT.
        /// </summary>
        private const string SCHEMES_PATH			= @"Schemes\";
        /// <summary>
        /// Layout files are found and named by this extension. The name passed to Load, Save and
        /// SchemaExists is given without it.
        /// </summary>
        private const string SCHEMES_EXT			= ".xsa";

        /// <summary>
        /// Column codes. The same numbers are reused by the point, code, TPS and GPS groups below,
        /// so a code has meaning only together with the data kind. FIELD_IGNORE is the one code
        /// that the point, GPS and code lookups share. A column's Index may hold the negated code,
        /// and lookups use its absolute value.
        /// </summary>
        public const int FIELD_IGNORE				= 100;
        public const int FIELD_POINT_NAME			= 1;
        public const int FIELD_POINT_EAST			= 2;
        public const int FIELD_POINT_NORTH			= 3;
        public const int FIELD_POINT_ELEV			= 4;
        public const int FIELD_POINT_CODE			= 5;
        public const int FIELD_POINT_DESC			= 6;
        public const int FIELD_POINT_LAT			= 7;
        public const int FIELD_POINT_LONG			= 8;
        public const int FIELD_POINT_HEIGHT			= 9;
        public const int FIELD_POINT_ECEF_X			= 10;
        public const int FIELD_POINT_ECEF_Y			= 11;
        public const int FIELD_POINT_ECEF_Z			= 12;

        /// <summary>
        /// Codes for the code-list import. 1 and 2 collide with the point and TPS codes and are
        /// told apart only by m_DataType.
        /// </summary>
        public const int FIELD_CODE_CODE			= 1;
        public const int FIELD_CODE_DESC			= 2;

        /// <summary>
        /// Codes for TPS measure layouts. FIELD_TPS_DISL and FIELD_TPS_DORIZ appear in the default
        /// list only for the export kind.
        /// </summary>
        public const int FIELD_TPS_STATION			= 1;
        public const int FIELD_TPS_POINT			= 2;
        public const int FIELD_TPS_HA				= 3;
        public const int FIELD_TPS_VA				= 4;
        public const int FIELD_TPS_SD				= 5;
        public const int FIELD_TPS_IH				= 6;
        public const int FIELD_TPS_TH				= 7;
        public const int FIELD_TPS_CODE				= 8;
        public const int FIELD_TPS_DESC				= 9;
        public const int FIELD_TPS_DISL				= 10;
        public const int FIELD_TPS_DORIZ			= 11;
        public const int FIELD_TPS_STATION_ENZ		= 12;
        public const int FIELD_TPS_POINT_ENZ		= 13;

        /// <summary>
        /// Codes for GPS measure layouts. GetFieldData has a case for FIELD_GPS_SBAS but neither
        /// GPS default list adds it, and FIELD_GPS_NSECONDS is added only by the export default.
        /// </summary>
        public const int FIELD_GPS_BASE				= 1;
        public const int FIELD_GPS_BASE_ENZ			= 2;
        public const int FIELD_GPS_BASE_LLH			= 3;
        public const int FIELD_GPS_BASE_ECEF		= 4;
        public const int FIELD_GPS_BASE_ANTENNAH	= 5;
        public const int FIELD_GPS_POINT			= 6;
        public const int FIELD_GPS_CODE				= 7;
        public const int FIELD_GPS_DESC				= 8;
        public const int FIELD_GPS_POINT_ENZ		= 9;
        public const int FIELD_GPS_POINT_LLH		= 10;
        public const int FIELD_GPS_POINT_ECEF		= 11;
        public const int FIELD_GPS_ROVER_ANTENNAH	= 12;
        public const int FIELD_GPS_SAT_COUNT		= 13;
        public const int FIELD_GPS_HDOP				= 14;
        public const int FIELD_GPS_VDOP				= 15;
        public const int FIELD_GPS_PDOP				= 16;
        public const int FIELD_GPS_GDOP				= 17;
        public const int FIELD_GPS_HRMS				= 18;
        public const int FIELD_GPS_VRMS				= 19;
        public const int FIELD_GPS_QUALITY			= 20;
        public const int FIELD_GPS_COVFACTORS		= 21;
        public const int FIELD_GPS_DISTFROMBASE		= 22;
        public const int FIELD_GPS_BASELINE			= 23;
        public const int FIELD_GPS_UTC_BEGINDATE	= 24;
        public const int FIELD_GPS_UTC_BEGINTIME	= 25;
        public const int FIELD_GPS_GPS				= 26;
        public const int FIELD_GPS_GLN				= 27;
        public const int FIELD_GPS_SBAS				= 28;
        public const int FIELD_GPS_BEIDOU			= 29;
        public const int FIELD_GPS_UTC_ENDDATE		= 30;
        public const int FIELD_GPS_UTC_ENDTIME		= 31;
        public const int FIELD_GPS_UTC_BEGINDATE_LOCAL	= 32;
        public const int FIELD_GPS_UTC_BEGINTIME_LOCAL	= 33;
        public const int FIELD_GPS_UTC_ENDDATE_LOCAL	= 34;
        public const int FIELD_GPS_UTC_ENDTIME_LOCAL	= 35;
        public const int FIELD_GPS_NSECONDS             = 36;

        /// <summary>
        /// Extension text exactly as stored after "Ext=". GetSchemes builds a dialog filter by
        /// prefixing it with "*". An empty value makes Load report failure in both modes.
        /// </summary>
        private string								m_FileExt;
        /// <summary>
        /// Data kind. It selects which table in GetFieldData interprets column codes, and it is
        /// written before the columns so Load can read it first.
        /// </summary>
        private ValbeRel.Document.ImportExport.TImportExportData m_DataType;
        /// <summary>
        /// '\0' means no separator has been set. In normal mode Load reports failure while it is
        /// still '\0'.
        /// </summary>
        private char								m_Separator;
        /// <summary>
        /// Count of header rows, written by Save as a decimal string and parsed back by Load.
        /// </summary>
        private int									m_RowsHeader;
        /// <summary>
        /// Written as 1 or 0. Load reads it back as true only when the value starts with '1'.
        /// </summary>
        private bool								m_Delimited;
        /// <summary>
        /// Ordered columns. Save writes them in list order and Load rebuilds them in file order, so
        /// the order survives a save and reload.
        /// </summary>
        private System.Collections.Generic.List<ASCIIField>		m_Fields;

        /// <summary>
        /// Folder of layout files, fixed in the constructor. Load and Save both build their paths
        /// from it.
        /// </summary>
        private string								m_SchemesPath;

        /// <summary>
        /// Header labels for the east, north and elevation point columns. GetFieldData reads them
        /// at the moment it runs, so changing them later does not relabel columns already built.
        /// </summary>
        private string								m_EastName;
        private string								m_NorthName;
        private string								m_ElevName;

        /// <summary>
        /// When set, Load reads only up to the Ext= line and judges success by the extension alone.
        /// </summary>
        private bool								m_ReadOnlyExt;

        /// <summary>
        /// Produces an instance with ResetData defaults and an empty column list, ready for Load.
        /// </summary>
        public ASCIISchemaData(string applicationPath)
        {
            m_SchemesPath	= applicationPath + SCHEMES_PATH;
            ResetData();
        }

        /// <summary>
        /// Builds the default column list for dataType with custom coordinate labels. The data kind
        /// and the three labels must be assigned after ResetData, which would overwrite them, and
        /// before LoadDefaultField, which reads them through GetFieldData.
        /// </summary>
        public ASCIISchemaData(string applicationPath, ValbeRel.Document.ImportExport.TImportExportData dataType, 
            string eastName, string nordName, string quotaName)
        {
            m_SchemesPath	= applicationPath + SCHEMES_PATH;
            ResetData();
            m_DataType  = dataType;

            m_EastName  = eastName;
            m_NorthName = nordName;
            m_ElevName  = quotaName;

            LoadDefaultField(dataType);
        }

        /// <summary>
        /// Restores every setting to its starting state. The column list is replaced by a new empty
        /// list rather than cleared, so a list obtained earlier from Fields is no longer the one
        /// this object uses. The three labels come from MultiLang lookups.
        /// </summary>
        public void ResetData()
        {
            m_ReadOnlyExt   = false;

            m_EastName  = global::MultiLang.ml.ml_string(982,"Est");
            m_NorthName = global::MultiLang.ml.ml_string(983,"Nord");
            m_ElevName  = global::MultiLang.ml.ml_string(566,"Quota");

            m_Delimited = true;

            // Point import is the starting kind, so on a fresh instance GetFieldData reads codes
            // as point columns until DataType changes.
            m_DataType	= ValbeRel.Document.ImportExport.TImportExportData.ImportTopoPoints;
            m_FileExt	= "";
            m_Separator	= '\0';
            m_RowsHeader= 0;
            m_Fields	= new System.Collections.Generic.List<ASCIIField>();
        }

        /// <summary>
        /// Takes effect only if set before Load is called. GetSchemes sets it on each throwaway
        /// instance it creates.
        /// </summary>
        public bool ReadOnlyExtension
        {
            get	{ return (m_ReadOnlyExt); }
            set	{ m_ReadOnlyExt = value;  }
        }

        public string FileExt
        {
            get	{ return m_FileExt; }
            set { m_FileExt = value; }
        }

        public bool Delimited
        {
            get	{ return m_Delimited; }
            set { m_Delimited = value; }
        }

        /// <summary>
        /// Save writes the raw character, so a tab or space separator is stored as that character
        /// right after "Separator=".
        /// </summary>
        public char Separator
        {
            get	{ return m_Separator; }
            set { m_Separator = value; }
        }

        /// <summary>
        /// Setting it does not rebuild or relabel the columns already in Fields. Headers change
        /// only when GetFieldData or LoadDefaultField runs again.
        /// </summary>
        public ValbeRel.Document.ImportExport.TImportExportData DataType
        {
            get	{ return m_DataType; }
            set { m_DataType = value; }
        }

        public int RowsHeader
        {
            get	{ return m_RowsHeader; }
            set { m_RowsHeader = value; }
        }

        /// <summary>
        /// Returns the live list, so callers can add, remove or reorder columns directly, and Save
        /// writes whatever the list holds at that moment.
        /// </summary>
        public System.Collections.Generic.List<ASCIIField> Fields
        {
            get { return m_Fields; }
        }


        /// <summary>
        /// A new label affects only later GetFieldData calls. The same applies to EstLabel and
        /// ZLabel below.
        /// </summary>
        public string NordLabel
        {
            get { return m_NorthName; }
            set { m_NorthName = value; }
        }

        public string EstLabel
        {
            get { return m_EastName; }
            set { m_EastName = value; }
        }

        public string ZLabel
        {
            get { return m_ElevName; }
            set { m_ElevName = value; }
        }

        /// <summary>
        /// Builds the list of saved layouts for a file dialog filter. Each entry is one filter
        /// pair, the layout name, a '|' and '*' with the extension, e.g. a layout "Survey" with
        /// extension ".csv" gives "Survey|*.csv". Layouts that fail to load are left out.
        /// </summary>
        public static System.Collections.ArrayList GetSchemes(string applicationPath)
        {
            System.Collections.ArrayList files = new System.Collections.ArrayList();
            files.Clear();

            // Creating the folder when it is missing lets a first run return an empty list instead
            // of failing in GetFiles.
            if (!System.IO.Directory.Exists(applicationPath + SCHEMES_PATH))
            {
                System.IO.Directory.CreateDirectory(applicationPath + SCHEMES_PATH);
            }

            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(applicationPath + SCHEMES_PATH);
            System.IO.FileInfo[] fileList = dirInfo.GetFiles("*" + SCHEMES_EXT);
            ASCIISchemaData schem;

            foreach (System.IO.FileInfo fi in fileList)
            {
                // A fresh instance per file stops values of one layout from carrying into the
                // next. This matters because Load does not reset keys that a file lacks.
                schem = new ASCIISchemaData(applicationPath);
                // Read-only mode makes Load stop at the Ext= line. Save writes that line first, so
                // a saved file is listed after one line is read and later lines are never parsed.
                schem.ReadOnlyExtension = true;
                // Load takes the bare name and adds the folder and extension itself, which is why
                // the extension is stripped here.
                if (schem.Load(System.IO.Path.GetFileNameWithoutExtension(fi.FullName)))
                {
                    files.Add(System.IO.Path.GetFileNameWithoutExtension(fi.FullName) + "|*" + schem.FileExt);
                }
            }

            return (files);
        }

        /// <summary>
        /// Checks only that the file is present and does not parse it, so true does not mean that
        /// Load will succeed.
        /// </summary>
        public static bool SchemaExists(string applicationPath, string schemaName)
        {
            return (System.IO.File.Exists(applicationPath + SCHEMES_PATH + schemaName + SCHEMES_EXT));
        }

        /// <summary>
        /// Reads the named layout into this instance and returns whether it is usable. If the file
        /// is absent it returns false and leaves all state as it was. Lines are matched by prefix
        /// at position 0, and unknown lines are skipped. The column list is emptied first, while
        /// other settings missing from the file keep their earlier values.
        /// </summary>
        public bool Load(string schemaName)
        {
            bool res	= false;
            string path = m_SchemesPath + schemaName + SCHEMES_EXT;

            if (System.IO.File.Exists(path))
            {
                // The reader is opened outside the try, so an error while opening the file goes to
                // the caller rather than to the message box.
                System.IO.StreamReader reader = new System.IO.StreamReader(path);

                try
                {
                    string line = reader.ReadLine();

                    // Clearing happens before any Field= line is read, so a file with no Field=
                    // lines leaves zero columns and fails in normal mode.
                    m_Fields.Clear();

                    while (line != null)
                    {
                        if (line.IndexOf("Ext=") == 0)
                        {
                            // Everything after "Ext=" is kept as is, including any trailing
                            // spaces.
                            m_FileExt = line.Substring(4);

                            // Early exit used for listing. The finally block still closes the
                            // reader and computes the result.
                            if (m_ReadOnlyExt)
                            {
                                break;
                            }
                        }
                        else if (line.IndexOf("Data=") == 0)
                        {
                            // Enum.Parse throws on a name that is not a member of the enum, and
                            // the exception lands in the catch. This line has to come before the
                            // Field= lines because each column's header is looked up under the
                            // data kind current at that moment.
                            m_DataType = (ValbeRel.Document.ImportExport.TImportExportData)Enum.Parse(typeof(ValbeRel.Document.ImportExport.TImportExportData),line.Substring(5));
                        }
                        else if (line.IndexOf("DELIMITED=") == 0 && line.Substring(10).Length > 0)
                        {
                            // Only the first character is tested: "1" or "10" give true, while
                            // "0", "true" or "yes" give false.
                            m_Delimited = (line.Substring(10)[0] == '1');
                        }
                        else if (line.IndexOf("Separator=") == 0 && line.Substring(10).Length > 0)
                        {
                            // Only the first character after "Separator=" is kept. An empty value
                            // fails the length test and leaves the separator unchanged.
                            m_Separator = line.Substring(10)[0];
                        }
                        else if (line.IndexOf("RowsHeader=") == 0)
                        {
                            m_RowsHeader = LorleTor.Common.StringToInt(line.Substring(11));
                        }
                        else if (line.IndexOf("Field=") == 0 && m_Fields != null)
                        {
                            // Example: "Field=-7;12;" gives innerLine "-7;12;", which splits into
                            // "-7", "12" and an empty third part. The length test then passes with
                            // 3 parts.
                            string innerLine = line.Substring(6);
                            int fieldIndex;
                            ASCIIField fld;

                            string[] innerLines = innerLine.Split(new char[]{';'});

                            // Lines with more than three parts are skipped silently. A line with
                            // no ';' gives a single part, so reading innerLines[1] throws and the
                            // whole load ends in the catch.
                            if (innerLines.Length <= 3)
                            {
                                fieldIndex = LorleTor.Common.StringToInt(innerLines[0]);
                                fld = new ASCIIField();
                                // The signed code is kept as read, so a negative code is written
                                // back unchanged by the next Save.
                                fld.Index = fieldIndex;

                                fld.CharNumber = LorleTor.Common.StringToInt(innerLines[1]);

                                // Header, width and LeftAlign come from the absolute code under
                                // the current m_DataType. For -7 on a point layout that is the
                                // latitude column: width 100, LeftAlign false.
                                GetFieldData(System.Math.Abs(fieldIndex), fld);
                                m_Fields.Add(fld);
                            }
                        }
                        line = reader.ReadLine();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised in the loop, such as an unknown Data= name, shows a
                    // modal message made of a localized text and the exception message, then falls
                    // through to finally.
                    System.Windows.Forms.DialogResult dr = MessageBoxEx.Show(System.Windows.Forms.Form.ActiveForm, global::MultiLang.ml.ml_string(984, "ASCII Schema not valid, loading default fields.") + LorleTor.Common.CRCR + ex.Message, MainForm.OFFICE_SOFTWARE_NAME, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    res = false;
                }
                finally
                {
                    // The finally block recomputes res and overrides the false set in the catch.
                    // Columns read before an exception still count, so a load that failed partway
                    // returns true if the extension, the separator and at least one column were
                    // already set.
                    reader.Close();

                    if (m_ReadOnlyExt)
                    {
                        res = (m_FileExt != "");
                    }
                    else
                    {
                        // Example: Ext=.txt, Separator=; and one Field= line give true. A file
                        // with no Separator= line, loaded into a fresh instance, gives false
                        // because the separator is still '\0'.
                        res = (m_FileExt != "" && m_Separator != '\0' && m_Fields.Count > 0);
                    }
                }
            }

            return (res);
        }

        /// <summary>
        /// Writes the settings in a fixed order, Ext first and Data before any Field= line, which
        /// is the order Load relies on. A file of the same name is overwritten. The writer is
        /// opened outside the try, so errors while opening reach the caller, while errors during
        /// writing are swallowed.
        /// </summary>
        public void Save(string schemaName)
        {
            string path = m_SchemesPath + schemaName + SCHEMES_EXT;

            if (path.Length > 0)
            {
                System.IO.StreamWriter txtFile = new System.IO.StreamWriter(path);

                try
                {
                    int fieldIndex;

                    txtFile.WriteLine("Ext=" + m_FileExt);
                    txtFile.WriteLine("Data=" + m_DataType.ToString());
                    // Convert.ToInt32 on a bool gives 1 or 0, which Load's '1' test reads back.
                    txtFile.WriteLine("DELIMITED=" + Convert.ToInt32(m_Delimited));
                    // A '\0' separator is written as that character, and Load reads it back as
                    // '\0'.
                    txtFile.WriteLine("Separator=" + m_Separator);
                    txtFile.WriteLine("RowsHeader=" + m_RowsHeader.ToString());

                    for (int i=0; (i < m_Fields.Count); i++)
                    {
                        fieldIndex = m_Fields[i].Index;

                        // Example: Index -7 and CharNumber 12 give "Field=-7;12;". The trailing
                        // ';' makes three parts when read, within Load's limit.
                        txtFile.WriteLine("Field=" + fieldIndex.ToString() + ";" + m_Fields[i].CharNumber + ";");
                    }
                }
                catch { }
                finally
                {
                    // Closing in finally flushes and releases the file even after a swallowed
                    // write error.
                    txtFile.Close();
                }
            }
        }

        /// <summary>
        /// Builds a column whose Index keeps the sign of fieldIndex, while header, width and
        /// LeftAlign come from its absolute value under m_DataType. CharNumber is left at whatever
        /// ASCIIField starts with.
        /// </summary>
        private ASCIIField CreateField(int fieldIndex)
        {
            ASCIIField field = new ASCIIField();
            field.Index		 = fieldIndex;

            GetFieldData(Math.Abs(fieldIndex), field);

            return (field);
        }

        /// <summary>
        /// Replaces the columns with the built-in list for dataType, and codes passed negated keep
        /// that sign in Index. Headers are looked up through m_DataType, not through dataType, so
        /// the two must match for the headers to fit the codes; the constructor sets both to the
        /// same value. A kind with no case here leaves the list empty.
        /// </summary>
        public void LoadDefaultField(ValbeRel.Document.ImportExport.TImportExportData dataType)
        {
            m_Fields.Clear();

            switch (dataType)
            {
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportTopoPoints ):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportTopoPoints ):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportRefPoints	 ):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportRefPoints	 ):
                {
                    // Point layouts: 12 columns, with the latitude, longitude, height, ECEF and
                    // description codes negated.
                    m_Fields.Add(CreateField(FIELD_POINT_NAME));
                    m_Fields.Add(CreateField(FIELD_POINT_EAST));
                    m_Fields.Add(CreateField(FIELD_POINT_NORTH));
                    m_Fields.Add(CreateField(FIELD_POINT_ELEV));
                    m_Fields.Add(CreateField(-FIELD_POINT_LAT));
                    m_Fields.Add(CreateField(-FIELD_POINT_LONG));
                    m_Fields.Add(CreateField(-FIELD_POINT_HEIGHT));
                    m_Fields.Add(CreateField(-FIELD_POINT_ECEF_X));
                    m_Fields.Add(CreateField(-FIELD_POINT_ECEF_Y));
                    m_Fields.Add(CreateField(-FIELD_POINT_ECEF_Z));
                    m_Fields.Add(CreateField(FIELD_POINT_CODE));
                    m_Fields.Add(CreateField(-FIELD_POINT_DESC));

                    // Import kinds get five trailing FIELD_IGNORE columns, 17 in all. Export kinds
                    // stop at 12.
                    if (dataType == ValbeRel.Document.ImportExport.TImportExportData.ImportRefPoints	 || dataType == ValbeRel.Document.ImportExport.TImportExportData.ImportTopoPoints)
                    {
                        for (int i=0; i<5; i++)
                        {
                            m_Fields.Add(CreateField(-FIELD_IGNORE));
                        }
                    }
                    break;

                }
                	 
                 case ( ValbeRel.Document.ImportExport.TImportExportData.ImportMeasuresTPS	):
                 case ( ValbeRel.Document.ImportExport.TImportExportData.ExportMeasuresTPS	):
                 {
                    // TPS layouts: 11 columns on import, and 13 on export, where the two distance
                    // columns follow the slope distance.
                    m_Fields.Add(CreateField(FIELD_TPS_STATION));
                    m_Fields.Add(CreateField(-FIELD_TPS_STATION_ENZ));
                    m_Fields.Add(CreateField(FIELD_TPS_IH));
                    m_Fields.Add(CreateField(FIELD_TPS_POINT));
                    m_Fields.Add(CreateField(FIELD_TPS_CODE));
                    m_Fields.Add(CreateField(-FIELD_TPS_POINT_ENZ));
                    m_Fields.Add(CreateField(FIELD_TPS_HA));
                    m_Fields.Add(CreateField(FIELD_TPS_VA));
                    m_Fields.Add(CreateField(FIELD_TPS_SD));

                    if (dataType == ValbeRel.Document.ImportExport.TImportExportData.ExportMeasuresTPS	)
                    {
                        m_Fields.Add(CreateField(FIELD_TPS_DISL));
                        m_Fields.Add(CreateField(FIELD_TPS_DORIZ));
                    }

                    m_Fields.Add(CreateField(FIELD_TPS_TH));
                    m_Fields.Add(CreateField(FIELD_TPS_DESC));
                    break;

                }
                	 
                 case ( ValbeRel.Document.ImportExport.TImportExportData.ImportMeasuresGPS	):
                {
                    // GPS import: 34 coded columns followed by five FIELD_IGNORE columns, 39 in
                    // all.
                    m_Fields.Add(CreateField(FIELD_GPS_BASE));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASE_ENZ));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASE_LLH));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASE_ECEF));
                    m_Fields.Add(CreateField(FIELD_GPS_BASE_ANTENNAH));
                    m_Fields.Add(CreateField(FIELD_GPS_POINT));
                    m_Fields.Add(CreateField(-FIELD_GPS_POINT_ENZ));
                    m_Fields.Add(CreateField(FIELD_GPS_POINT_LLH));
                    m_Fields.Add(CreateField(-FIELD_GPS_POINT_ECEF));
                    m_Fields.Add(CreateField(FIELD_GPS_ROVER_ANTENNAH));
                    m_Fields.Add(CreateField(FIELD_GPS_CODE));
                    m_Fields.Add(CreateField(FIELD_GPS_DESC));
                    m_Fields.Add(CreateField(FIELD_GPS_SAT_COUNT));
                    m_Fields.Add(CreateField(-FIELD_GPS_GPS));
                    m_Fields.Add(CreateField(-FIELD_GPS_GLN));
                    m_Fields.Add(CreateField(-FIELD_GPS_BEIDOU));
                    m_Fields.Add(CreateField(-FIELD_GPS_HDOP));
                    m_Fields.Add(CreateField(-FIELD_GPS_VDOP));
                    m_Fields.Add(CreateField(-FIELD_GPS_PDOP));
                    m_Fields.Add(CreateField(FIELD_GPS_GDOP));
                    m_Fields.Add(CreateField(FIELD_GPS_HRMS));
                    m_Fields.Add(CreateField(FIELD_GPS_VRMS));
                    m_Fields.Add(CreateField(FIELD_GPS_QUALITY));
                    m_Fields.Add(CreateField(-FIELD_GPS_COVFACTORS));
                    m_Fields.Add(CreateField(-FIELD_GPS_DISTFROMBASE));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASELINE));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINDATE));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINTIME));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDDATE));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDTIME));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINDATE_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINTIME_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDDATE_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDTIME_LOCAL));
                    for (int i=0; i<5; i++)
                    {
                        m_Fields.Add(CreateField(-FIELD_IGNORE));
                    }
                    break;
                }
                	 
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportMeasuresGPS	):
                {
                    // GPS export: the same 34 columns as import plus FIELD_GPS_NSECONDS, 35 in
                    // all, with no ignore columns.
                    m_Fields.Add(CreateField(FIELD_GPS_BASE));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASE_ENZ));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASE_LLH));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASE_ECEF));
                    m_Fields.Add(CreateField(FIELD_GPS_BASE_ANTENNAH));
                    m_Fields.Add(CreateField(FIELD_GPS_POINT));
                    m_Fields.Add(CreateField(-FIELD_GPS_POINT_ENZ));
                    m_Fields.Add(CreateField(FIELD_GPS_POINT_LLH));
                    m_Fields.Add(CreateField(-FIELD_GPS_POINT_ECEF));
                    m_Fields.Add(CreateField(FIELD_GPS_ROVER_ANTENNAH));
                    m_Fields.Add(CreateField(FIELD_GPS_CODE));
                    m_Fields.Add(CreateField(FIELD_GPS_DESC));
                    m_Fields.Add(CreateField(FIELD_GPS_SAT_COUNT));
                    m_Fields.Add(CreateField(-FIELD_GPS_GPS));
                    m_Fields.Add(CreateField(-FIELD_GPS_GLN));
                    m_Fields.Add(CreateField(-FIELD_GPS_BEIDOU));
                    m_Fields.Add(CreateField(-FIELD_GPS_HDOP));
                    m_Fields.Add(CreateField(-FIELD_GPS_VDOP));
                    m_Fields.Add(CreateField(-FIELD_GPS_PDOP));
                    m_Fields.Add(CreateField(FIELD_GPS_GDOP));
                    m_Fields.Add(CreateField(FIELD_GPS_HRMS));
                    m_Fields.Add(CreateField(FIELD_GPS_VRMS));
                    m_Fields.Add(CreateField(FIELD_GPS_QUALITY));
                    m_Fields.Add(CreateField(-FIELD_GPS_COVFACTORS));
                    m_Fields.Add(CreateField(-FIELD_GPS_DISTFROMBASE));
                    m_Fields.Add(CreateField(-FIELD_GPS_BASELINE));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINDATE));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINTIME));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDDATE));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDTIME));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINDATE_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_BEGINTIME_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDDATE_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_UTC_ENDTIME_LOCAL));
                    m_Fields.Add(CreateField(-FIELD_GPS_NSECONDS));
                    break;
                }
                	 
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportCodes	):
                {
                    // Code import: code and description, then five FIELD_IGNORE columns, 7 in all.
                    m_Fields.Add(CreateField(FIELD_CODE_CODE));
                    m_Fields.Add(CreateField(FIELD_CODE_DESC));
                    for (int i=0; i<5; i++)
                    {
                        m_Fields.Add(CreateField(-FIELD_IGNORE));
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the header, width and LeftAlign of field in place for a non-negative code, picking
        /// the table by m_DataType. Callers pass Math.Abs of the stored Index. FIELD_IGNORE and
        /// codes with no case get width 0. In the point, TPS and GPS tables an unknown code also
        /// gets an empty header.
        /// </summary>
        public void GetFieldData(int fieldIndex, ASCIIField field)
        {
            // A data kind with no case here leaves field untouched.
            switch (m_DataType)
            {
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportTopoPoints ):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportRefPoints	 ):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportTopoPoints ):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportRefPoints	 ):
                {
                    switch (fieldIndex)
                    {
                        // In the point table, text columns (name, code, description) get LeftAlign
                        // true and the coordinate columns get false.
                        case ( FIELD_POINT_NAME  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(167, "Nome");
                            break;
                        }
                        case ( FIELD_POINT_EAST  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            // The east, north and elevation headers take the instance labels
                            // rather than fixed text. They therefore follow the constructor
                            // arguments, or the label properties as they stand when this runs.
                            field.Header				= m_EastName;
                            break;
                        }
                        case ( FIELD_POINT_NORTH  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= m_NorthName;
                            break;
                        }
                        case ( FIELD_POINT_ELEV  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= m_ElevName;
                            break;
                        }
                        case ( FIELD_POINT_CODE  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(565, "Codice");
                            break;
                        }
                        case ( FIELD_POINT_DESC  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 200;
                            field.Header				= global::MultiLang.ml.ml_string(530, "Descrizione");
                            break;
                        }
                        case ( FIELD_POINT_LAT  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(986, "Latitudine");
                            break;
                        }
                        case ( FIELD_POINT_LONG  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(987, "Longitudine");
                            break;
                        }
                        case ( FIELD_POINT_HEIGHT  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(988, "Altezza");
                            break;
                        }
                        case ( FIELD_POINT_ECEF_X  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(989, "ECEF X");
                            break;
                        }
                        case ( FIELD_POINT_ECEF_Y  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(990, "ECEF Y");
                            break;
                        }
                        case ( FIELD_POINT_ECEF_Z  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(991, "ECEF Z");
                            break;
                        }
                        // FIELD_IGNORE keeps a visible header but has zero width.
                        case ( FIELD_IGNORE  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 0;
                            field.Header				= global::MultiLang.ml.ml_string(985, "Ignored Field");
                            break;
                        }
                        default:
                        {
                            field.LeftAlign = true;
                            field.Width					= 0;
                            field.Header				= "";
                            break;
                        }
                    }
                    break;
                }
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportMeasuresTPS	):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportMeasuresTPS	):
                {
                    // The TPS table has no FIELD_IGNORE case, so code 100 falls to default and
                    // gets an empty header and width 0.
                    switch (fieldIndex)
                    {
                        case ( FIELD_TPS_STATION  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(992, "Station");
                            break;
                        }
                        case ( FIELD_TPS_POINT  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(410, "Point");
                            break;
                        }
                        case ( FIELD_TPS_HA  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(993, "Hz Angle");
                            break;
                        }
                        case ( FIELD_TPS_VA  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(994, "V Angle");
                            break;
                        }
                        case ( FIELD_TPS_SD  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(995, "Slope Dist.");
                            break;
                        }
                        case ( FIELD_TPS_IH  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 80;
                            field.Header				= global::MultiLang.ml.ml_string(996, "Instrument Height");
                            break;
                        }
                        case ( FIELD_TPS_TH  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 80;
                            field.Header				= global::MultiLang.ml.ml_string(997, "Target Height");
                            break;
                        }
                        case ( FIELD_TPS_CODE  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 100;
                            field.Header				= global::MultiLang.ml.ml_string(565, "Code");
                            break;
                        }
                        case ( FIELD_TPS_DESC  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 200;
                            field.Header				= global::MultiLang.ml.ml_string(530, "Description");
                            break;
                        }
                        case ( FIELD_TPS_DISL  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 80;
                            field.Header				= global::MultiLang.ml.ml_string(700, "H Distance");
                            break;
                        }
                        case ( FIELD_TPS_DORIZ  ):
                        {
                            field.LeftAlign = false;
                            field.Width					= 80;
                            field.Header				= global::MultiLang.ml.ml_string(1285, "D Horiz");
                            break;
                        }
                        // Combined coordinate columns are 300 wide, the widest in the TPS table.
                        case ( FIELD_TPS_STATION_ENZ  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 300;
                            field.Header				= global::MultiLang.ml.ml_string(1287, "Station (E;N;Z)");
                            break;
                        }
                        case ( FIELD_TPS_POINT_ENZ  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 300;
                            field.Header				= global::MultiLang.ml.ml_string(1004, "Coordinates (E;N;Z)");
                            break;
                        }

                        default:
                        {
                            field.LeftAlign = true;
                            field.Width					= 0;
                            field.Header				= "";
                            break;
                        }
                    }
                    break;
                }
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportMeasuresGPS	):
                case ( ValbeRel.Document.ImportExport.TImportExportData.ExportMeasuresGPS	):
                {
                    // In the GPS table, antenna heights, DOP, RMS and distance columns get
                    // LeftAlign false. The combined coordinate, baseline, date, time and L1;L2;Tot
                    // columns get true.
                    switch (fieldIndex)
                    {
                        case ( FIELD_GPS_BASE			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(998, "Base");
                            break;
                        }
                        case ( FIELD_GPS_BASE_LLH		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(1000, "Base (Lat;Lon;H)");
                            break;
                        }
                        case ( FIELD_GPS_BASE_ENZ		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(999, "Base (E;N;Z)");
                            break;
                        }
                        case ( FIELD_GPS_BASE_ECEF		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(1001, "Base (ECEF X;Y;Z)");
                            break;
                        }
                        case ( FIELD_GPS_BASE_ANTENNAH	):
                        {
                            field.LeftAlign = false;
                            field.Width		= 80;
                            field.Header	= global::MultiLang.ml.ml_string(1002, "Antenna H.");
                            break;
                        }
                        case ( FIELD_GPS_POINT			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(422, "Point");
                            break;
                        }
                        case ( FIELD_GPS_CODE			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(565, "Code");
                            break;
                        }
                        case ( FIELD_GPS_DESC			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 200;
                            field.Header	= global::MultiLang.ml.ml_string(1003, "Description");
                            break;
                        }
                        case ( FIELD_GPS_POINT_ENZ		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(1004, "Coordinates (E;N;Z)");
                            break;
                        }
                        case ( FIELD_GPS_POINT_LLH		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(1005, "Coordinates (Lat;Lon;H)");
                            break;
                        }
                        case ( FIELD_GPS_POINT_ECEF		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(1006, "Coordinates (ECEF X;Y;Z)");
                            break;
                        }
                        case ( FIELD_GPS_ROVER_ANTENNAH	):
                        {
                            field.LeftAlign = false;
                            field.Width		= 80;
                            field.Header	= global::MultiLang.ml.ml_string(1007, "Antenna H.");
                            break;
                        }
                        case ( FIELD_GPS_SAT_COUNT		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 120;
                            field.Header	= global::MultiLang.ml.ml_string(257, "Sequence");
                            break;
                        }
                        case ( FIELD_GPS_HDOP			):
                        {
                            field.LeftAlign = false;
                            field.Width		= 80;
                            field.Header	= global::MultiLang.ml.ml_string(1008, "HDOP");
                            break;
                        }
                        case ( FIELD_GPS_VDOP			):
                        {
                            field.LeftAlign = false;
                            field.Width		= 80;
                            field.Header	= global::MultiLang.ml.ml_string(1009, "VDOP");
                            break;
                        }
                        case ( FIELD_GPS_PDOP			):
                        {
                            field.LeftAlign = false;
                            field.Width		= 80;
                            field.Header	= global::MultiLang.ml.ml_string(1010, "PDOP");
                            break;
                        }
                        case ( FIELD_GPS_GDOP			):
                        {
                            field.LeftAlign = false;
                            field.Width		= 80;
                            field.Header	= global::MultiLang.ml.ml_string(1011, "GDOP");
                            break;
                        }
                        case ( FIELD_GPS_HRMS			):
                        {
                            field.LeftAlign = false;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1012, "Hrms");
                            break;
                        }
                        case ( FIELD_GPS_VRMS			):
                        {
                            field.LeftAlign = false;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1013, "Vrms");
                            break;
                        }
                        case ( FIELD_GPS_DISTFROMBASE	):
                        {
                            field.LeftAlign = false;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1016, "Dist from Base");
                            break;
                        }
                        case ( FIELD_GPS_BASELINE		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(241, "Baseline");
                            break;
                        }
                        case ( FIELD_GPS_QUALITY		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 120;
                            field.Header	= global::MultiLang.ml.ml_string(1014, "Quality");
                            break;
                        }
                        case ( FIELD_GPS_COVFACTORS		):
                        {
                            field.LeftAlign = true;
                            field.Width		= 300;
                            field.Header	= global::MultiLang.ml.ml_string(1015, "");
                            break;
                        }
                        case ( FIELD_GPS_UTC_BEGINDATE	):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1288, "Begin Date (UTC)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_BEGINTIME	):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1289, "Begin Time (UTC)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_ENDDATE	):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1294, "End Date (UTC)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_ENDTIME	):
                        {
                            field.LeftAlign = true;
                            field.Width		= 160;
                            field.Header	= global::MultiLang.ml.ml_string(1295, "End Time (UTC)");
                            break;
                        }

                        case ( FIELD_GPS_GPS			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1290, "GPS (L1;L2;Tot)");
                            break;
                        }
                        case ( FIELD_GPS_GLN			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1291, "GLONASS (L1;L2;Tot)");
                            break;
                        }
                        case ( FIELD_GPS_SBAS			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 100;
                            field.Header	= global::MultiLang.ml.ml_string(1292, "SBAS (L1;L2;Tot)");
                            break;
                        }
                        case ( FIELD_GPS_BEIDOU			):
                        {
                            field.LeftAlign = true;
                            field.Width		= 140;
                            field.Header	= global::MultiLang.ml.ml_string(1293, "BEIDOU (G1;G3;Tot)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_BEGINDATE_LOCAL  ):
                        {
                            field.LeftAlign = true;
                            field.Width		= 160;
                            field.Header	= global::MultiLang.ml.ml_string(1296, "Begin Date (Local)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_BEGINTIME_LOCAL  ):
                        {
                            field.LeftAlign = true;
                            field.Width		= 160;
                            field.Header	= global::MultiLang.ml.ml_string(1297, "Begin Time (Local)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_ENDDATE_LOCAL    ):
                        {
                            field.LeftAlign = true;
                            field.Width		= 160;
                            field.Header	= global::MultiLang.ml.ml_string(1298, "End Date (Local)");
                            break;
                        }
                        case ( FIELD_GPS_UTC_ENDTIME_LOCAL    ):
                        {
                            field.LeftAlign = true;
                            field.Width		= 160;
                            field.Header	= global::MultiLang.ml.ml_string(1299, "End Time (Local)");
                            break;
                        }
                        case ( FIELD_GPS_NSECONDS             ):
                        {
                            field.LeftAlign = true;
                            field.Width		= 160;
                            field.Header	= global::MultiLang.ml.ml_string(1300, "Duration (sec)");
                            break;
                        }
                        
                        case ( FIELD_IGNORE  ):
                        {
                            field.LeftAlign = true;
                            field.Width					= 0;
                            field.Header				= global::MultiLang.ml.ml_string(985, "Ignored Field");
                            break;
                        }

                        default:
                        {
                            field.LeftAlign = true;
                            field.Width					= 0;
                            field.Header				= "";
                            break;
                        }
                    }
                    break;
                }
                // The code table has no default case, so an unknown code leaves field as it was,
                // unlike the other tables, which blank it.
                case ( ValbeRel.Document.ImportExport.TImportExportData.ImportCodes):
                {
                    switch (fieldIndex)
                    {
                        case (FIELD_IGNORE):
                        {
                            field.LeftAlign = true;
                            field.Width					= 0;
                            field.Header				= global::MultiLang.ml.ml_string(985, "Ignored Field");
                            break;
                        }
                        case (FIELD_CODE_CODE):
                        {
                            field.LeftAlign = true;
                            field.Width					= 160;
                            field.Header				= global::MultiLang.ml.ml_string(565, "Code");
                            break;
                        }
                        case (FIELD_CODE_DESC):
                        {
                            field.LeftAlign = true;
                            field.Width					= 320;
                            field.Header				= global::MultiLang.ml.ml_string(1003, "Description");
                            break;
                        }
                    }
                    break;
                }
            }
        }
    }
}
