/*
 * Constant tables for the instrument lookups: brand codes, format codes, file extensions, device
 * folder names and .FRT file names. Each BRAND_ code b has FORMAT_ codes starting at 100 × (b +
 * 1), e.g. BRAND_NIKON 4 with formats from 500. GetInstrumentsBrand repeats the brand values as
 * literals, and the switches in GetFormatFromBrand and GetFilterFromFormat use the format values
 * as case labels. Format codes must therefore stay distinct, and any renumbering must be carried
 * into those methods.
 */
namespace JaltaLin
{
 

	public partial class InstrumentsFormat	{

		/// <summary>
		/// Brand codes 0 to 9 also appear as literals in GetInstrumentsBrand and as case 7 in
		/// GetFormatFromBrand.
		/// </summary>
		public const int BRAND_ZALNOLIX = 0;

		public const int FORMAT_ZALNOLIX_XPAD_SURVEY = 100;
		public const int FORMAT_ZALNOLIX_XPAD_CONSTRUCTION = 101;
		public const int FORMAT_ZALNOLIX_GSI = 102;
		public const int FORMAT_ZALNOLIX_ZOOM2030 = 103;
		public const int FORMAT_ZALNOLIX_ZOOM80 = 104;
        public const int FORMAT_ZALNOLIX_ZIPP10 = 105;
        public const int FORMAT_ZALNOLIX_ZTS600 = 106;
		public const int FORMAT_ZALNOLIX_ZGP800 = 107;

		public const string EXT_ZALNOLIX_ZOOM2030 = ".gz30";
		public const string EXT_ZALNOLIX_ZOOM80 = ".gz80";
		public const string EXT_ZALNOLIX_ZIPP10 = ".xml";
        public const string EXT_ZALNOLIX_ZTS600 = ".gzts";

		public const string DEVICE_FOLDER_ZALNOLIX_XPAD = "X-PAD";

		public const string FILE_FORMAT_ZALNOLIX_ZOOM2030 = "GMX_ZOOM2030.FRT";
		public const string FILE_FORMAT_ZALNOLIX_ZOOM80 = "GMX_ZOOM80.FRT";
		public const string FILE_FORMAT_ZALNOLIX_ZTS600 = "GMX_ZTS600.FRT";

		/// <summary>
		/// Format code under which an X-PAD survey (.gfd) is looked for on the device, so
		/// GetDefaultDeviceFolderFromFormat gives the X-PAD folder.
		/// </summary>
		public const int RECTYPE_SUBDOC_SURVEY = FORMAT_ZALNOLIX_XPAD_SURVEY;
		/// <summary>
		/// The images of a survey file lie in a folder beside it named after the file plus this
		/// suffix, e.g. "site1_img" for "site1.gfd".
		/// </summary>
		public const string BITMAP_FOLDER_SUFFIX = "_img";
		/// <summary>
		/// A single backslash; the @ verbatim string keeps it from being read as an escape.
		/// </summary>
		public const string FOLDER_SEPARATOR = @"\";

		public const int BRAND_ALRINOR = 1;

		public const int FORMAT_ALRINOR_GEOFORCE_SURVEY = 200;
		public const int FORMAT_ALRINOR_GEOFORCE_CONSTRUCTION = 201;
		public const int FORMAT_ALRINOR_GSI = 202;
		public const int FORMAT_ALRINOR_1200 = 203;
        public const int FORMAT_ALRINOR_FLEXLINE = 204;
        public const int FORMAT_ALRINOR_TPS800 = 205;
        public const int FORMAT_ALRINOR_TPS700 = 206;		

		/// <summary>
		/// GetFilterFromFormat also gives this extension to the X-PAD Survey, X-PAD Construction
		/// and both GeoForce formats.
		/// </summary>
		public const string EXT_ALRINOR_DEFAULT = ".dat";

		/// <summary>
		/// Returned by GetDefaultDeviceFolderFromFormat for the GeoForce Survey, GeoForce
		/// Construction and Alrinor GSI formats.
		/// </summary>
		public const string DEVICE_FOLDER_ALRINOR_GEOFORCE = "GeoForce";

		public const string FILE_FORMAT_ALRINOR_1200 = "ALRINOR_1200.FRT";
        public const string FILE_FORMAT_ALRINOR_FLEXLINE = "ALRINOR_FLEXLINE.FRT";
        public const string FILE_FORMAT_ALRINOR_TPS800 = "ALRINOR_TPS800.FRT";
        public const string FILE_FORMAT_ALRINOR_TPS700 = "ALRINOR_TPS700.FRT";

		public const int BRAND_TRIMBLE = 2;

		public const int FORMAT_TRIMBLE_5600 = 300;
        public const int FORMAT_TRIMBLE_DC = 301;

		public const string EXT_TRIMBLE_5600 = ".dat";
        public const string EXT_TRIMBLE_DC = ".dc";

		public const int BRAND_LANDXML = 3;

		public const int FORMAT_LANDXML = 400;

		public const string EXT_LANDXML = ".xml";


		public const int BRAND_NIKON = 4;

		public const int FORMAT_NIKON_RAW = 500;
		public const int FORMAT_NIKON_SDR20 = 501;
        /// <summary>
        /// Nikon codes skip 502; only the four values here are handled by the lookups.
        /// </summary>
        public const int FORMAT_NIKON_SDR33 = 503;
        public const int FORMAT_NIKON_COORD = 504;

        public const string EXT_NIKON_RAW = ".raw";
        public const string EXT_NIKON_SDR20 = ".sdr20";
        public const string EXT_NIKON_SDR33 = ".sdr33";
        public const string EXT_NIKON_COORD = ".crd";

        public const int BRAND_SOKKIA = 5;

        public const int FORMAT_SOKKIA_SDR20 = 600;
        public const int FORMAT_SOKKIA_SDR33 = 601;

        public const string EXT_SOKKIA_SDR20 = ".sdr20";
        public const string EXT_SOKKIA_SDR33 = ".sdr33";
		
        public const int BRAND_CARLSON = 6;

        public const int FORMAT_CARLSON_RW5 = 700;

        public const string EXT_CARLSON_RW5 = ".rw5";

        /// <summary>
        /// StoneX has no extension constant; GetFilterFromFormat gives its format the literal
        /// ".rw5".
        /// </summary>
        public const int BRAND_STONEX = 7;

        public const int FORMAT_STONEX_RW5 = 800;

        public const int BRAND_GEOTOP = 8;

        public const int FORMAT_GEOTOP_MERCURIO = 900;

        public const string EXT_GEOTOP_MERCURIO = ".txt";

        public const int BRAND_TOPCON = 9;

        /// <summary>
        /// Shares the .txt filter and extension of FORMAT_GEOTOP_MERCURIO in GetFilterFromFormat.
        /// </summary>
        public const int FORMAT_TOPCON_MERCURIO = 1000;
	}
}
