/*
 * Packs the ids of points or measures selected in a SuperGrid into an IDataObject under a named
 * format, and reads them back from the system clipboard. The payload is a List<int> whose first
 * element is the document id, followed by one id per matching row. For example, document 7 with
 * selected points 12 and 15 gives [7, 12, 15]. Readers of the list must take the first element as
 * the document id.
 */
using VectorDraw.Professional.ActionCollectionObjects;
using VectorDraw.Professional.ActionCollections;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Geometry;
using ValbeRel.Document.Survey;

namespace ValbeRel
{
    public class ValbeRelClipboard
    {
        public const String TOPOPOINT_FORMAT = "MIRITIA_ValbeRel_objTopoPoint";
        public const String DATUMPOINT_FORMAT = "MIRITIA_ValbeRel_objDatumPoint";
        public const String MEASURE_FORMAT = "MIRITIA_ValbeRel_objMeasure";
        public const String SURVEYCODE_FORMAT = "MIRITIA_ValbeRel_objSurveyCode";

        public ValbeRelClipboard()
        {
        }

        /// <summary>
        /// Only writes into the supplied data object; putting that object on the system clipboard
        /// is left to the caller.
        /// </summary>
        private static void CopyToClipboard(IDataObject ido, String format, List<int> listIdObject)
        {
            ido.SetData(format, true, listIdObject); 
        }

        public static void CopyTopPointToClipboard(IDataObject ido, String format, int documentId, 
                                                    SelectedElementCollection rows)
        {
            GridRow gridRow;
            List<int> listId = new List<int>();
            listId.Add(documentId);

            // Rows that are not GridRow, or whose DataItem is not a TopoPoint, are skipped. If
            // none match, the list holds only the document id.
            for (int i = 0; i < rows.Count; i++)
            {
                gridRow = rows[i] as GridRow;
                if (gridRow != null)
                {
                    TopoPoint p = gridRow.DataItem as TopoPoint;
                    if (p != null)
                    {
                        listId.Add(p.Id); 
                    }
                }
            }

            CopyToClipboard(ido, format, listId);

        }

        public static void CopyMeasureToClipboard(IDataObject ido, String format, int documentId,
                                                    SelectedElementCollection rows)
        {
            GridRow gridRow;
            List<int> listId = new List<int>();
            listId.Add(documentId);

            // Same layout as the point copy, but only rows bound to a Measure contribute ids.
            for (int i = 0; i < rows.Count; i++)
            {
                gridRow = rows[i] as GridRow;
                if (gridRow != null)
                {
                    Measure p = gridRow.DataItem as Measure;
                    if (p != null)
                    {
                        listId.Add(p.Id);
                    }
                }
            }

            CopyToClipboard(ido, format, listId);

        }

        public static List<int> PasteFromClipboard(String format)
        {
            IDataObject ido = Clipboard.GetDataObject(); 

            // Returns null when the format is absent. Clipboard.GetDataObject requires an STA
            // thread.
            if (ido.GetDataPresent(format))
            {
                return (List<int>)ido.GetData(format, true);
            }

            return null;
        }
    }
}
