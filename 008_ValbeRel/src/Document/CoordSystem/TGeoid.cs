/*
 * Looks up the geoid height N in a binary grid file by bilinear interpolation between the four
 * surrounding grid nodes. The constructor opens the file and reads its header. If the file cannot
 * be opened or the header read fails, the streams are closed and each later CalcN returns false
 * with N set to 0. CalcN calls through a delegate that is set to CalcNStandard, which seeks in the
 * open file on every call. The reader therefore stays open as shared state until Dispose closes
 * it. The static GetGeoidsList lists the grid files found in the GEOIDS folder.
 */
using System;
using System.Collections;
using System.IO;


using LorleTor;

namespace ValbeRel.Document.CoordSystem
{
	public class TGeoid : IDisposable
	{
		private const string GEOID_ROMANIA = "EGG97_QGRJ.GRD";

		//Constants
		private const string GEOID_PATH = @"GEOIDS\";
		/// <summary>
		/// Extension searched by GetGeoidsList; the constructor appends ".ggm" in lower case
		/// instead.
		/// </summary>
		private const string GEOID_FILEEXT = ".GGM";

		//Variabili di funzionamento
		private bool disposed = false;
		/// <summary>
		/// Kept open for the object's lifetime because CalcNStandard seeks in it on every lookup;
		/// null after CloseFile.
		/// </summary>
		private FileStream fs;
		private BinaryReader br;

		private TProcCalcN m_procCalcN;
		

		//##ModelId=3F6ADB4100EB
		private TGeoidHeader rHeader;
		//##ModelId=3F3201370395
		//##ModelId=3F2390D00196
		public string GeoidFileName;
        

        public TGeoid(string sMainPath, string sGeoid)
		{
            rHeader.Description = new char[41];
            rHeader.Dummy = new byte[67];
            GeoidFileName = sGeoid;

            // sMainPath is concatenated directly, so it must already end with a path separator.
            string szFileName = sMainPath + GEOID_PATH + sGeoid + ".ggm";

            if (File.Exists(szFileName))
            {
                try
                {
                    fs = new FileStream(szFileName, FileMode.Open, FileAccess.Read);
                    br = new BinaryReader(fs);

                    // A failed header leaves br null, which CalcNStandard checks before every
                    // lookup.
                    if (!ReadHeader())
                        CloseFile();
                }
                catch
                {
                    CloseFile();
                }
            }
            else
            {
                // Cleared only when the file does not exist; if it exists but cannot be read, the
                // name is kept even though no lookup can succeed.
                GeoidFileName = "";
            }
            // Assigned on every path, so CalcN can always be called.
            m_procCalcN = new TProcCalcN(CalcNStandard);
		}

		//##ModelId=3EEAE14E0152
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		//##ModelId=3EEAE14E02EE
		protected virtual void Dispose(bool disposing) 
		{
			// Repeated calls are harmless, because CloseFile nulls each stream it closes.
			if (!this.disposed)
			{
				if (disposing)
				{
					CloseFile();

				}
			}
			disposed = true;
		}

		//##ModelId=3EEAE14E02FD
		~TGeoid()      
		{
			// Passes false so the finalizer does not touch the managed streams.
			Dispose(false);
		}


		/// <summary>
		/// Close
		/// </summary>
		//##ModelId=3EFE76210202
		private void CloseFile()
		{
			if (br != null)
			{
				br.Close();
				br = null;
			}
			if (fs != null)
			{
				fs.Close();
				fs = null;
			}
		}

		//##ModelId=3EFE761F03A6
		private bool ReadHeader()
		{
			// Header layout read in order: 40 description bytes, header size, version, cell sizes
			// and counts, bounding box, two flags, units, 66 padding bytes, then one flag and one
			// double.
			bool bResult = false;

			try
			{
				//Legge header
				//read le  40 caratteri di Description
                byte[] aDescription = br.ReadBytes(40);
                rHeader.HeaderSize = br.ReadInt32();
                rHeader.Version = br.ReadInt16();


				//numeri in formato reale
                rHeader.GridLonSize = br.ReadDouble();
                rHeader.GridLatSize = br.ReadDouble();
                rHeader.GridLonCount = br.ReadInt32();
                rHeader.GridLatCount = br.ReadInt32();
                rHeader.MinLon = br.ReadDouble();
                rHeader.MinLat = br.ReadDouble();
                rHeader.MaxLon = br.ReadDouble();
                rHeader.MaxLat = br.ReadDouble();

                rHeader.bValue1 = br.ReadBoolean();
                rHeader.bMaxLatOnTop = br.ReadBoolean();
                rHeader.Units = br.ReadInt16();

                byte[] aDummy = br.ReadBytes(66);

                bool bValue = br.ReadBoolean();
                double adValue = br.ReadDouble();

                bResult = true;
			}
			catch
			{
			}
			return bResult;
		}
        /// <summary>
        /// Calcolo N
        /// </summary>
        /// <param name="dLat"></param>
        /// <param name="dLon"></param>
        /// <param name="dN"></param>
        /// <returns></returns>
        //##ModelId=3F3201370346
        public bool CalcN(double dLat, double dLon, out double dN)
        {
            // Returns false with dN = 0 when no file is open, the point lies outside the bounding
            // box, or any of the four nodes has no value.
            return m_procCalcN(dLat, dLon, out dN);
        }

        //##ModelId=3F32017E03B6
        private bool CalcNStandard(double dLat, double dLon, out double dN)
		{
			bool bResult = false;
			TDouble dNLowLonLowLat, dNHighLonLowLat, dNLowLonHighLat, dNHighLonHighLat;

			dN = 0;

			if (br != null)
			{
				if (dLat >= rHeader.MinLat && dLat <= rHeader.MaxLat && dLon >= rHeader.MinLon && dLon <= rHeader.MaxLon)
				{
					int iIndexLat, iIndexLon;
					double dMinLat, dMinLon;

					if (rHeader.bMaxLatOnTop)
					{
						// Clamped to Count-2 so that the row below and the next column still exist
						// when the point lies on the far edge. With bMaxLatOnTop, rows run down
						// from MaxLat and dMinLat is that row's latitude.
						iIndexLat = Math.Min((int)(Math.Abs(dLat - rHeader.MaxLat) / rHeader.GridLatSize), rHeader.GridLatCount - 2);
						dMinLat = rHeader.MaxLat - iIndexLat * rHeader.GridLatSize;
					}
					else
					{
						iIndexLat = Math.Min((int)(Math.Abs(dLat - rHeader.MinLat) / rHeader.GridLatSize), rHeader.GridLatCount - 2);
						dMinLat = rHeader.MinLat + iIndexLat * rHeader.GridLatSize;
					}

					// Example: MinLon=10, GridLonSize=0.5, dLon=11.2 gives index (int)(1.2/0.5)=2
					// and dMinLon=11.0.
					iIndexLon = Math.Min((int)((dLon - rHeader.MinLon) / rHeader.GridLonSize), rHeader.GridLonCount - 2);
					dMinLon = rHeader.MinLon + iIndexLon * rHeader.GridLonSize;
					

					//calcola in base all'ordine di disposizione delle Lat
					//dopo l'header ci sono tutti i dati di Lon al primo Lat
					//poi quelli del secondo Lat, ....					
					long lPos = fs.Seek(rHeader.HeaderSize + (iIndexLon + iIndexLat * rHeader.GridLonCount) * 9, SeekOrigin.Begin);

					// Each node takes 9 bytes, a 1-byte has-value flag and an 8-byte double. The
					// nodes are stored one latitude row after another, GridLonCount per row. This
					// read takes the node at the index and the one east of it.
					dNLowLonLowLat.IsValue = br.ReadBoolean();
					dNLowLonLowLat.Value = br.ReadDouble();
					dNHighLonLowLat.IsValue = br.ReadBoolean();
					dNHighLonLowLat.Value = br.ReadDouble();

					if (dNLowLonLowLat.IsValue && dNHighLonLowLat.IsValue)
					{
						// Reads the same two columns in the next stored row, which is one cell
						// away from the first row in latitude.
						lPos = fs.Seek(rHeader.HeaderSize + (iIndexLon + (iIndexLat + 1) * rHeader.GridLonCount) * 9, SeekOrigin.Begin);

						dNLowLonHighLat.IsValue = br.ReadBoolean();
						dNLowLonHighLat.Value = br.ReadDouble();
						dNHighLonHighLat.IsValue = br.ReadBoolean();
						dNHighLonHighLat.Value = br.ReadDouble();

						if (dNLowLonHighLat.IsValue && dNHighLonHighLat.IsValue)
						{
							//calcola il valore di N1 e N2 nei punti Long del Lat sucessivo
							//(stessa longitudine del punto)
							double dN1, dN2;
							
							dN1 = (dLon - dMinLon) * (dNHighLonLowLat.Value - dNLowLonLowLat.Value) / rHeader.GridLonSize + dNLowLonLowLat.Value;
							// With the example above, the fraction is 0.2/0.5=0.4 of each row's
							// span. The result then blends dN1 and dN2 by the absolute latitude
							// distance from the first row, which works for either row order.
							dN2 = (dLon - dMinLon) * (dNHighLonHighLat.Value - dNLowLonHighLat.Value) / rHeader.GridLonSize + dNLowLonHighLat.Value;

							//Calcola il valore finale di N
							//Latitudine di partenza
							dN = (dN2 - dN1) * Math.Abs(dLat - dMinLat) /rHeader.GridLatSize + dN1;

							bResult = true;
						}
					}
				}
			}
			return bResult;
		}


        /// <summary>
        /// Ritorna la lista dei geoidi contenuti nella directory 
        /// sMainPath\GEOIDS
        /// </summary>
        /// <param name="sMainPath"></param>
        /// <param name="lst"></param>
        //##ModelId=3F6ADB41021F
        public static void GetGeoidsList(string sMainPath, ArrayList lst)
        {
            // Entries are appended to lst without clearing it; nothing is added if the folder is
            // missing.
            sMainPath += GEOID_PATH;
            if (System.IO.Directory.Exists(sMainPath))
            {
                DirectoryInfo d = new DirectoryInfo(sMainPath);
                FileInfo[] files = d.GetFiles("*" + GEOID_FILEEXT);
                foreach (FileInfo file in files)
                {
					// Each grid file is listed by its upper-case name without extension, the form
					// the constructor expects in sGeoid.
					int iIndex = lst.Add(Path.GetFileNameWithoutExtension(file.FullName).ToUpper());
                }
                // This file is listed with its full name and extension, unlike the names above.
                if (File.Exists(sMainPath + GEOID_ROMANIA))
                {
                    lst.Add(GEOID_ROMANIA);
                }
            }
        }

	}
}
