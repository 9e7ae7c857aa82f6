/*
 * Reads a LandXML file and hands its stations, observations and coordinate points to
 * caller-supplied callbacks, which add, test for or update points and measures. Execute loads the
 * file, reads the unit declaration into two fields, then reads the first Survey element and then
 * all CgPoints elements, as requested. Every distance and angle is converted through those unit
 * fields, so the units must be read before anything else. Survey setups add station and target
 * points and one measure per observation. CgPoints add reference points, or add or update
 * topographic points. Running the survey first means that a CgPoint named like a station or target
 * already added takes the update path.
 */
using System;
using System.Xml;
using LorleTor;

namespace JaltaLin.LandXml
{
    /// <summary>
    /// Importa punti e misure da file LandXML
    /// </summary>
    public class TImportLandXML
    {
        /// <summary>
        /// Callbacks supplied by the caller: add a topographic point, add a reference point, add a
        /// TPS measure, test whether a topographic or a reference point exists, and update a
        /// topographic point.
        /// </summary>
        private TExternal_ImportPoint m_AddTopoPointFunc = null;
        private TExternal_ImportRefPoint m_AddRifPointFunc = null;
        private TExternal_ImportMeasureTPS m_AddMeasureFunc = null;
        private TExternal_PointExists m_TopoPointExists = null;
        private TExternal_PointExists m_RefPointExists = null;
        private TExternal_UpdatePoint m_UpdateTopoPoint = null;

        /// <summary>
        /// Defaults of meters and gon, replaced only by a unit attribute found in the file; the
        /// values stay on the instance, so a later Execute on a file without that attribute keeps
        /// the previous file's units.
        /// </summary>
        private TDistanceUnits m_linearUnit = TDistanceUnits.m;
        private TAngleType m_angleUnit = TAngleType.atGon;

        /// <summary>
        /// Crea l'importatore
        /// </summary>
        /// <param name="pAddPointFunc">Referenza per importa punti topografici</param>
        /// <param name="pAddRifPointFunc">Referenza per importa punti di riferimento</param>
        /// <param name="pAddMeasureFunc">Referenza per importa misure</param>
        /// <param name="pTopoPointExists">Referenza per testa se esiste un punto topografico</param>
        /// <param name="pRefPointExists">Referenza per testa se esiste un punto di riferimento</param>
        /// <param name="pUpdateTopoPoint">Referenza per aggiornare un punto topografico</param>
        public TImportLandXML(TExternal_ImportPoint pAddPointFunc,
                              TExternal_ImportRefPoint pAddRifPointFunc,
                              TExternal_ImportMeasureTPS pAddMeasureFunc,
                              TExternal_PointExists pTopoPointExists,
                              TExternal_PointExists pRefPointExists,
                              TExternal_UpdatePoint pUpdateTopoPoint)
        {
            m_AddTopoPointFunc = pAddPointFunc;
            m_AddRifPointFunc = pAddRifPointFunc;
            m_AddMeasureFunc = pAddMeasureFunc;
            m_TopoPointExists = pTopoPointExists;
            m_RefPointExists = pRefPointExists;
            m_UpdateTopoPoint = pUpdateTopoPoint;
        }

        /// <summary>
        /// Execute importation
        /// </summary>
        /// <param name="fileName">File da importare</param>
        /// <param name="importPoint">Importa i punti</param>
        /// <param name="importRefPoint">Importa i punti di riferimento</param>
        /// <param name="importMeasure">Importa le misure</param>
        /// <param name="iPointAdd">Numero di punti importati</param>
        /// <param name="iRefPointAdd">Numero di punti di riferimento importati</param>
        /// <param name="iMeasAdd">Numero di misure importati</param>
        public void Execute(string fileName,
                            bool importPoint,
                            bool importRefPoint,
                            bool importMeasure,
                            ref int iPointAdd,
                            ref int iRefPointAdd,
                            ref int iMeasAdd)
        {
            // A missing file does nothing and leaves the counters as the caller passed them.
            if (System.IO.File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the file
                // refers to.
                doc.XmlResolver = null;
                // Any exception from loading or reading ends the import without a message, and the
                // counters keep whatever was added before it.
                try
                {
                    doc.Load(fileName);
                    // Must come before the readers below, because Distance2Value and Angle2Value
                    // read the unit fields it sets.
                    ReadUnits(doc);
                    if (importMeasure)
                    {
                        // The survey is read before the CgPoints, so stations and targets it adds
                        // already exist when same-named CgPoints are reached.
                        ReadSurvey(doc, m_angleUnit, ref iPointAdd, ref iMeasAdd);
                    }

                    if (importPoint || importRefPoint)
                    {
                        ReadCGPoints(doc, importPoint, importRefPoint, ref iPointAdd, ref iRefPointAdd);
                    }

                }
                catch
                {
                }
            }
        }

        private void ReadUnits(XmlDocument doc)
        {
            // Only the first Units element and its first child node are used.
            XmlNodeList nodeUnits = doc.GetElementsByTagName("Units");

            if (nodeUnits != null && nodeUnits.Count > 0)
            {
                if (nodeUnits[0].ChildNodes.Count > 0)
                {
                    // The first child is taken as the unit element whatever its name, Metric or
                    // Imperial.
                    XmlNode node_Imperial = nodeUnits[0].ChildNodes[0]; ;

                    XmlNode attr = node_Imperial.Attributes.GetNamedItem("linearUnit");
                    if (attr != null)
                    {
                        // Only the exact value "foot" selects feet, and any other value selects
                        // meters; if the attribute is missing, the current unit stays.
                        if (attr.Value == "foot")
                        {
                            m_linearUnit = TDistanceUnits.ft;
                        }
                        else
                        {
                            m_linearUnit = TDistanceUnits.m;
                        }
                    }

                    // As with the linear unit, a missing angularUnit attribute keeps the current
                    // angle unit.
                    attr = node_Imperial.Attributes.GetNamedItem("angularUnit");
                    if (attr != null)
                    {
                        // The first three checks match exact lower case, "grads", "radians" and
                        // "decimal deg". Only DMS is compared without regard to case, and any
                        // other value, such as "decimal degrees", becomes degrees.
                        if (attr.Value == "grads")
                        {
                            m_angleUnit = TAngleType.atGon;
                        }
                        else if (attr.Value == "radians")
                        {
                            m_angleUnit = TAngleType.atRadians;
                        }
                        else if (attr.Value == "decimal deg")
                        {
                            m_angleUnit = TAngleType.atDecimalDegree;
                        }
                        else if (attr.Value.ToUpper() == "DMS")
                        {
                            m_angleUnit = TAngleType.atSexagesimalDMS;
                        }
                        else
                        {
                            m_angleUnit = TAngleType.atSexagesimalDegree;
                        }
                    }
                }
            }
        }

        private double Distance2Value(string sValue)
        {
            bool bError;
            // Converts with the unit read by ReadUnits; the error flag is not checked, so whatever
            // value StringToDistance returns is used.
            return Maths.StringToDistance(sValue, m_linearUnit, out bError);
        }

        private double Angle2Value(string sValue)
        {
            bool bError;
            // Converts with the angle unit read by ReadUnits, as a counter-clockwise angle; as
            // above, the error flag is not checked.
            return Maths.StringToAngle(sValue, m_angleUnit, TAngleDirection.atCounterClockwise, false, out bError);
        }

        /// <summary>
        /// Reads a latitude or longitude written as degrees, a separator, two minute digits and two
        /// optional second digits, and returns radians. For example, "45.3015" gives 45 + 30/60 +
        /// 15/3600 = 45.504166... degrees, and a value without a separator is read as plain
        /// degrees.
        /// </summary>
        private double LatLong2Value(string sValue)
        {
            double degree = 0;
            double min = 0;
            double sec = 0;

            bool bOk = false;
            int segno = 1;

            string s;

            int iStart = 0;
            // A '-' anywhere sets the fallback sign, and each '.' or ',' resets the degree part to
            // the text before it, so with more than one separator the last one decides.
            for (int i = 0; i < sValue.Length; i++)
            {
                if (sValue[i] == '-')
                {
                    segno = -1;
                }
                else if (sValue[i] == '.' || sValue[i] == ',')
                {
                    degree = Convert.ToDouble(sValue.Substring(0, i));
                    iStart = i + 1;
                    bOk = true;
                }
            }

            if (bOk)
            {
                s = sValue.Substring(iStart, sValue.Length - iStart);
                // At least two digits must follow the separator; when more follow, the next two
                // are seconds, so at least four are then needed, and any digits after them are
                // ignored.
                min = Convert.ToDouble(s.Substring(0, 2));

                if (s.Length > 2)
                {
                    sec = Convert.ToDouble(s.Substring(2, 2));
                }
            }

            if (!bOk)
            {
                // A value with no separator is converted as a whole, as decimal degrees.
                degree = Convert.ToDouble(sValue);
                bOk = true;
            }

            if (bOk)
            {
                // The sign of the degree part is applied to minutes and seconds; segno is needed
                // when the degrees are zero, e.g. "-0.3000" gives degree = 0, sig taken from segno
                // = -1, so the result is -0.5 degrees.
                int sig = Math.Sign(degree);
                if (sig == 0)
                {
                    sig = segno;
                }

                // For example, "-12.3000" gives degree = -12 and sig = -1, so -12 - 30/60 = -12.5
                // degrees, then converted to radians.
                degree = Maths.DegreesToRadians(degree + min / 60 * sig + sec / 3600 * sig);
            }

            return degree;
        }

        /// <summary>
        /// The file order is northing, easting, elevation, so the first value goes to Y and the
        /// second to X. The text is split on any run of whitespace, with empty parts dropped,
        /// and a missing value leaves the matching coordinate at 0. Four or more parts
        /// still return true, with every coordinate 0.
        /// </summary>
        private bool ReadCoords(string sCoords, out double dX, out double dY, out double dZ)
        {
            dX = 0;
            dY = 0;
            dZ = 0;

            // A null separator array splits on whitespace.
            string[] splitString = (string[])sCoords.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

            // An empty text or a single value returns false with all three coordinates 0; the
            // callers do not test the result, so such a point keeps zero coordinates.
            if (splitString.Length >= 2)
            {
                if (splitString.Length == 2)
                {
                    if (splitString[0] != "")
                    {
                        dY = Distance2Value(splitString[0]);
                    }

                    if (splitString[1] != "")
                    {
                        dX = Distance2Value(splitString[1]);

                    }
                }
                else if (splitString.Length == 3)
                {
                    if (splitString[0] != "")
                    {
                        dY = Distance2Value(splitString[0]);
                    }

                    if (splitString[1] != "")
                    {
                        dX = Distance2Value(splitString[1]);
                    }

                    if (splitString[2] != "")
                    {
                        dZ = Distance2Value(splitString[2]);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Every element child of every CgPoints element is treated as a point, whatever its element name.
        /// Non-element children, such as comment nodes, are skipped.
        /// </summary>
        private void ReadCGPoints(XmlDocument doc,
                                  bool importPoint,
                                  bool importRefPoint,
                                  ref int iPointAdd,
                                  ref int iRefPointAdd)
        {
            XmlNodeList nodeCPoints;
            XmlNode attr;

            bool bError = false;

            // Collects CgPoints elements at any depth, and the loop below reads every one of them.
            nodeCPoints = doc.GetElementsByTagName("CgPoints");

            if (nodeCPoints != null)
            {
                for (int nC = 0; nC < nodeCPoints.Count; nC++)
                {
                    XmlNode nodeParent = (XmlNode)nodeCPoints.Item(nC);

                    // This flag is reset for each point, so a point without a name skips only
                    // that point.
                    bool bAnyError = false;
                    for (int i = 0; i < nodeParent.ChildNodes.Count; i++)
                    {
                        XmlNode node = (XmlNode)nodeParent.ChildNodes.Item(i);
                        if (node.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        bAnyError = false;

                        LandXML.TCgPoint cgPoint = new LandXML.TCgPoint();
                        cgPoint.Reset();

                        // A point without a name is skipped completely: the later attributes are
                        // not read, nothing is added, and nothing is reported.
                        attr = node.Attributes.GetNamedItem("name");
                        if (attr != null)
                        {
                            // CheckPointName returns the name unchanged.
                            cgPoint.Name = CheckPointName(attr.Value);
                        }
                        else
                        {
                            bAnyError = true;
                        }

                        attr = node.Attributes.GetNamedItem("code");
                        if (attr != null && !bAnyError)
                        {
                            cgPoint.Code = attr.Value;
                        }

                        attr = node.Attributes.GetNamedItem("desc");
                        if (attr != null && !bAnyError)
                        {
                            cgPoint.Desc = attr.Value;
                        }

                        attr = node.Attributes.GetNamedItem("crdStatus");
                        if (attr != null && !bAnyError)
                        {
                            // The status is compared without regard to case; datum, control and
                            // check all make a reference point, and any other status makes a
                            // topographic point.
                            if (attr.Value.ToUpper() == "DATUM" || attr.Value.ToUpper() == "CONTROL" || attr.Value.ToUpper() == "CHECK")
                            {
                                cgPoint.IsDatum = true;
                            }
                            else
                            {
                                cgPoint.IsDatum = false;
                            }
                        }

                        if (!bAnyError)
                        {
                            // Coordinates come from the element text in Y X Z order; text with
                            // fewer than two values leaves them at 0.
                            ReadCoords(node.InnerText, out cgPoint.X, out cgPoint.Y, out cgPoint.Z);
                        }

                        attr = node.Attributes.GetNamedItem("lat");
                        if (attr != null && !bAnyError)
                        {
                            // Latitude and longitude are stored in radians through LatLong2Value.
                            cgPoint.Lat = LatLong2Value(attr.Value);
                        }

                        attr = node.Attributes.GetNamedItem("lon");
                        if (attr != null && !bAnyError)
                        {
                            cgPoint.Lon = LatLong2Value(attr.Value);
                        }

                        attr = node.Attributes.GetNamedItem("elevation");
                        if (attr != null && !bAnyError)
                        {
                            // Elevation is converted in the file's linear unit, like the
                            // coordinates.
                            cgPoint.Height = Distance2Value(attr.Value);
                        }

                        if (!bAnyError)
                        {
                            if (cgPoint.IsDatum)
                            {
                                if (importRefPoint)
                                {
                                    // A reference point is added only if no reference point of
                                    // that name exists; an existing one is left unchanged and is
                                    // not counted.
                                    if (!this.m_RefPointExists(cgPoint.Name))
                                    {
                                        m_AddRifPointFunc(cgPoint.Name,
                                                          cgPoint.Code,
                                                          cgPoint.Desc,
                                                          cgPoint.X,
                                                          cgPoint.Y,
                                                          cgPoint.Z,
                                                          cgPoint.Lat,
                                                          cgPoint.Lon,
                                                          cgPoint.Height,
                                                          out bError);
                                        if (!bError)
                                        {
                                            iRefPointAdd = iRefPointAdd + 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (importPoint)
                                {
                                    // A topographic point is added and counted when new; if one of
                                    // that name exists it is updated instead, updates are not
                                    // counted, and their error flag is not used.
                                    if (!this.m_TopoPointExists(cgPoint.Name))
                                    {
                                        m_AddTopoPointFunc(PointType.ptTopographic,
                                                           cgPoint.Name,
                                                           cgPoint.Code,
                                                           cgPoint.Desc,
                                                           cgPoint.X,
                                                           cgPoint.Y,
                                                           cgPoint.Z,
                                                           cgPoint.Lat,
                                                           cgPoint.Lon,
                                                           cgPoint.Height,
                                                           false,
                                                           out bError);

                                        if (!bError)
                                        {
                                            iPointAdd = iPointAdd + 1;
                                        }
                                    }
                                    else
                                    {
                                        m_UpdateTopoPoint(PointType.ptTopographic,
                                                          cgPoint.Name,
                                                          cgPoint.Code,
                                                          cgPoint.Desc,
                                                          cgPoint.X,
                                                          cgPoint.Y,
                                                          cgPoint.Z,
                                                          cgPoint.Lat,
                                                          cgPoint.Lon,
                                                          cgPoint.Height,
                                                          false,
                                                          out bError);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one BacksightObs element into a TRawObservation. bError is the calling setup's
        /// flag: a Source without a name sets it, and once it is set, later Source coordinates in
        /// the same setup are not read.
        /// </summary>
        private LandXML.TRawObservation ReadRawObservation(XmlNode node, TAngleType angleType, ref bool bError)
        {
            LandXML.TRawObservation obs = new LandXML.TRawObservation();

            obs.Reset();

            XmlNode obsAttr = node.Attributes.GetNamedItem("targetRodHeight");
            if (obsAttr != null)
            {
                obs.TargetHeight = Distance2Value(obsAttr.Value);
            }

            obsAttr = node.Attributes.GetNamedItem("horizAngle");
            if (obsAttr != null)
            {
                // DMS angles use their own DDMMSS parser; every other unit goes through
                // Angle2Value.
                if (angleType == TAngleType.atSexagesimalDMS)
                {
                    obs.HA = InstrumentsFormat.StringAngleDDMMSSToRad(obsAttr.Value);
                }
                else
                {
                    obs.HA = Angle2Value(obsAttr.Value);
                }
            }

            obsAttr = node.Attributes.GetNamedItem("verticalAngle");
            if (obsAttr != null)
            {
                if (angleType == TAngleType.atSexagesimalDMS)
                {
                    obs.VA = InstrumentsFormat.StringAngleDDMMSSToRad(obsAttr.Value);
                }
                else
                {
                    obs.VA = Angle2Value(obsAttr.Value);
                }
            }

            obsAttr = node.Attributes.GetNamedItem("slopeDistance");
            if (obsAttr != null)
            {
                obs.SD = Distance2Value(obsAttr.Value);
            }

            obsAttr = node.Attributes.GetNamedItem("measurementTime");
            if (obsAttr != null)
            {
                // The time is read after the 'T' is replaced with a space, and may carry
                // fractional seconds or a time-zone suffix.
                obs.dtaMeas = DateTime.Parse(obsAttr.Value.Replace("T", " "), System.Globalization.CultureInfo.InvariantCulture);
            }

            // Child names are matched without regard to case; Source gives the target name and
            // coordinates, and Event can carry the reflectorless flag.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlNode n = (XmlNode)node.ChildNodes.Item(i);
                if (n.Name.ToUpper() == "SOURCE")
                {
                    XmlNode attr = n.Attributes.GetNamedItem("name");
                    if (attr != null)
                    {
                        obs.PointName = CheckPointName(attr.Value);
                    }
                    else
                    {
                        // Setting the shared flag makes ReadSurvey drop the whole setup, including
                        // observations already read.
                        bError = true;
                    }

                    if (!bError)
                    {
                        ReadCoords(n.InnerText, out obs.X, out obs.Y, out obs.Z);
                    }
                }
                else if (n.Name.ToUpper() == "EVENT")
                {
                    for (int e = 0; e < n.ChildNodes.Count; e++)
                    {
                        XmlNode nE = (XmlNode)n.ChildNodes.Item(e);
                        if (nE.Name.ToUpper() == "INFORMATION")
                        {
                            XmlNode attr = nE.Attributes.GetNamedItem("type");
                            if (attr != null)
                            {
                                // The type string is compared, without regard to case, with the
                                // value exactly as written here.
                                if (attr.Value.ToUpper() == "SOURCEPROPERTES")
                                {
                                    attr = nE.Attributes.GetNamedItem("reflLess");
                                    if (attr != null)
                                    {
                                        // Any capitalisation of "true" sets reflectorless, and any
                                        // other value clears it.
                                        obs.ReflectorLess = attr.Value.ToUpper() == "TRUE";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return obs;
        }

        private void ReadSurvey(XmlDocument doc,
                                TAngleType angleType,
                                ref int iPointAdd,
                                ref int iMeasAdd)
        {
            // Only the first Survey element is read.
            XmlNodeList nodeSurvey = doc.GetElementsByTagName("Survey");

            if (nodeSurvey != null)
            {
                // This has its own catch, so a failure in the survey stops only the survey, and
                // Execute still reads the CgPoints.
                try
                {
                    XmlNode attr;
                    // This flag is reset for each InstrSet element, so a faulty setup skips
                    // only itself.
                    bool bAnyError = false;
                    bool bError = false;
                    XmlNode nodeParent_Survey = null;

                    if (nodeSurvey.Count > 0)
                    {
                        nodeParent_Survey = (XmlNode)nodeSurvey[0];
                    }

                    if (nodeParent_Survey != null)
                    {
                        for (int i = 0; i < nodeParent_Survey.ChildNodes.Count; i++)
                        {
                            XmlNode nodeParent_InstrSet = (XmlNode)nodeParent_Survey.ChildNodes.Item(i);
                            // Only children named InstrSet, in any case, are read as setups; other
                            // children are skipped.
                            if (nodeParent_InstrSet.Name.ToUpper() == "InstrSet".ToUpper())
                            {
                                LandXML.TInstrumentSetup i_Setup = new LandXML.TInstrumentSetup();
                                i_Setup.Reset();
                                bAnyError = false;

                                attr = nodeParent_InstrSet.Attributes.GetNamedItem("stn");
                                if (attr != null)
                                {
                                    // A setup without a stn attribute is marked faulty, which
                                    // drops it at the check below.
                                    i_Setup.StationName = CheckPointName(attr.Value);
                                }
                                else
                                {
                                    bAnyError = true;
                                }

                                attr = nodeParent_InstrSet.Attributes.GetNamedItem("height");
                                if (attr != null)
                                {
                                    i_Setup.InstrumentHeight = Distance2Value(attr.Value);
                                }

                                // A setup child can be Coordinates, a Backsights container of
                                // BacksightObs elements, or a BacksightObs placed directly under
                                // the setup.
                                for (int iC = 0; iC < nodeParent_InstrSet.ChildNodes.Count; iC++)
                                {
                                    XmlNode node = (XmlNode)nodeParent_InstrSet.ChildNodes.Item(iC);

                                    if (node.Name.ToUpper() == "Coordinates".ToUpper())
                                    {
                                        if (!bAnyError)
                                        {
                                            // Coordinates are read only while the station name is
                                            // present and no observation has set the flag.
                                            ReadCoords(node.InnerText, out i_Setup.X, out i_Setup.Y, out i_Setup.Z);
                                        }

                                    }
                                    else if (node.Name.ToUpper() == "Backsights".ToUpper())
                                    {
                                        for (int t = 0; t < node.ChildNodes.Count; t++)
                                        {
                                            if (node.ChildNodes.Item(t).Name.ToUpper() == "BacksightObs".ToUpper())
                                            {
                                                i_Setup.RawObservation.Add(ReadRawObservation(node.ChildNodes.Item(t), angleType, ref bAnyError));
                                            }
                                        }
                                    }
                                    else if (node.Name.ToUpper() == "BacksightObs".ToUpper())
                                    {
                                        i_Setup.RawObservation.Add(ReadRawObservation(node, angleType, ref bAnyError));
                                    }
                                }

                                // Nothing from the setup is passed on if the station name or any
                                // observation's Source name was missing.
                                if (!bAnyError)
                                {
                                    // The station is added as an HStation point only if no
                                    // topographic point of that name exists, and is counted only
                                    // when added.
                                    if (!this.m_TopoPointExists(i_Setup.StationName))
                                    {
                                        m_AddTopoPointFunc(PointType.ptHStation,
                                                           i_Setup.StationName,
                                                           "",
                                                           "",
                                                           i_Setup.X,
                                                           i_Setup.Y,
                                                           i_Setup.Z,
                                                           0, 0, 0, false, out bError);
                                        if (!bError)
                                        {
                                            iPointAdd = iPointAdd + 1;
                                        }
                                    }

                                    for (int o = 0; o < i_Setup.RawObservation.Count; o++)
                                    {
                                        LandXML.TRawObservation obs = (LandXML.TRawObservation)i_Setup.RawObservation[o];

                                        // Each target is added as a prism point, with its
                                        // reflectorless flag, only if it does not exist yet; the
                                        // measure below is added either way.
                                        if (!this.m_TopoPointExists(obs.PointName))
                                        {
                                            m_AddTopoPointFunc(PointType.ptPrisma,
                                                               obs.PointName,
                                                               "",
                                                               "",
                                                               obs.X,
                                                               obs.Y,
                                                               obs.Z,
                                                               0, 0, 0, obs.ReflectorLess, out bError);
                                            if (!bError)
                                            {
                                                iPointAdd = iPointAdd + 1;
                                            }
                                        }

                                        // A prism reflector is the default, and a reflectorless
                                        // observation selects the reflectorless type.
                                        TPSReflectorType tpsReflType = TPSReflectorType.refGPRISM;
                                        if (obs.ReflectorLess)
                                        {
                                            tpsReflType = TPSReflectorType.refREFLESS;
                                        }

                                        // The measure's own error flag is kept in bError, and
                                        // iMeasAdd counts only the measures that were added.
                                        m_AddMeasureFunc(obs.dtaMeas,
                                                         i_Setup.StationName,
                                                         obs.PointName,
                                                         "",
                                                         i_Setup.InstrumentHeight,
                                                         obs.HA,
                                                         obs.VA,
                                                         obs.SD,
                                                         obs.TargetHeight,
                                                         obs.X,
                                                         obs.Y,
                                                         obs.Z,
                                                         tpsReflType,
                                                         out bError);
                                        if (!bError)
                                        {
                                            iMeasAdd = iMeasAdd + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every station, Source and CgPoint name passes through here and is returned unchanged.
        /// </summary>
        private string CheckPointName(string name)
        {
            return name;
        }
    }
}
