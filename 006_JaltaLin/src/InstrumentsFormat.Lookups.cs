/*
 * Lookup tables that drive a two-step choice of instrument data format. GetInstrumentsBrand lists
 * the brand codes offered for import or export. GetFormatFromBrand lists one brand's format codes
 * for that direction. GetFilterFromFormat turns a chosen format code into a file-name filter and a
 * default extension. Each lookup returns new arrays or strings on every call, and no state is kept
 * between calls. GetDefaultDeviceFolderFromFormat maps a few format codes to a folder name, and
 * StringAngleDDMMSSToRad parses a degrees.minutes-seconds angle text into radians.
 */
using System;





namespace JaltaLin
{
	public partial class InstrumentsFormat	{


        /// <summary>
        /// Fills two parallel arrays, so brand[i] is a code and description[i] its label. The codes
        /// are literals equal to the BRAND_ constants of the same brands (e.g. 6 with "Carlson" is
        /// BRAND_CARLSON), so a change to a BRAND_ value must be repeated here. Export offers only
        /// the five brands for which GetFormatFromBrand has export formats.
        /// </summary>
        public static void GetInstrumentsBrand(FormatType type, out int[] brand, out string[] description)
        {
            // Any FormatType other than the two handled below leaves both arrays empty rather than
            // null.
            brand = new int[0];
            description = new string[0];

            switch (type)
            {                
                case FormatType.ImportFormat:
                    brand = new int[] {0, 6, 8, 3, 1, 4, 5, 7, 9, 2};
                    description = new string[] {"ZalnoLix", "Carlson", "GeoTop", "Landxml", "Alrinor", "Nikon", "Sokkia", "StoneX", "Topcon", "Trimble"};
                break;

                case FormatType.ExportFormat:
                    brand = new int[] {0, 3, 1, 4, 2};
                    description = new string[] {"ZalnoLix", "Landxml", "Alrinor", "Nikon", "Trimble"};
                break;
            }
        }


        /// <summary>
        /// Returns parallel arrays of FORMAT_ codes and labels for one brand code from
        /// GetInstrumentsBrand, with format[i] paired with description[i]. For every brand, the
        /// export list is a subset of its import list.
        /// </summary>
        public static void GetFormatFromBrand(FormatType type, int brand, out int[] format, out string[] description)
		{
            // Start empty, so an unknown brand, or a brand with no entry for the requested
            // direction, gives zero-length arrays that the caller must handle.
            format = new int[0];
            description = new string[0];

			switch (brand)
			{
                case BRAND_ZALNOLIX:

                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_ZALNOLIX_XPAD_SURVEY, FORMAT_ZALNOLIX_XPAD_CONSTRUCTION,
                                FORMAT_ZALNOLIX_GSI, FORMAT_ZALNOLIX_ZOOM2030, FORMAT_ZALNOLIX_ZOOM80, FORMAT_ZALNOLIX_ZIPP10,
                                FORMAT_ZALNOLIX_ZTS600, FORMAT_ZALNOLIX_ZGP800 };

                            description = new string[] { "X-PAD Survey", "X-PAD Construction", "Zalnolix GSI",
                                "Zoom 2030/2030R4", "Zoom 80/80R4", "Zipp X-Connect", 
                                "Zipp Z- Trac/Z-Max", "Zipp ZGP 800" };
                            break;

                        case FormatType.ExportFormat:

                            format = new int[] { FORMAT_ZALNOLIX_XPAD_SURVEY, FORMAT_ZALNOLIX_XPAD_CONSTRUCTION,
                                FORMAT_ZALNOLIX_GSI };

                            description = new string[] { "X-PAD Survey", "X-PAD Construction", "Zalnolix GSI" };
                            break;
                    }
			    break;

                case BRAND_ALRINOR:

                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_ALRINOR_GEOFORCE_SURVEY, FORMAT_ALRINOR_GEOFORCE_CONSTRUCTION,
                                FORMAT_ALRINOR_GSI, FORMAT_ALRINOR_1200, FORMAT_ALRINOR_FLEXLINE, FORMAT_ALRINOR_TPS700, FORMAT_ALRINOR_TPS800 };

                            description = new string[] { "GeoForce Survey", "GeoForce Construction", "Alrinor GSI",
                                "Alrinor 1200/TPS-1200/1100", "Alrinor FlexLine TPS300/400/600/1000", "Alrinor TPS-700", "Alrinor TPS-800" }; 
                        break;

                        case FormatType.ExportFormat:

                            format = new int[] { FORMAT_ALRINOR_GEOFORCE_SURVEY, FORMAT_ALRINOR_GEOFORCE_CONSTRUCTION,
                                FORMAT_ALRINOR_GSI };

                            description = new string[] { "GeoForce Survey", "GeoForce Construction", "Alrinor GSI" };
                        break;
                    }
			    break;

                case BRAND_TRIMBLE:

                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_TRIMBLE_5600, FORMAT_TRIMBLE_DC };

                            description = new string[] { "5600 Series DR", "DC File" }; 
                        break;

                        case FormatType.ExportFormat:

                            format = new int[] { FORMAT_TRIMBLE_5600 };

                            description = new string[] { "5600 Series DR" }; 
                        break;
                    }
				break;

                // Landxml is the same single format in both directions, hence the shared case
                // labels.
                case BRAND_LANDXML:

                    switch (type)
                    {
                        case FormatType.ImportFormat:
                        case FormatType.ExportFormat:

                            format = new int[] { FORMAT_LANDXML };

                            description = new string[] { "Landxml" };
                        break;
                    }
				break;

                case BRAND_NIKON:

                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_NIKON_RAW, FORMAT_NIKON_SDR20, FORMAT_NIKON_SDR33, FORMAT_NIKON_COORD };

                            description = new string[] { "Nikon RAW", "Nikon SDR20", "Nikon SDR33", "Nikon Coordinates" };
                        break;

                        case FormatType.ExportFormat:

                            format = new int[] { FORMAT_NIKON_COORD };

                            description = new string[] { "Nikon Coordinates" };
                        break;
                    }
					break;
                
                // Sokkia, Carlson, StoneX, GeoTop and Topcon have only an import case, so a
                // request for export returns the empty arrays set at the top.
                case BRAND_SOKKIA:

                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_SOKKIA_SDR20, FORMAT_SOKKIA_SDR33 };

                            description = new string[] { "Sokkia SDR20", "Sokkia SDR33" };
                            break;
                    }
                    break;

                case BRAND_CARLSON:

                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_CARLSON_RW5 };

                            description = new string[] { "Carlson RW5" }; 
                        break;                  
                    }
				break;
				
				// The literal 7 is the value of BRAND_STONEX, the code GetInstrumentsBrand pairs
				// with "StoneX". It selects the StoneX RW5 format code, which shares the Carlson
				// RW5 label.
				case 7:
                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_STONEX_RW5 };

                            description = new string[] { "Carlson RW5" };
                            break;
                    }
                    break;

                case BRAND_GEOTOP:
                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_GEOTOP_MERCURIO };

                            description = new string[] { "GeoTop Mercurio" };
                            break;
                    }
                    break;

                // Topcon has its own format code but the same label as GeoTop, and
                // GetFilterFromFormat gives both codes the same filter and extension.
                case BRAND_TOPCON:
                    switch (type)
                    {
                        case FormatType.ImportFormat:

                            format = new int[] { FORMAT_TOPCON_MERCURIO };

                            description = new string[] { "GeoTop Mercurio" };
                            break;
                    }
                    break;

				default:
					format = new int[0];
					description = new string[0];
				break;
			}
		}

		/// <summary>
		/// Maps a FORMAT_ code to a filter string and an extension; the filter is a label and a
		/// wildcard pattern separated by '|', e.g. "Nikon RAW (*.raw)|*.raw". Several codes share
		/// one result, such as the four Alrinor instrument formats.
		/// </summary>
		public static void GetFilterFromFormat(int format, out string filter, out string extension)
		{
			// An unknown code yields an empty filter and the ".dat" extension, so callers still
			// receive an extension.
			filter = "";
			extension = ".dat";

			switch (format)
			{
                // The X-PAD formats select files by first letter (G for survey, R for
                // construction) under GeoForce labels, and take the Alrinor default extension
                // ".dat".
                case FORMAT_ZALNOLIX_XPAD_SURVEY:

					filter = "GeoForce Survey (G*.*)|G*.*";
					extension = EXT_ALRINOR_DEFAULT;
				break;

                case FORMAT_ZALNOLIX_XPAD_CONSTRUCTION:

					filter = "GeoForce Construction (R*.*)|R*.*";
					extension = EXT_ALRINOR_DEFAULT;
				break;

                case FORMAT_ZALNOLIX_GSI:

					filter = "Zalnolix GSI (*.gsi)|*.gsi";
					extension = ".gsi";
				break;

                case FORMAT_ZALNOLIX_ZOOM2030:

					filter = "Zalnolix Zoom 30 R4 (*.gz30)|*.gz30";
					extension = EXT_ZALNOLIX_ZOOM2030;
				break;

                case FORMAT_ZALNOLIX_ZOOM80:

					filter = "Zalnolix Zoom80 R4 (*.gz80)|*.gz80";
					extension = EXT_ZALNOLIX_ZOOM80;
				break;

                case FORMAT_ZALNOLIX_ZIPP10:

					filter = "Zalnolix Zipp X-Connect (*.xml)|*.xml";
					extension = ".xml";
				break;

                case FORMAT_ZALNOLIX_ZTS600:

					filter = "Zalnolix ZTS600 (*.gzts)|*.gzts";
					extension = EXT_ZALNOLIX_ZTS600;
				break;

                case FORMAT_ZALNOLIX_ZGP800:

					filter = "Zalnolix ZGP800 (*.dat)|*.dat";
					extension = ".dat";
				break;

                case FORMAT_ALRINOR_GEOFORCE_SURVEY:

					filter = "GeoForce Survey (*.dat)|*.dat";
					extension = EXT_ALRINOR_DEFAULT;
				break;

                case FORMAT_ALRINOR_GEOFORCE_CONSTRUCTION:

					filter = "GeoForce Construction (*.dat)|*.dat";
					extension = EXT_ALRINOR_DEFAULT;
				break;

                case FORMAT_ALRINOR_GSI:

					filter = "Alrinor GSI (*.gsi)|*.gsi";
					extension = ".gsi";
				break;

                // Four Alrinor instrument formats fall through to one shared filter and extension.
                case FORMAT_ALRINOR_1200:
                case FORMAT_ALRINOR_FLEXLINE:
                case FORMAT_ALRINOR_TPS700:
                case FORMAT_ALRINOR_TPS800:

					filter = "Alrinor 1200/FlexLine/TPS700/TPS800 (*.dat)|*.dat";
					extension = ".dat";
				break;

                case FORMAT_TRIMBLE_5600:

					filter = "5600 Series DR (*.dat)|*.dat";
					extension = EXT_TRIMBLE_5600;
				break;

                case FORMAT_TRIMBLE_DC:

					filter = "Trimble DC (*.dc)|*.DC";
                    extension = EXT_TRIMBLE_DC;
				break;

                case FORMAT_LANDXML:

					filter = "LandXML (*.xml)|*.xml";
					extension = EXT_LANDXML;
				break;

                case FORMAT_NIKON_RAW:

					filter = "Nikon RAW (*.raw)|*.raw";
					extension = ".raw";
				break;

                case FORMAT_NIKON_SDR20:

					filter = "Nikon SDR20 (*.sdr20)|*.sdr20";
					extension = ".sdr20";
				break;
                                    
                case FORMAT_NIKON_SDR33:

					filter = "Nikon SDR33 (*.sdr33)|*.sdr33";
					extension = ".sdr33";
				break;

                case FORMAT_NIKON_COORD:

					filter = "Nikon Coordinates (*.crd)|*.crd";
					extension = ".crd";
				break;
                
                case FORMAT_SOKKIA_SDR20:

					filter = "Sokkia SDR20 (*.sdr20)|*.sdr20";
					extension = ".sdr20";
				break;
				
				case FORMAT_SOKKIA_SDR33:

					filter = "Sokkia SDR33 (*.sdr33)|*.sdr33";
					extension = ".sdr33";
				break;
                
                case FORMAT_CARLSON_RW5:

					filter = "Carlson RW5 (*.rw5)|*.rw5";
					extension = ".rw5";
				break;

                case FORMAT_STONEX_RW5:
                    
                    filter = "Carlson RW5 (*.rw5)|*.rw5";
					extension = ".rw5";
                break;

                // GeoTop and Topcon Mercurio data both map to plain .txt files.
                case FORMAT_GEOTOP_MERCURIO:
                case FORMAT_TOPCON_MERCURIO:

					filter = "Data file (*.txt)|*.txt";
					extension = ".txt";
				break;
			}
		}
		
		/// <summary>
		/// Only the ZalnoLix X-PAD and Alrinor GeoForce families have a device folder; every other
		/// format returns an empty string.
		/// </summary>
		public static string GetDefaultDeviceFolderFromFormat(int format)
		{
			string deviceFolder = "";
			switch (format)
			{
                case FORMAT_ZALNOLIX_XPAD_SURVEY:
                case FORMAT_ZALNOLIX_XPAD_CONSTRUCTION:
                case FORMAT_ZALNOLIX_GSI:
					deviceFolder = DEVICE_FOLDER_ZALNOLIX_XPAD;
				break;

                case FORMAT_ALRINOR_GEOFORCE_SURVEY:
                case FORMAT_ALRINOR_GEOFORCE_CONSTRUCTION:
                case FORMAT_ALRINOR_GSI:
					deviceFolder = DEVICE_FOLDER_ALRINOR_GEOFORCE;
				break;
			}
			return deviceFolder;
		}

		/// <summary>
		/// Converte in radianti un angolo nel formato gradi, primi, secondi decimali
		/// </summary>
		public static double StringAngleDDMMSSToRad(string sValue)
		{
			// nValue holds the degrees, DFirst the minutes and DSec the seconds with any fraction;
			// nSign keeps a minus sign that a zero degree part would lose.
			double nValue = 0;
			double DFirst = 0, DSec = 0;
			bool bIsComputed = false;
			int nSign = 1;
			string sLocal;
            int nSeparator = 0;

			// Scans every character. A '-' anywhere marks the angle negative, and each '.' or ','
			// re-parses the text before it as degrees, so with several separators the last one
			// decides the split.
			for (int i = 0; i < sValue.Length; i++)
			{
				if (sValue[i] == '-')
					nSign = -1;

				if (sValue[i] == '.' || sValue[i] == ',')
				{
					nValue = LorleTor.Common.StringToDouble(sValue.Substring(0, i));
                    nSeparator = i + 1;
				    bIsComputed = true;
				}
			}
			
			if (bIsComputed)
			{
                // The digits after the separator are read as fixed-width fields: two for minutes,
                // two for seconds, then the rest as a decimal fraction of seconds. For example,
                // "12.304550" gives 30 minutes and 45 + .50 = 45.5 seconds. At least two digits
                // must follow the separator, and four when more than two do, or Substring throws.
                sLocal = sValue.Substring(nSeparator, sValue.Length - nSeparator);

                DFirst = LorleTor.Common.StringToDouble(sLocal.Substring(0, 2));
                if (sLocal.Length > 2)
                {

                    DSec = LorleTor.Common.StringToDouble(sLocal.Substring(2, 2));

                    if (sLocal.Length > 4)
                    {
                        DSec += LorleTor.Common.StringToDouble("." + sLocal.Substring(4));
                    }

                }

            }

			if (!bIsComputed)
 			{
				nValue = Convert.ToDouble(sValue);
				bIsComputed = true;
			}
			
			if (bIsComputed)
			{
				// Minutes and seconds take the sign of the degrees, so "-12.3045" gives -12 - 0.5
				// - 0.0125 = -12.5125 degrees. When the degrees are zero, as in "-0.3000",
				// Math.Sign is 0 and the scanned minus sign is used instead, giving -0.5 degrees.
				int nLocSign = Math.Sign(nValue);
				if (nLocSign == 0)
					nLocSign = nSign;
				// The degree sum is passed to LorleTor.Maths.DegreesToRadians; "12.3045" sums to
				// 12 + 30/60 + 45/3600 = 12.5125 degrees before conversion.
				nValue = LorleTor.Maths.DegreesToRadians((double)nValue + (double)DFirst / (double)60 * (double)nLocSign + (double)DSec / (double)3600 * (double)nLocSign);
			}
			
			return nValue;
		}
	}

}
