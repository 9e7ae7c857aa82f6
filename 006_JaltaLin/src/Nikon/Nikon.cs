/*
 * Reads survey data from several Nikon text formats into the host program, and writes points back
 * out as comma-separated coordinates, working only through callbacks supplied at construction.
 * Each importer's Execute reads the file line by line, identifies the record type, and keeps
 * running state between lines: angle unit, coordinate order, station, instrument height, distance
 * and timestamp. Later measurement records combine that state, so record order in the file decides
 * each result. Points go to the point callback and observations to the measure callback, and the
 * returned counts rise only when a callback's out flag comes back false. Any exception ends the
 * read, closes the stream and returns false, leaving the counts at what was added before the
 * failure.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using LorleTor;
using System.Text;

namespace JaltaLin.Nikon
{
	//Nikon_Raw
	public class TImportNikon_Raw
	{
		/// <summary>
		/// Host callbacks: every FOR1 point goes to the first, and every BAC1, FWDS or BWDS
		/// observation goes to the second, so the importer stores no survey data itself.
		/// </summary>
		TExternal_ImportPoint m_AddTopoPointFunc;
		TExternal_ImportMeasureTPS m_AddMeasureFunc;

		public TImportNikon_Raw(TExternal_ImportPoint pAddPointFunc,TExternal_ImportMeasureTPS pAddMeasureFunc)
		{
			m_AddTopoPointFunc =pAddPointFunc;
			m_AddMeasureFunc =pAddMeasureFunc;
		}

		/*
	ELEV	,20.0953	,m,,  
	LEVL,86NI1507628
	TOBS,28/11/2003 14:30:00,,  
	REJC	,Rejecting...,,,,,  
	BKSP	,2P,m,0.0000,0.0000,-0.9997  
	BBAZ	,  ,,  
	....
	ELEV-DIFF,S,-0.0003,m,,  <--26/10/2004
	NIK1507628001,20280057001
	...
	LEVEL,86NI1507628
	TOBS,27/10/2004 10:48:01
	BKSP	,2P,m,0.0000,0.0000,-0.9997  
	FOR1,101,1.9131,209.9966,0.0000,1.7243,,10:48:47  
	BAC1,101,1.9132,29.9962,0.0000,1.7301,,10:49:28  
	FOR1,102,0.7286,62.6169,0.0000,1.7248,,10:50:02  
	BAC1,102,0.7282,242.6175,0.0000,1.7296,,10:50:43  
	BWDS,101,P101,Mars,8285,1157.994,1348.000,18.906
	FWDS,102,P102,Venus,1168.848,8277,1348.056,18.900
	...
	*/

		public bool Execute(string fileName,TDistanceUnits distanceUnit,
			out int			iPointAdd,
			out int			iMeasAdd)
		{
			bool bRet = false;
			iPointAdd = 0;
			iMeasAdd = 0;
			StreamReader pStreamReader = null;
			try
			{
				
				pStreamReader = new StreamReader(fileName);
				string sLine = pStreamReader.ReadLine();
				string sStat;
				string [] saVal;

				// These values carry over between lines. ELEV sets the station and instrument
				// height that each later BAC1, FWDS or BWDS line reuses, while eAngType, bNEZ and
				// dt are changed only by LEVL lines.
				double dN, dE, dZ, dHi, dHa, dVa, dHr, dD;
				bool bExists, bUnitConverted = false;
				TimeSpan ts;
				dHi = 0.0;
				dHa = 0.0;
				dVa = 0.0;
				dHr = 0.0;
				dD = 0.0;
				sStat = "";
				// Until a LEVL date parses, measurement times are built on the current clock time
				// plus each line's own time span.
				DateTime dt = System.DateTime.Now;
				bool bNEZ = true;
				// Angles are treated as radians until a LEVL instrument line selects gons or DMS.
				TAngleType eAngType = TAngleType.angRad;
				// The en-US culture fixes how the date text is read, month before day, regardless
				// of the machine's regional settings.
				System.Globalization.CultureInfo dtProvider = new System.Globalization.CultureInfo("en-US");
				while(sLine!=null)
				{
					if(sLine.Length>0)
					{
						// A line without a comma yields a single field and is skipped by the
						// length check.
						saVal = sLine.Split(',');
						if(saVal.Length>1)
						{
							switch(saVal[0])
							{
								case "LEVL":
									// "NI" and "NP" both contain "N", so this branch catches
									// instrument lines first; a DATA line, whose NEZ or ENZ
									// holds an "N" too, is left to the data order below. Then
									// "NI" selects gons and "NP" selects DMS. Any other "N"
									// value leaves the angle unit unchanged.
									if(saVal[1].IndexOf("N")>=0 && saVal[1].IndexOf("DATA")<0)	//Instrument level
									{
										if(saVal[1].IndexOf("NI")>=0)
											eAngType = TAngleType.angGons;
										else
										{
											if(saVal[1].IndexOf("NP")>=0)
												eAngType = TAngleType.angDMS;
										}
									}
									else if(saVal[1].IndexOf("/")>=0)	//DateTime
									{
										// The date text is split on spaces, and only a five-part
										// result is used, with its fourth part as the date. A
										// parse failure is swallowed and the previous dt is kept.
										saVal = saVal[1].Split(' ');
										if(saVal.Length==5)
										{
											try
											{
												dt = DateTime.Parse(saVal[3],dtProvider);
											}
											catch
											{
											}
										}
									}
									else
									{
										if(saVal[1].IndexOf("DATA")>=0)
											bNEZ = (saVal[1].IndexOf("NEZ")>=0);
									}
									break;
								// FOR1 fields: 1 name, 3 and 4 plan coordinates, 5 height, 6 code.
								// A line with fewer than seven fields throws, and the outer catch
								// then ends the whole import with false.
								case "FOR1":
									// With bNEZ true, field 3 is read as easting and field 4 as
									// northing; a LEVL DATA line without "NEZ" swaps them.
									if(bNEZ)
									{
										dE = Maths.StringToDistance(saVal[3],distanceUnit,out bUnitConverted);
										dN = Maths.StringToDistance(saVal[4],distanceUnit,out bUnitConverted);
									}
									else{
										dN = Maths.StringToDistance(saVal[3],distanceUnit,out bUnitConverted);
										dE = Maths.StringToDistance(saVal[4],distanceUnit,out bUnitConverted);
									}
									dZ = Maths.StringToDistance(saVal[5],distanceUnit,out bUnitConverted);

									bExists = false;
									m_AddTopoPointFunc(
										PointType.ptGround,
										saVal[1],saVal[6],"",
										dN,dE,dZ,0.0,0.0,0.0,false,out bExists);
									// Only points that the callback does not flag through bExists
									// are counted.
									if(!bExists)
										iPointAdd++;
									break;
								case "ELEV":	//Instrument HI
									// The station name and instrument height are only stored here.
									// They are attached to every following measurement line until
									// the next ELEV.
									sStat = saVal[1];
									dHi = Maths.StringToDistance(saVal[5],distanceUnit,out bUnitConverted);
									break;
								case "BAC1":
								case "FWDS":
								case "BWDS":
									// BAC1, FWDS and BWDS share one layout: field 1 target, 2 into
									// dD, 3 into dHr, 4 horizontal angle, 5 vertical angle and 6
									// time of day. Distances are read in distanceUnit.
									dD = Maths.StringToDistance(saVal[2],distanceUnit,out bUnitConverted);
									dHr = Maths.StringToDistance(saVal[3],distanceUnit,out bUnitConverted);
									// A DMS angle is parsed as a degrees-minutes-seconds string;
									// any other unit is parsed as a plain number and then
									// converted to radians by eAngType.
									if(eAngType==TAngleType.angDMS)
										dHa = InstrumentsFormat.StringAngleDDMMSSToRad(saVal[4]);
									else
									{
										dHa = Common.StringToDouble(saVal[4]);
										dHa = Maths.AngleTypeToRadians(dHa, eAngType);
									}
									if(eAngType==TAngleType.angDMS)
										dVa = InstrumentsFormat.StringAngleDDMMSSToRad(saVal[5]);
									else
									{
										dVa = Common.StringToDouble(saVal[5]);
										dVa = Maths.AngleTypeToRadians(dVa, eAngType);
									}
									// A missing or unreadable time leaves a zero span, so the
									// measurement falls on dt itself. For example, a date-only dt
									// at midnight plus a span of 10:48:47 gives that day at
									// 10:48:47.
									ts = new TimeSpan(0,0,0);
									try
									{
										ts = System.TimeSpan.Parse(saVal[6]);
									}
									catch
									{
									}
									// FWDS and BWDS pass an empty prism, while BAC1 also reads
									// field 7 and so needs eight fields.
									if(saVal[0]=="FWDS" || saVal[0]=="BWDS")
									{
										m_AddMeasureFunc(
											dt.Add(ts),
											sStat,saVal[1],"",
											dHi,dHa,dVa,dHr,dD,
											0.0,0.0,0.0,
											TPSReflectorType.prTarget2D,
											out bUnitConverted);
									}
									else
									{
										m_AddMeasureFunc(
											dt.Add(ts),
											sStat,saVal[1],saVal[7],
											dHi,dHa,dVa,dHr,dD,
											0.0,0.0,0.0,
											TPSReflectorType.prTarget2D,
											out bUnitConverted);
									}
									// The measure callback's out flag is written into
									// bUnitConverted, and a measurement is counted only when that
									// flag is false.
									if(!bUnitConverted)
										iMeasAdd++;
									break;
							}
						}
					}
					sLine = pStreamReader.ReadLine();
				}
				// Reached only when the whole file was read without an exception.
				bRet = true;

			}
			catch
			{
				bRet = false;
			}
			finally
			{
				// Runs on both the success and the failure path, so the file is released even
				// after a parse exception.
				if (pStreamReader !=null)
					pStreamReader.Close();
			}

			return bRet;
		}

	}


	/// <summary>
	/// Reads lines of name, two plan coordinates, height and code, the same field order
	/// FillStringPointData writes, and adds each as a control point.
	/// </summary>
	public class TImportNikon_Coord
	{
		TExternal_ImportPoint m_AddTopoPointFunc;

		public TImportNikon_Coord(TExternal_ImportPoint pAddPointFunc)
		{
			m_AddTopoPointFunc = pAddPointFunc;
		}

		public bool Execute(string fileName,TDistanceUnits	distanceUnit,
			out int			iPointAdd)
		{
			bool bRet = false;
			bool bUnitConverted = false;
			iPointAdd =0;
			StreamReader pStreamReader = null;
			try
			{
				pStreamReader = new StreamReader(fileName);
				string sLine = pStreamReader.ReadLine();
				string [] saVal; 
				while(sLine!=null)
				{
					// Empty and one-character lines are skipped. Lines with fewer than five fields
					// are passed over silently, and fields beyond the fifth are ignored.
					if(sLine.Length>1)
					{
						saVal = sLine.Split(',');
						if(saVal.Length>=5)
						{
							// For example, "P1,100.0,200.0,10.0,CP" gives name P1, dN 100.0, dE
							// 200.0, dZ 10.0 and code CP, with each distance read in distanceUnit.
							double dN = Maths.StringToDistance(saVal[1],distanceUnit, out bUnitConverted);
							double dE = Maths.StringToDistance(saVal[2],distanceUnit, out bUnitConverted);
							double dZ = Maths.StringToDistance(saVal[3],distanceUnit, out bUnitConverted);
							bool bExists = false;
							m_AddTopoPointFunc(
								PointType.ptControl,
								saVal[0],saVal[4],"",
								dN,dE,dZ,0,0,0,false,out bExists);
							// Points that the callback reports through bExists are not counted.
							if(!bExists)
								iPointAdd++;

						}
					}
					sLine = pStreamReader.ReadLine();
				}
				bRet = true;				

			}
			catch
			{
				bRet =false;
			}
			finally
			{
				if(pStreamReader!=null)
					pStreamReader.Close();				
			}
			return bRet;
		}
	}

	public class TExportNikon_Coord
	{
		TExternal_PointCount	m_PointCountFunc;
		TExternal_ExportPoint	m_ExportPointFunc;

		public TExportNikon_Coord(TExternal_PointCount pPointCountFunc, TExternal_ExportPoint pExportPointFunc)
		{
			m_PointCountFunc = pPointCountFunc;
			m_ExportPointFunc = pExportPointFunc;
		}

		public bool Execute(string fileName, out int pointExported)
		{
			bool bRet=false;
			pointExported = 0;

			StreamWriter pStreamWriter = null;
			try
			{
				
				// Opening the writer replaces any existing file content before any point is
				// fetched.
				pStreamWriter = new StreamWriter(fileName);
				string sLine="";
			
				// write point
				if (m_ExportPointFunc != null)
				{
                    int iCount = 0;
					// The count is fetched once, and indices 0 to iCount-1 are then requested in
					// order.
					m_PointCountFunc(out iCount);
					string sName,sCode,sMonu;
					double dX,dY,dZ, dErX, dErY, dErZ;
					for (int i=0; i<iCount; i++)
					{
						bool bNoObs = false;
						
						m_ExportPointFunc(
							i,
							out sName,out sCode,out sMonu,
							out dX,out dY,out dZ, out dErX, out dErY, out dErZ, 
							out bNoObs);

						// Points flagged bNoObs are neither written nor counted. For example, with
						// iCount 3 and index 1 flagged, two lines are written and pointExported is
						// 2.
						if(!bNoObs)
						{
							sLine = FillStringPointData(sName,sCode,dX,dY,dZ);
							pStreamWriter.WriteLine(sLine);
							pointExported++;
						}

					}
				}
				bRet = true;
			}
			catch
			{
				bRet =false;
			}
			finally
			{
				if (pStreamWriter!=null)
					pStreamWriter.Close();
			}
			return bRet;
		}

		/// <summary>
		/// Writes name,X,Y,Z,code with three decimals and a decimal point, as the Nikon reader
		/// expects. For example, X = 1234.5 is written as "1234.500".
		/// </summary>
		string FillStringPointData(string sPointName, string sPointCode,double dX, double dY, double dZ)
		{
			StringBuilder pBuffer = new StringBuilder();
			pBuffer.Append(sPointName);
			pBuffer.Append(",");
			pBuffer.Append(dX.ToString("0.000",CultureInfo.InvariantCulture));
			pBuffer.Append(",");
			pBuffer.Append(dY.ToString("0.000",CultureInfo.InvariantCulture));
			pBuffer.Append(",");
			pBuffer.Append(dZ.ToString("0.000",CultureInfo.InvariantCulture));
			pBuffer.Append(",");
			pBuffer.Append(sPointCode);
			return pBuffer.ToString();
		}
	}	

	//Nikon SDR 2X
	/*
	START-REC,M,U,N,E,R,C,S,E,M,N,M,O,M,L,Monitoring#1,
	STAT-REC,,1165.0579,8737.3386,24.6355,UM-1,1483.2535,8737.3308,1508.7067,3.2268,

	START-REC,M,U,N,E,R,C,S,E,M,N,M,O,M,L,Control#1,
	SHOT-REC,,1085.9138,8344.1023,19.6031,Prism#1,

	START-REC,M,U,N,E,R,C,S,E,M,N,M,O,M,L,Monitoring#1,
	SET-REC,,0.58,3,
	OBSV-DIR,11-17-2003,2:16 PM,
	SHOT-REC,HA,0.15194,101.0148,2.6385,Int Meas Pt No. 1,
	OBSV-DIR,11-17-2003,2:20 PM,
	SHOT-REC,HA,0.15198,101.0141,2.6535,Int Meas Pt No. 1,
	...
	*/
	public class TImportSDR2X
	{
		/// <summary>
		/// Host callbacks: STAT and SHOT records go to the point callback, and HA--/SSAH records go
		/// to the measure callback.
		/// </summary>
		TExternal_ImportPoint m_AddTopoPointFunc;
		TExternal_ImportMeasureTPS m_AddMeasureFunc;

		public TImportSDR2X(TExternal_ImportPoint pAddPointFunc,TExternal_ImportMeasureTPS pAddMeasureFunc)
		{
			m_AddTopoPointFunc =pAddPointFunc;
			m_AddMeasureFunc =pAddMeasureFunc;
		}
		public bool Execute(string	fileName,TDistanceUnits distanceUnit,
			out int			iPointAdd,
			out int			iMeasAdd)
		{
			
			bool bRet = false,bUnitConverted = false;
			iPointAdd = 0;
			iMeasAdd = 0;
			StreamReader pStreamReader = null;
			try
			{
				
				pStreamReader = new StreamReader(fileName);
				string sLine = pStreamReader.ReadLine();
				// State carries across records. COMM sets the angle unit and coordinate order,
				// OBSV sets dt, SHOT sets sShotStation and dHi, and DIST sets dD; each HA--/SSAH
				// record combines the latest of these into one measurement.
				string sRecord,sStation, sTarget,sPrism,sCode;
				double dN=0.0,dE=0.0,dZ=0.0, dHa=0.0, dVa=0.0,
					dD=0.0,dHi=0.0,dHr=0.0;
				string sShotStation = "";

				bool bExists;
				DateTime dt = System.DateTime.Now;
				TAngleType eAngType = TAngleType.angRad;
				System.Globalization.CultureInfo dtProvider = new System.Globalization.CultureInfo("en-US");
				bool bNEZ = true;
				while(sLine!=null)
				{
					// The record type is the first four characters, and every field after it is
					// read by fixed column position, so lines of four characters or fewer are
					// skipped.
					if(sLine.Length>4)
					{
						sRecord = sLine.Substring(0,4);
						if(sRecord=="COMM")
						{
							if(sLine.Length>=46)
							{
								// A digit 1 in column 40 selects degrees and 2 selects gons; any
								// other value leaves the unit unchanged, which starts as radians.
								switch(Common.StringToInt(sLine[40].ToString()))
								{
									case 1:
										eAngType = TAngleType.angDegrees;
										break;
									case 2://Gons
										eAngType = TAngleType.angGons;
										break;
								}
								// Only a 1 in column 44 gives the easting-first order; any other
								// character gives northing first.
								bNEZ = (Common.StringToInt(sLine[44].ToString())==1);
							}								
						}
						else
						{
							if(sRecord=="STAT")
							{
								// STAT columns: station 5-7, three 10-character coordinate fields
								// at 8-17, 18-27 and 28-37, and code 38-52 with trailing spaces
								// trimmed. Shorter lines are skipped.
								if(sLine.Length>=54)
								{
									sStation = sLine.Substring(5,3);
									if(bNEZ)
									{
										dE = Maths.StringToDistance(sLine.Substring(8,10),distanceUnit,out bUnitConverted);
										dN = Maths.StringToDistance(sLine.Substring(18,10),distanceUnit,out bUnitConverted);
									}
									else
									{
										dN = Maths.StringToDistance(sLine.Substring(8,10),distanceUnit,out bUnitConverted);
										dE = Maths.StringToDistance(sLine.Substring(18,10),distanceUnit,out bUnitConverted);
									}
									dZ = Maths.StringToDistance(sLine.Substring(28,10),distanceUnit,out bUnitConverted);
									sCode = sLine.Substring(38,15).TrimEnd(null);
									bExists = false;
									m_AddTopoPointFunc(
										PointType.ptControl,
										sStation,sCode,"",
										dN,dE,dZ,0.0,0.0,0.0,false,out bExists);

									if(!bExists)
										iPointAdd++;
								}
							}
							else
							{
								if(sRecord=="OBSV")
								{
									// The text after column 4 must split on spaces into exactly
									// five parts, with part 3 as the date and part 4 as the time.
									// The time is parsed first and dt is assigned only after the
									// date parses, so dt changes only when both succeed.
									if(sLine.IndexOf("-")>=0 && 
										sLine.Length>=55)
									{
										string [] saSpl = sLine.Substring(4).Split(' ');
										if(saSpl.Length==5)
										{
											try
											{
												TimeSpan ts = System.TimeSpan.Parse(saSpl[4]);
												dt = DateTime.Parse(saSpl[3],dtProvider);
												dt = dt.Add(ts);
											}
											catch
											{
											}
										}
									}
								}
								else
								{
									if(sRecord=="SHOT" || sRecord=="SSHO")
									{
										if(sLine.Length>=48)
										{
											// The shot station becomes the station for following
											// HA records, and dHi comes from columns 38-47 of this
											// line.
											sShotStation = sLine.Substring(5,3);
											if(bNEZ)
											{
												dE = Maths.StringToDistance(sLine.Substring(8,10),distanceUnit,out bUnitConverted);
												dN = Maths.StringToDistance(sLine.Substring(18,10),distanceUnit,out bUnitConverted);
											}
											else
											{
												dN = Maths.StringToDistance(sLine.Substring(8,10),distanceUnit,out bUnitConverted);
												dE = Maths.StringToDistance(sLine.Substring(18,10),distanceUnit,out bUnitConverted);
											}
											dZ = Maths.StringToDistance(sLine.Substring(28,10),distanceUnit,out bUnitConverted);
											dHi = Maths.StringToDistance(sLine.Substring(38,10),distanceUnit,out bUnitConverted);
											sPrism = "";
											// The prism text is read only when the line extends
											// past column 49, so shorter shot lines give an empty
											// prism; a shorter prism field is read as far as it goes.
											if(sLine.Length>49)
											{
												sPrism = sLine.Substring(48,Math.Min(15,sLine.Length-48));
											}
											bExists = false;
											// The shot point is added as a ptBSBack point with an
											// empty code and the prism text in the third text
											// argument.
											m_AddTopoPointFunc(
												PointType.ptBSBack,
												sShotStation,"",sPrism,
												dN,dE,dZ,0.0,0.0,0.0,false,out bExists);

											if(!bExists)
												iPointAdd++;
										}
									}
									else
									{
										//DIST,2.59905,HZ
										if(sRecord=="DIST" && sLine.Length>=14)
										{
											// Columns 4-13 give the distance, which is reused by
											// every following HA record until the next DIST.
											dD = Maths.StringToDistance(sLine.Substring(4,10),distanceUnit,out bUnitConverted);
										}
										else
										{
											if(sRecord=="HA--" || sRecord=="SSAH")
											{
												if(sLine.Length>=58)
												{
													// The last SHOT station takes priority; columns 5-7
													// of this line are used only before any SHOT has
													// been read.
													sStation = sShotStation;
													if(sStation.Length<=0)
														sStation = sLine.Substring(5,3);
													// HA columns: target 9-11, dHr 12-21, vertical angle
													// 22-31 before horizontal angle 32-41, and prism
													// 42-56 trimmed.
													sTarget = sLine.Substring(9,3);
													dHr = Maths.StringToDistance(sLine.Substring(12,10),distanceUnit,out bUnitConverted);
													dVa = Common.StringToDouble(sLine.Substring(22,10));
													dVa = Maths.AngleTypeToRadians(dVa, eAngType);
													dHa = Common.StringToDouble(sLine.Substring(32,10));
													dHa = Maths.AngleTypeToRadians(dHa, eAngType);
													sPrism = sLine.Substring(42,15).TrimEnd(null);
													m_AddMeasureFunc(
														dt,
														sStation,
														sTarget,
														sPrism,
														dHi,dHa,dVa,dHr,dD,
														0.0,0.0,0.0,
														TPSReflectorType.prTarget2D,					      
														out bUnitConverted);
													// A measurement is counted only when the callback's
													// out flag comes back false.
													if(!bUnitConverted)
														iMeasAdd++;
												}
											}
										}
									}
								}		
							}
						}
					}
					sLine = pStreamReader.ReadLine();
				}
				bRet = true;				
			}
			catch
			{
				bRet =false;
			}
			finally
			{
				if(pStreamReader!=null)
					pStreamReader.Close();				
			}
			return bRet;
		}
	}

	/*
	START-REC,M,D,N,E,S,Z,R,N,N,N,N,N,N,N,Control#1,
	GPS-STAT,A3,919404.7060,4180589.3760,2189299.5540,,,
	START-REC,M,D,N,E,R,C,S,E,M,N,M,O,M,L,Monitoring#1,
	STAT-REC
	SHOT-REC,A3,
	OBSV-DIR
	SHOT-REC,DB,
	*/
	public class TImportSDR33
	{
		/// <summary>
		/// Host callbacks, used as in TImportSDR2X.
		/// </summary>
		TExternal_ImportPoint m_AddTopoPointFunc;
		TExternal_ImportMeasureTPS m_AddMeasureFunc;

		public TImportSDR33(TExternal_ImportPoint pAddPointFunc,TExternal_ImportMeasureTPS pAddMeasureFunc)
		{
			m_AddTopoPointFunc =pAddPointFunc;
			m_AddMeasureFunc =pAddMeasureFunc;
		}

		public bool Execute(string	fileName,TDistanceUnits distanceUnit,
			out int			iPointAdd,
			out int			iMeasAdd)
		{
			
			bool bRet = false,bUnitConverted = false;
			iPointAdd = 0;
			iMeasAdd = 0;
			StreamReader pStreamReader = null;
			try
			{
				
				pStreamReader = new StreamReader(fileName);
				string sLine = pStreamReader.ReadLine();
				// Same record flow as TImportSDR2X but with 15-character fields. STAT points are
				// added as ground points, and HA records always take the last SHOT station with no
				// fallback.
				string sRecord,sStation, sTarget,sPrism,sCode;
				double dN=0.0,dE=0.0,dZ=0.0, dHa=0.0, dVa=0.0,
					dD=0.0,dHi=0.0,dHr=0.0;
				string sShotStation = "";

				bool bExists;
				DateTime dt = System.DateTime.Now;
				TAngleType eAngType = TAngleType.angRad;
				System.Globalization.CultureInfo dtProvider = new System.Globalization.CultureInfo("en-US");
				bool bNEZ = true;
				while(sLine!=null)
				{
					if(sLine.Length>4)
					{
						sRecord = sLine.Substring(0,4);
						if(sRecord=="COMM")
						{
							if(sLine.Length>=46)
							{
								switch(Common.StringToInt(sLine[40].ToString()))
								{
									case 1:
										eAngType = TAngleType.angDegrees;
										break;
									case 2://Gons
										eAngType = TAngleType.angGons;
										break;
								}
								bNEZ = (Common.StringToInt(sLine[44].ToString())==1);
							}								
						}
						else
						{
							if(sRecord=="STAT")
							{
								if(sLine.Length>=84)
								{
									// STAT columns: station 5-19 with leading spaces trimmed,
									// coordinates 20-34, 36-50 and 52-66, and code 68-82. Column
									// 35, for example, lies between two fields and is never read.
									sStation = sLine.Substring(5,15).TrimStart(null);
									if(bNEZ)
									{
										dE = Maths.StringToDistance(sLine.Substring(20,15),distanceUnit,out bUnitConverted);
										dN = Maths.StringToDistance(sLine.Substring(36,15),distanceUnit,out bUnitConverted);
									}
									else
									{
										dN = Maths.StringToDistance(sLine.Substring(20,15),distanceUnit,out bUnitConverted);
										dE= Maths.StringToDistance(sLine.Substring(36,15),distanceUnit,out bUnitConverted);
									}
									dZ = Maths.StringToDistance(sLine.Substring(52,15),distanceUnit,out bUnitConverted);
									sCode = sLine.Substring(68,15).TrimEnd(null);
									bExists = false;
									m_AddTopoPointFunc(
										PointType.ptGround,
										sStation,sCode,"",
										dN,dE,dZ,0.0,0.0,0.0,false,out bExists);
									if(!bExists)
										iPointAdd++;

								}
							}
							else
							{
								if(sRecord=="OBSV")
								{
									if(sLine.IndexOf("-")>=0 && 
										sLine.Length>=55)
									{
										string [] saSpl = sLine.Substring(4).Split(' ');
										if(saSpl.Length==5)
										{
											try
											{
												TimeSpan ts = System.TimeSpan.Parse(saSpl[4]);
												dt = DateTime.Parse(saSpl[3],dtProvider);
												dt = dt.Add(ts);
											}catch{}
										}
									}
								}
								else
								{
									// sRecord is exactly four characters, so this matches only
									// "SHOT", and SSHO lines fall through untouched. Lines of 83
									// or more characters are needed because dHi comes from columns
									// 68-82.
									if(sRecord.IndexOf("SHOT")>=0 && 
										sLine.Length>=83)
									{
										sShotStation = sLine.Substring(5,15).TrimStart(null);
										if(bNEZ)
										{
											dE = Maths.StringToDistance(sLine.Substring(20,15),distanceUnit,out bUnitConverted);
											dN = Maths.StringToDistance(sLine.Substring(36,15),distanceUnit,out bUnitConverted);
										}
										else
										{
											dN = Maths.StringToDistance(sLine.Substring(20,15),distanceUnit,out bUnitConverted);
											dE= Maths.StringToDistance(sLine.Substring(36,15),distanceUnit,out bUnitConverted);
										}

										dZ = Maths.StringToDistance(sLine.Substring(52,15),distanceUnit,out bUnitConverted);
										dHi = Maths.StringToDistance(sLine.Substring(68,15),distanceUnit,out bUnitConverted);
										sPrism = "";
										// The prism is read from column 84, up to 15 characters,
										// only on lines longer than 85.
										if(sLine.Length>85)
										{
											sPrism = sLine.Substring(84,Math.Min(15,sLine.Length-84));
										}

										bExists = false;
										m_AddTopoPointFunc(
											PointType.ptBSBack,
											sShotStation,"",sPrism,
											dN,dE,dZ,0.0,0.0,0.0,false,out bExists);
										if(!bExists)
											iPointAdd++;

									}
									else
									{
										//DIST,2.59905,HZ
										if(sRecord=="DIST" && sLine.Length>=14)
										{
											// The distance field here is up to 15 wide starting at
											// column 4. It persists for the following HA records.
											dD = Maths.StringToDistance(sLine.Substring(4,Math.Min(15,sLine.Length-4)),distanceUnit,out bUnitConverted);
										}
										else
										{
											if(sRecord=="HA--" || sRecord=="SSAH")
											{
												if(sLine.Length>=84)
												{
													// HA columns: target 21-35 with leading spaces
													// trimmed, dHr 36-50, vertical angle 52-66,
													// horizontal angle 68-82, and prism from 84. At
													// exactly 84 characters the prism is empty, since
													// Math.Min gives a length of 0.
													sTarget = sLine.Substring(21,15).TrimStart(null);
													dHr = Maths.StringToDistance(sLine.Substring(36,15),distanceUnit,out bUnitConverted);
													dVa = Common.StringToDouble(sLine.Substring(52,15));
													dVa = Maths.AngleTypeToRadians(dVa, eAngType);
													dHa = Common.StringToDouble(sLine.Substring(68,15));
													dHa = Maths.AngleTypeToRadians(dHa, eAngType);
													sPrism = sLine.Substring(84,Math.Min(15,sLine.Length-84)).TrimEnd(null);
													// Until a SHOT record has been read, sShotStation is
													// empty and the measurement carries an empty
													// station.
													m_AddMeasureFunc(
														dt,
														sShotStation,sTarget,sPrism,
														dHi,dHa,dVa,dHr,dD,
														0.0,0.0,0.0,
														TPSReflectorType.prTarget2D,					      
														out bUnitConverted);
													// Counted only when the callback's out flag comes
													// back false.
													if(!bUnitConverted)
														iMeasAdd++;
												}
											}
										}
									}										
								}		
							}
						}
					}
					sLine = pStreamReader.ReadLine();
				}
				bRet = true;				
			}
			catch
			{
				bRet =false;
			}
			finally
			{
				if(pStreamReader!=null)
					pStreamReader.Close();				
			}
			return bRet;
		}
	}
}
