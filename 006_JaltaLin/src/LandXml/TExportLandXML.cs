/*
 * Writes a LandXML 1.2 file of survey points, pulling every point through caller-supplied
 * delegates instead of reading a collection. The four delegates come in two count/export pairs,
 * one for ordinary points and one for reference points. Execute builds the fixed header (root
 * attributes, Units/Metric, an empty CgPoints element), then calls WriteCgPoint once per requested
 * kind, and each call appends one CgPoint per successfully exported index and counts it.
 * WriteCgPoint reports through an error flag whether any point failed, and a failure in the
 * ordinary pass stops the reference pass. Execute saves the document and returns whether no
 * exception and no point error occurred.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Windows.Forms;
using LorleTor;

namespace JaltaLin.LandXml
{
    /// <summary>
    /// Esporta i punti in formato LandXML
    /// </summary>
    public class TExportLandXML
    {
        /// <summary>
        /// Count and export callbacks for ordinary points, used by WriteCgPoint when refPoint is
        /// false; the count callback gives the loop bound and the export callback fills one point
        /// by index.
        /// </summary>
        private TExternal_PointCount m_PointCountFunc;
        private TExternal_ExportPoint m_ExportPointFunc;
        /// <summary>
        /// The same pair for reference points, used when refPoint is true; their points are written
        /// with crdStatus="datum".
        /// </summary>
        private TExternal_PointCount m_RefPointCountFunc;
        private TExternal_ExportPoint m_ExportRefPointFunc;

        public TExportLandXML(TExternal_PointCount pPointCountFunc,
                              TExternal_ExportPoint pExportPointFunc,
                              TExternal_PointCount pRefPointCountFunc,
                              TExternal_ExportPoint pExportRefPointFunc)
        {
            m_PointCountFunc = pPointCountFunc;
            m_ExportPointFunc = pExportPointFunc;
            m_RefPointCountFunc = pRefPointCountFunc;
            m_ExportRefPointFunc = pExportRefPointFunc;
        }

        /// <summary>
        /// Esegue esportazione in LandXML
        /// </summary>
        /// <param name="exportPoint">Esporta i punti</param>
        /// <param name="exportRefPoint">Esporta i punti riferimento</param>
        /// <param name="fileName">File in cui esportare</param>
        /// <param name="pointExported">Numero punti esportati</param>
        /// <param name="refPointExported">numeri i punti di riferimento</param>
        /// <returns>True se buona fine operazione</returns>
        public bool Execute(bool exportPoint, 
                            bool exportRefPoint, 
                            string fileName, 
                            out int pointExported, 
                            out int refPointExported)
        {
            // Set to true only after the file is saved with no point error, so both an exception
            // and any failed point make Execute return false.
            bool e0K = false;
            // Zeroed here because WriteCgPoint only increments them, and a kind that is not
            // requested must report 0.
            pointExported = 0;
            refPointExported = 0;

            XmlDocument doc = new XmlDocument();

            try
            {
                XmlAttribute attr_aux;

                // Intestazione XML
                XmlDeclaration xmldecl;
                // The declaration names UTF-8, and XmlDocument.Save writes the file in the
                // encoding that the declaration states.
                xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.WebName, null);
                XmlNode node_xml = doc.AppendChild(xmldecl);

                XmlElement node_LandXML = doc.CreateElement("LandXML");
                XmlNode node_LandXML_Parented = doc.AppendChild(node_LandXML);

                attr_aux = doc.CreateAttribute("date");
                // The date comes from DateTime.Today and the time from a separate DateTime.Now
                // call.
                attr_aux.Value = String.Format("{0:yyyy-MM-dd}", DateTime.Today.Date);
                XmlAttribute Attr_lxmlDate = node_LandXML.Attributes.Append(attr_aux);

                attr_aux = doc.CreateAttribute("time");
                attr_aux.Value = String.Format("{0:hh:mm:ss}", DateTime.Now);
                XmlAttribute Attr_lxmlTime = node_LandXML.Attributes.Append(attr_aux);

                attr_aux = doc.CreateAttribute("version");
                attr_aux.Value = "1.2";
                XmlAttribute Attr_lxmlVersion = node_LandXML.Attributes.Append(attr_aux);

                attr_aux = doc.CreateAttribute("language");
                attr_aux.Value = "English";
                XmlAttribute Attr_lxmName = node_LandXML.Attributes.Append(attr_aux);
                attr_aux = doc.CreateAttribute("readOnly");
                attr_aux.Value = "true";
                node_LandXML.Attributes.Append(attr_aux);

                // Intestazione
                XmlElement node_Units = doc.CreateElement("Units");
                // These units are only declared; the point values are written as the callbacks
                // return them, with no conversion to meters or decimal degrees.
                node_LandXML.AppendChild(node_Units);

                XmlElement node_Metric = doc.CreateElement("Metric");
                node_Units.AppendChild(node_Metric);

                attr_aux = doc.CreateAttribute("linearUnit");
                attr_aux.Value = "meter";
                XmlAttribute Attr_linUnit = node_Metric.Attributes.Append(attr_aux);
                attr_aux = doc.CreateAttribute("temperatureUnit");
                attr_aux.Value = "celsius";
                XmlAttribute Attr_tempUnit = node_Metric.Attributes.Append(attr_aux);
                attr_aux = doc.CreateAttribute("pressureUnit");
                attr_aux.Value = "millibars";
                node_Metric.Attributes.Append(attr_aux);
                attr_aux = doc.CreateAttribute("polarUnit");
                attr_aux.Value = "decimal deg";
                node_Metric.Attributes.Append(attr_aux);
                attr_aux = doc.CreateAttribute("directionUnit");
                attr_aux.Value = "azimuth";
                XmlAttribute Attr_dirUnit = node_Metric.Attributes.Append(attr_aux);
                attr_aux = doc.CreateAttribute("angularUnit");
                attr_aux.Value = "decimal deg";
                XmlAttribute Attr_angUnit = node_Metric.Attributes.Append(attr_aux);

                // Inserisco nodo CgPoints
                XmlElement node_CgPoints = doc.CreateElement("CgPoints");

                // CgPoints is attached before any point is written, so the saved file always holds
                // the element, empty when neither kind is exported or every point fails.
                XmlNode node_CgPoints_Parented = node_LandXML.AppendChild(node_CgPoints);

                // Shared by both passes: it stays false when exportPoint is false, so the
                // reference pass can still run.
                bool bError = false;

                if (exportPoint)
                {
                    WriteCgPoint(false, ref node_CgPoints, ref doc, ref pointExported, out bError);
                }

                // Reference points are written only if no ordinary point failed, because the first
                // pass's bError is the one tested here.
                if (exportRefPoint && !bError)
                {
                    WriteCgPoint(true, ref node_CgPoints, ref doc, ref refPointExported, out bError);
                }

                // The document is saved even when bError is true, so the file then holds the
                // points that did export, while Execute still returns false.
                doc.Save(fileName);

                e0K = !bError;
            }
            catch (Exception exc)
            {
                // Every exception is only shown in a dialog; e0K stays false and the out counters
                // keep the counts reached before the failure.
                DialogResult res = MessageBox.Show(exc.Message);
            }

            return e0K;
        }

        /// <summary>
        /// Exports the points by index from 0 to the count given by the count callback. A point
        /// whose export fails is left out, but the loop goes on, and bError reports whether any
        /// point failed.
        /// </summary>
        private void WriteCgPoint(bool refPoint, ref XmlElement node_CgPoints, ref XmlDocument doc, ref int iPointAdd, out bool bError)
        {
            XmlElement node_CgPoint;
            XmlAttribute attr_cgaux;

            int iPoint = 0;

            if (!refPoint)
            {
                // The count callback sets the loop bound; a count of 0 or below writes nothing and
                // leaves bError false.
                m_PointCountFunc(out iPoint);
            }
            else
            {
                m_RefPointCountFunc(out iPoint);
            }

            bError = false;
            bool bPointError;

            for (int iP = 0; iP < iPoint; iP++)
            {
                // The element is created before the export call but is attached to CgPoints only
                // when that point reports no error.
                node_CgPoint = doc.CreateElement("CgPoint");

                // A new TCgPoint per index, reset before the callback fills it, so no field
                // carries over from the previous point.
                LandXML.TCgPoint cgPoint = new LandXML.TCgPoint();
                cgPoint.Reset();

                if (!refPoint)
                {
                    m_ExportPointFunc(iP, 
                                      out cgPoint.Name, 
                                      out cgPoint.Code, 
                                      out cgPoint.Desc, 
                                      out cgPoint.X, 
                                      out cgPoint.Y, 
                                      out cgPoint.Z, 
                                      out cgPoint.Lat, 
                                      out cgPoint.Lon, 
                                      out cgPoint.Height, 
                                      out bPointError);         
                }
                else
                {
                    m_ExportRefPointFunc(iP,
                                         out cgPoint.Name,
                                         out cgPoint.Code,
                                         out cgPoint.Desc,
                                         out cgPoint.X,
                                         out cgPoint.Y,
                                         out cgPoint.Z,
                                         out cgPoint.Lat,
                                         out cgPoint.Lon,
                                         out cgPoint.Height,
                                         out bPointError);
                }

                // OR-ing keeps bError true once any point fails, while later points are still
                // tried.
                bError |= bPointError;

                if (!bPointError)
                {
                    // Each attribute is written only when its value is non-empty or nonzero, so a
                    // latitude, longitude or height of exactly 0 leaves its attribute out.
                    if (cgPoint.Name != "")
                    {
                        attr_cgaux = doc.CreateAttribute("name");
                        attr_cgaux.Value = cgPoint.Name;
                        XmlAttribute Attr_cgName = node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    if (cgPoint.Code != "")
                    {
                        attr_cgaux = doc.CreateAttribute("code");
                        attr_cgaux.Value = cgPoint.Code;
                        XmlAttribute Attr_cgCode = node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    if (cgPoint.Desc != "")
                    {
                        attr_cgaux = doc.CreateAttribute("desc");
                        attr_cgaux.Value = cgPoint.Desc;
                        XmlAttribute Attr_cgDesc = node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    if (cgPoint.Lat != 0)
                    {
                        attr_cgaux = doc.CreateAttribute("lat");
                        attr_cgaux.Value = cgPoint.Lat.ToString(Common.nfs.nfi);
                        node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    if (cgPoint.Lon != 0)
                    {
                        attr_cgaux = doc.CreateAttribute("lon");
                        attr_cgaux.Value = cgPoint.Lon.ToString(Common.nfs.nfi);
                        XmlAttribute Attr_cgLat = node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    if (cgPoint.Height != 0)
                    {
                        attr_cgaux = doc.CreateAttribute("elevation");
                        attr_cgaux.Value = cgPoint.Height.ToString(Common.nfs.nfi);
                        node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    // Reference points are tagged "datum", which the importer's CgPoint reader
                    // treats as a reference point, so the two kinds stay apart when such a file is
                    // read back.
                    if (refPoint)
                    {
                        attr_cgaux = doc.CreateAttribute("crdStatus");
                        attr_cgaux.Value = "datum";
                        XmlAttribute Attr_cgCdStat = node_CgPoint.Attributes.Append(attr_cgaux);
                    }

                    // The text is northing, easting, elevation (Y X Z) in fixed-point "F" format
                    // with Common.nfs.nfi; for example, with a format info giving two decimals,
                    // X=1000.5, Y=2000.25, Z=10 gives "2000.25 1000.50 10.00".
                    node_CgPoint.InnerText = cgPoint.Y.ToString("F", Common.nfs.nfi) + " " +
                                             cgPoint.X.ToString("F", Common.nfs.nfi) + " " +
                                             cgPoint.Z.ToString("F", Common.nfs.nfi);

                    XmlNode node_CgPointAppended = node_CgPoints.AppendChild(node_CgPoint);

                    // Counts only points actually appended to CgPoints, so failed indexes are not
                    // included.
                    iPointAdd = iPointAdd + 1;
                }
            }
        }
    }
}
