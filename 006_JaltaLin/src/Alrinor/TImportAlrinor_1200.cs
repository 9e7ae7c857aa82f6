/*
 * Reads a comma-separated survey text file line by line and passes each recognised record to
 * caller-supplied delegates that add points and measurements. A record is chosen by its first
 * field together with an exact field count, and any other line is skipped. Locals keep their
 * values from one line to the next, so record order matters: an "A" code waits for the next record
 * that uses it, a "B" station's name, height and time feed later "K" and "D" shots, and "TP" and
 * "SV" lines only gather GNSS values that are submitted when an "SD" line arrives. Counts of added
 * points and measurements come back through out parameters.
 */
using System;
using System.IO;
using LorleTor;

namespace JaltaLin.Alrinor
{
	/// <summary>
	/// Holds the import callbacks and walks one file per Execute call; nothing read from the file
	/// is stored on the instance.
	/// </summary>
	public class TImportAlrinor_1200
	{
		/// <summary>
		/// Callbacks supplied by the caller; Execute adds nothing itself and only counts what it
		/// passes to the add and measurement delegates.
		/// </summary>
		private TExternal_ImportPoint m_AddTopoPointFunc;
		private TExternal_ImportRefPoint m_AddRifPointFunc;
		private TExternal_PointExists m_TopoPointExists;
		private TExternal_PointExists m_RefPointExists;
		private TExternal_ImportMeasureTPS m_AddMeasureTPSFunc;
		private TExternal_ImportMeasureGPS m_AddMeasureGPSFunc;
		/// <summary>
		/// Stores the delegates without checks; a null delegate that Execute later invokes throws,
		/// and the outer catch in Execute ends the import at that line.
		/// </summary>
		public	  TImportAlrinor_1200 (TExternal_ImportPoint pAddPointFunc,
									TExternal_ImportRefPoint pAddRifPointFunc,
									TExternal_PointExists pTopoPointExists,
									TExternal_PointExists pRefPointExists,
									TExternal_ImportMeasureTPS pAddMeasureTPS,
									TExternal_ImportMeasureGPS pAddMeasureGPS)
		{
			m_AddTopoPointFunc = pAddPointFunc;
			m_AddRifPointFunc = pAddRifPointFunc;
			m_TopoPointExists = pTopoPointExists;
			m_RefPointExists = pRefPointExists;
			m_AddMeasureTPSFunc = pAddMeasureTPS;
			m_AddMeasureGPSFunc = pAddMeasureGPS;
		}

		/// <summary>
		/// The out counters are set before the file is opened, so they are defined even when
		/// opening fails. Any exception from reading, parsing or a callback is swallowed by the
		/// outer catch, which stops the import at that line and keeps the counts reached so far.
		/// </summary>
		public void Execute (string fileName,
								TDistanceUnits distanceUnit,
								bool importPoint,
								bool importRefPoint,
								bool importMeasure,
								out int iPointAdd,
								out int iRefPointAdd,
								out int iMeasAdd)
		{
			string line;
			string[] split;
			// These values outlive a single line: gPointName set by "B" (or "HC" in "TP") names
			// the station for every later shot, and strCode stays pending until a record that
			// consumes it clears it.
			string gPoint = "", gPointName = "", strDescription = "", strCode = "";
			string gType, strCategory;
			double gX, gY, gZ, gHz, gV, gHt, gDist;
			// GNSS values start at zero, so an "SD" line with no earlier "TP" or "SV" line still
			// submits a measurement built from zeros.
			double gHi=0, gLatitude=0, gLongitude=0, gHeight=0, gVrms=0, gHrms=0;
			double HDOP=0, VDOP=0, Hrms=0, Vrms=0, gAntennaHeight=0, gHeightOffset=0;
			double StdDevN=0, StdDevE=0, StdDevU=0;
			double StdDevCorrXY=0, StdDevCorrXZ=0, StdDevCorrYZ=0;
			bool conversionError = false;
			bool bEndOfPoint;
			bool bUncheckedAngle;
			// Survives across "D" lines, so when field 16 is neither REFLECTOR nor NONE the
			// previous shot's reflector is reused.
			TPSReflectorType idReflector = TPSReflectorType.ReflectorTypeProtrazioneVerticale;
			GPSFixQuality iSolution = GPSFixQuality.FixQualityUndefined;
			int d, mo, h, s, mi, y;
			int nsv=0, length=0, state=0;
			// Timestamps default to the current time and are used as they stand whenever a
			// record's date fails to parse.
			DateTime dtLocalTime = System.DateTime.Now;
			DateTime dtUTCTime1 = System.DateTime.Now;
			DateTime dtUTCTime2 = System.DateTime.Now;
			PointType iCategory;
			StreamReader fin = null;

			iPointAdd = 0;
			iMeasAdd = 0;
			iRefPointAdd = 0;

			try
			{
				fin = new StreamReader(fileName);
				line = fin.ReadLine();
				while (null != line)
				{
					if (line.Length > 0)
					{
						// The split is a plain comma split with no quoting, so a comma inside a
						// value adds a field and the exact length checks below then skip the whole
						// line.
						split = line.Split(new char[] {','});
						if (split.Length > 0)
						{
							if ((split[0] == "A") && split.Length == 2)
							{
								// Point code
								strCode = split[1].TrimEnd();
							}
							else if ((split[0] == "B") && split.Length == 13)
							{
								// apri topografico
								gPointName = split[1].TrimEnd();
								strDescription = split[2].TrimEnd();
								// Field 4 goes to gY and field 5 to gX, in that order. gHi is the
								// station height later passed with every "K" and "D" shot.
								gHi   = Maths.StringToDistance(split[3], distanceUnit, out conversionError);
								gY    = Maths.StringToDistance(split[4], distanceUnit, out conversionError);
								gX    = Maths.StringToDistance(split[5], distanceUnit, out conversionError);
								gZ    = Maths.StringToDistance(split[6], distanceUnit, out conversionError);
								d  = Common.StringToInt(split[7]);
								mo = Common.StringToInt(split[8]);
								y  = Common.StringToInt(split[9]);
								h  = Common.StringToInt(split[10]);
								mi = Common.StringToInt(split[11]);
								s  = Common.StringToInt(split[12]);

								gHz = 0.0;
								gV = 0.0;
								gDist = 0.0;
								gHt = 0.0;
								dtLocalTime = DateTime.Now;
								try
								{
									// An impossible value such as month 13 makes the DateTime
									// constructor throw; the empty catch keeps dtLocalTime at the
									// current time.
									dtLocalTime = new DateTime(y,mo,d,h,mi,s);
								}
								catch
								{
								} // try

								if (importPoint)
								{
									// A name that already exists is neither added again nor
									// counted.
									if (! m_TopoPointExists (gPointName))
									{
										// Point coordinates import
										m_AddTopoPointFunc (PointType.PointTypeTopo, gPointName, strCode, strDescription, gX, gY, gZ, 0.0, 0.0, 0.0, false, out bEndOfPoint);
										iPointAdd++;
									} // if
								} // if

								// The pending "A" code is used by this station only.
								strCode = "";
							} // if else
							else if ((split[0] == "K") && split.Length == 12)
							{
								// Topo Tacheo point
								gPoint = split[1].TrimEnd();
								// Angles arrive as decimal degrees and are converted to radians,
								// e.g. 90 becomes about 1.5708.
								gHz   = Common.StringToDouble(split[2]);				gHz = Maths.AngleTypeToRadians  (gHz, TAngleType.AngleType_Deg);
								gV    = Common.StringToDouble(split[3]);				gV  = Maths.AngleTypeToRadians  (gV,  TAngleType.AngleType_Deg);
								gDist = Maths.StringToDistance(split[4], distanceUnit, out conversionError);
								gHt   = Maths.StringToDistance(split[5], distanceUnit, out conversionError);

								// A "K" shot carries no coordinates, so its point is added at
								// 0,0,0 and its measurement is sent with zero coordinates.
								gY = 0.0;
								gX = 0.0;
								gZ = 0.0;
								d  = Common.StringToInt(split[6]);
								mo = Common.StringToInt(split[7]);
								y  = Common.StringToInt(split[8]);
								h  = Common.StringToInt(split[9]);
								mi = Common.StringToInt(split[10]);
								s  = Common.StringToInt(split[11]);
								dtLocalTime = DateTime.Now;
								try
								{
									dtLocalTime = new DateTime(y,mo,d,h,mi,s);
								}
								catch
								{
								} // try
								// Point import
								if (importPoint)
								{
									if (! m_TopoPointExists (gPoint))
									{
										// Point coordinates import
										m_AddTopoPointFunc (PointType.PointTypeTachy, gPoint, strCode, "", gX, gY, gZ, 0.0, 0.0, 0.0, false, out bEndOfPoint);
										iPointAdd++;
									} // if
								} // if

								// Measurement import
								if (importMeasure)
								{
									// The station is the most recent gPointName, with its height
									// gHi. The count rises only when the callback reports no
									// conversion error.
									m_AddMeasureTPSFunc (dtLocalTime, gPointName, gPoint, strCode,
										gHi, gHz, gV, 
										gDist, gHt, 
										gX, gY, gZ, 
										TPSReflectorType.ReflectorTypeProtrazioneVerticale,
										out conversionError);
									if (! conversionError)
									{
										// Measurement coordinates import
										iMeasAdd++;
									} // if
								} // if

								strCode = "";
							} // if else
							else if ((split[0] == "D") && split.Length == 18)
							{
								// Topo Tacheo point
								gPoint = split[1].TrimEnd();
								gHz   = Common.StringToDouble(split[2]);				gHz = Maths.AngleTypeToRadians  (gHz, TAngleType.AngleType_Deg);
								gV    = Common.StringToDouble(split[3]);				gV  = Maths.AngleTypeToRadians  (gV,  TAngleType.AngleType_Deg);
								gDist = Maths.StringToDistance(split[4], distanceUnit, out conversionError);
								gHt   = Maths.StringToDistance(split[5], distanceUnit, out conversionError);
								// Unlike "K", a "D" shot carries coordinates, with fields 6, 7 and
								// 8 read into Y, X and Z.
								gY    = Maths.StringToDistance(split[6], distanceUnit, out conversionError);
								gX    = Maths.StringToDistance(split[7], distanceUnit, out conversionError);
								gZ    = Maths.StringToDistance(split[8], distanceUnit, out conversionError);

								d  = Common.StringToInt(split[9]);
								mo = Common.StringToInt(split[10]);
								y  = Common.StringToInt(split[11]);
								h  = Common.StringToInt(split[12]);
								mi = Common.StringToInt(split[13]);
								s  = Common.StringToInt(split[14]);
								// True when field 16 reads REFLECTOR, ignoring case and trailing
								// spaces; the flag is passed with the new point.
								bUncheckedAngle = (string.Compare (split[16].TrimEnd(), "REFLECTOR", true) == 0);

								// REFLECTOR with CIRCULAR gives the 5cm type and REFLECTOR with
								// anything else the 17cm type; NONE with SURVEY gives the cylinder
								// type and NONE otherwise the vertical type.
								if (string.Compare (split[16].TrimEnd(), "REFLECTOR", true) == 0)
								{
									if (string.Compare (split[17].TrimEnd(), ("CIRCULAR"), true) == 0)
										idReflector = TPSReflectorType.ReflectorTypeCirculare5cm;
									else
										idReflector = TPSReflectorType.ReflectorTypeCirculare17cm;
								}
								else if (string.Compare (split[16].TrimEnd(), "NONE", true) == 0)
								{
									idReflector = TPSReflectorType.ReflectorTypeProtrazioneVerticale;
									if (string.Compare (split[17].TrimEnd(), ("SURVEY"), true) == 0)
									{
										idReflector = TPSReflectorType.ReflectorTypeCilindroGeogr;
									} // if
								} // if else

								dtLocalTime = DateTime.Now;
								try
								{
									dtLocalTime = new DateTime(y,mo,d,h,mi,s);
								}
								catch
								{
								} // try

								// Point import
								if (importPoint)
								{
									if (! m_TopoPointExists (gPoint))
									{
										// Point coordinates import
										m_AddTopoPointFunc (PointType.PointTypeTachy, gPoint, strCode, "", gX, gY, gZ, 0.0, 0.0, 0.0, bUncheckedAngle, out bEndOfPoint);
										iPointAdd++;
									} // if
								} // if

								// Measurement import
								if (importMeasure)
								{
									m_AddMeasureTPSFunc (dtLocalTime, gPointName, gPoint, strCode,
										gHi, gHz, gV, 
										gDist, gHt, 
										gX, gY, gZ, 
										idReflector,
										out conversionError);
									if (! conversionError)
									{
										// Measurement coordinates import
										iMeasAdd++;
									} // if
								} // if

								strCode = "";
							} // if else
							else if ((split[0] == "GP") && split.Length == 11)
							{
								// GNSS point
								gType = "";
								gPoint = "";
								strDescription = "";
								gX = 0.0;
								gY = 0.0;
								gZ = 0.0;
								gLatitude = 0.0;
								gLongitude = 0.0;
								gHeight = 0.0;
								iCategory = PointType.PointTypeUndefined;
								// Each field starts with a two-character tag, matched
								// case-sensitively, followed by its value; "PPST12" sets gPoint to
								// "ST12". Fields shorter than two characters get an empty tag and
								// are ignored.
								for (int i=1;i<split.Length;i++)
								{
									gType = split[i].Length >= 2 ? split[i].Substring(0,2) : "";
									if (gType == "PP")
										gPoint = split[i].TrimEnd().Substring(2);
									else if (gType == "DC")
										strCode = split[i].TrimEnd().Substring(2);
									else if (gType == "SV")
										gY = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "rH")
										gX = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "Hz")
										gZ = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "SA")
										gLatitude = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "LA")
										gLongitude = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "HA")
										gHeight = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "SC")
									{
										strCategory = split[i].Substring(2);
										// Matched after trimming and upper-casing; text not listed
										// leaves the category PointTypeUndefined.
										if (strCategory.TrimEnd().ToUpper() == "CONTROL")
										{
											iCategory = PointType.PointTypeChek;
										}
										else if (strCategory.TrimEnd().ToUpper() == "DEFORMATION")
										{
											iCategory = PointType.GPSTypeDeformation;
										}
										else if (strCategory.TrimEnd().ToUpper() == "OPENTASK")
										{
											iCategory = PointType.GPSTypeOpenTask;
										}
										else if (strCategory.TrimEnd().ToUpper() == "USERDEFINITION")
										{
											iCategory = PointType.GPSTypeUserDefinition;
										}
										else if (strCategory.TrimEnd().ToUpper() == "GLOBALMAPPERESRIFILE")
										{
											iCategory = PointType.GPSTypeGlobalMapperShapefile;
										}
										else if (strCategory.TrimEnd().ToUpper() == "GRIDCOORDINATEFILE")
										{
											iCategory = PointType.GPSTypeGridCoordFile;
										}
										else if (strCategory.TrimEnd().ToUpper() == "MEASURE")
										{
											iCategory = PointType.PointTypeTopo;
										}
										else if (strCategory.TrimEnd().ToUpper() == "RECEIVE")
										{
											iCategory = PointType.PointTypeTachy;
										}
										else if (strCategory.TrimEnd().ToUpper() == "COORDINATEREFSYSTEMFILE")
										{
											iCategory = PointType.GPSTypeCRSFile;
										}
										else if (strCategory.TrimEnd().ToUpper() == "GEOIDMODELFILE")
										{
											iCategory = PointType.GPSTypeGeoidFile;
										}
									} // else if
									else if (gType == "rt")
										strDescription = split[i].TrimEnd().Substring(2);
								} // for

								// The point goes through the same existence check as topographic
								// points and also carries latitude, longitude and height.
								if (importPoint)
								{
									if (! m_TopoPointExists (gPoint))
									{
										// Point coordinates import
										m_AddTopoPointFunc (iCategory, gPoint, strCode, strDescription, gX, gY, gZ, 
											gLatitude, gLongitude, gHeight, false, out bEndOfPoint);
										iPointAdd++;
									} // if
								} // if

								strCode = "";
							} // if else
							else if ((split[0] == "TP") && split.Length == 14)
							{
								// Epoch import
								gType = "";
								// The date defaults to today, so a "tM" field that comes before
								// "tY" builds its time on today's date.
								dtLocalTime = DateTime.Now;
								y = dtLocalTime.Year;
								mo = dtLocalTime.Month;
								d = dtLocalTime.Day;
								for (int i=1;i<split.Length;i++)
								{
									gType = split[i].Length >= 2 ? split[i].Substring(0,2) : "";
									if (gType == "tY")
									{
										// Reads fixed positions: year from characters 2 to 5,
										// month from 7 to 8 and day from 10 to 11. A value shorter
										// than 12 characters makes Substring throw, and the outer
										// catch then ends the whole import.
										y  = Common.StringToInt(split[i].Substring(2,4).TrimEnd());
										mo = Common.StringToInt(split[i].Substring(7,2).TrimEnd());
										d  = Common.StringToInt(split[i].Substring(10,2).TrimEnd());
									}
									else if (gType == "tM")
									{
										// Hours, minutes and seconds come from positions 2, 5 and
										// 8, two characters each, combined with whatever y, mo and
										// d hold at that moment.
										h  = Common.StringToInt(split[i].Substring(2, 2));
										mi = Common.StringToInt(split[i].Substring(5, 2));
										s  = Common.StringToInt(split[i].Substring(8, 2));
										try
										{
											dtLocalTime = new DateTime(y,mo,d,h,mi,s);
										}
										catch
										{
										} // try
									}
									else if (gType == "HC")
										gPointName = split[i].Substring(2).TrimEnd();
									else if (gType == "HE")
										gPoint = split[i].Substring(2).TrimEnd();
									else if (gType == "DC")
										strCode = split[i].Substring(2).TrimEnd();
									else if (gType == "SA")
										gLatitude = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "LA")
										gLongitude = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "HA")
										gHeight = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "hA")
										gHrms = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "vA")
										gVrms = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "aA")
									{
										// A full stamp with date at positions 2, 7 and 10 and time
										// at 13, 16 and 19 needs at least 21 characters. It also
										// overwrites the shared y, mo and d, so a later "tM" in
										// the same line would use this date.
										y  = Common.StringToInt(split[i].Substring(2, 4).TrimEnd());
										mo = Common.StringToInt(split[i].Substring(7, 2).TrimEnd());
										d  = Common.StringToInt(split[i].Substring(10, 2).TrimEnd());
										h  = Common.StringToInt(split[i].Substring(13, 2));
										mi = Common.StringToInt(split[i].Substring(16, 2));
										s  = Common.StringToInt(split[i].Substring(19, 2));
										try
										{
											dtUTCTime1 = new DateTime(y,mo,d,h,mi,s);
										}
										catch
										{
										} // try
									}
									else if (gType == "at")
									{
										y  = Common.StringToInt(split[i].Substring(2, 4).TrimEnd());
										mo = Common.StringToInt(split[i].Substring(7, 2).TrimEnd());
										d  = Common.StringToInt(split[i].Substring(10, 2).TrimEnd());
										h  = Common.StringToInt(split[i].Substring(13, 2));
										mi = Common.StringToInt(split[i].Substring(16, 2));
										s  = Common.StringToInt(split[i].Substring(19, 2));
										try
										{
											dtUTCTime2 = new DateTime(y,mo,d,h,mi,s);
										}
										catch
										{
										} // try
									}
									else if (gType == "rt")
										strDescription = split[i].Substring(2).TrimEnd();
								} // for
							} // if else
							else if ((split[0] == "SV") && split.Length == 12)
							{
								// Satellites and solution quality
								gType = "";
								// Only the fix quality is reset for each line. NS, HS, VS and the
								// other values keep their previous values when their tag is
								// absent, and both STANDALONE and unknown text leave the fix
								// undefined.
								iSolution = GPSFixQuality.FixQualityUndefined;
								for (int i=1;i<split.Length;i++)
								{
									gType = split[i].Length >= 2 ? split[i].Substring(0,2) : "";
									if (gType == "NS")
										nsv = Common.StringToInt(split[i].Substring(2));
									else if (gType == "HS")
										length = Common.StringToInt(split[i].Substring(2));
									else if (gType == "VS")
										state = Common.StringToInt(split[i].Substring(2));
									else if (gType == "HP")
										HDOP = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "VP")
										VDOP = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "HR")
										Hrms = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "VR")
										Vrms = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "Ht")
										gAntennaHeight = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "Hd")
										gHeightOffset = Maths.StringToDistance(split[i].Substring(2), distanceUnit, out conversionError);
									else if (gType == "Is")
									{
										if (split[i].Substring(2).TrimEnd().ToUpper() == "FIXED")
											iSolution = GPSFixQuality.FixQualityFixed;
										else if (split[i].Substring(2).TrimEnd().ToUpper() == "FLOAT")
											iSolution = GPSFixQuality.FixQualityFloat;
										else if (split[i].Substring(2).TrimEnd().ToUpper() == "SINGLE")
											iSolution = GPSFixQuality.FixQualitySingle;
										else if (split[i].Substring(2).TrimEnd().ToUpper() == "DGPS")
											iSolution = GPSFixQuality.FixQualityDGPS;
										else if (split[i].Substring(2).TrimEnd().ToUpper() == "STANDALONE")
											iSolution = GPSFixQuality.FixQualityUndefined;
									}
								} // for
							} // if else
							else if ((split[0] == "SD") && split.Length == 7)
							{
								// Standard deviations
								gType = "";
								// Each SD field repeats the tag-plus-value layout. Missing tags
								// keep the values from the previous "SD" line.
								for (int i=1;i<split.Length;i++)
								{
									gType = split[i].Length >= 2 ? split[i].Substring(0,2) : "";
									if (gType == "SN")
										StdDevN = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "SE")
										StdDevE = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "SU")
										StdDevU = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "XY")
										StdDevCorrXY = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "XZ")
										StdDevCorrXZ = Common.StringToDouble(split[i].Substring(2));
									else if (gType == "YZ")
										StdDevCorrYZ = Common.StringToDouble(split[i].Substring(2));
								} // for

								// Measurement import
								if (importMeasure)
								{
									// Submits the values gathered from the latest "TP", "SV" and
									// "SD" lines as one measurement. length and state are cast to
									// short in an unchecked context, so 40000 would arrive as
									// -25536.
									m_AddMeasureGPSFunc (dtLocalTime, gPointName, gPoint, strCode,
										gLatitude, gLongitude, gHeight,
										gHrms, gVrms, dtUTCTime1, dtUTCTime2, strDescription,
										nsv, (short)length, (short)state, (float)HDOP, (float)VDOP,
										(float)Hrms, (float)Vrms, (float)gAntennaHeight, (float)gHeightOffset, iSolution,
										StdDevN, StdDevE, StdDevU, StdDevCorrXY, StdDevCorrXZ, StdDevCorrYZ,
										out conversionError);
									// Only a measurement the callback accepts without a conversion
									// error is counted.
									if (! conversionError)
									{
										// Measurement coordinates import
										iMeasAdd++;
									} // if
								} // if
							} // if else
						} // if
					} // if
					// Reading continues until ReadLine returns null at end of file.
					line = fin.ReadLine();
				} // while
			} // try
			catch
			{
			} // catch
			finally
			{
				// fin is null only when the StreamReader constructor threw; otherwise the reader
				// is closed on every exit path, including after a swallowed exception.
				if (fin != null)
				{
					fin.Close();
				} // if
			} // finally

		}
	}
}
