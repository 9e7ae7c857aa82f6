/*
 * Wraps one shared instrument-format dialog as two commands, one for import and one for export.
 * Each class stores the document, the drawing control and the device-controller flag when it is
 * constructed. Its Execute opens the dialog modally with that state. The two classes differ only
 * in the boolean passed third: true for import, false for export. Execute reports whether the
 * dialog closed with OK, and releases the dialog before returning.
 */
using System.Windows.Forms;

using VectorDraw.Actions;
using VectorDraw.Serialize;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionCollection;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.LispCore;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.ControlUtilities;
using VectorDraw.Professional.PrimaryObjects;
using VectorDraw.Generics;
using VectorDraw.Render;
using VectorDraw.Professional.Utilities;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.dxfCoreObjects;

using ValbeRel.ImportExport;

namespace ValbeRel.Document.ImportExport
{
	#region IMPORT FORMAT
	/// <summary>
	/// Each Execute call builds a fresh dialog, so one instance can be run more than once.
	/// </summary>
	public class TImportInstrumentFormat
	{
		private OfficeDocument m_doc;
		private VectorDrawBaseControl m_cad;
		private bool m_deviceController;

		public TImportInstrumentFormat(OfficeDocument doc, VectorDrawBaseControl cadMain, bool deviceController)
		{
			m_doc = doc;
			m_cad = cadMain;
			m_deviceController = deviceController;
		}

		public bool Execute()
		{
			bool res = false;
			DialogImpExpInstrumentFormat dlg = new DialogImpExpInstrumentFormat(m_doc, m_cad, true,m_deviceController);
			// Cancel, or any result other than OK, yields false.
			res = dlg.ShowDialog() == DialogResult.OK;
			dlg.Close();
			dlg.Dispose();
			return res;
		}
	}
	#endregion

	#region EXPORT FORMAT
	public class TExportInstrumentFormat
	{
		private OfficeDocument m_doc;
		private VectorDrawBaseControl m_cad;
		private bool m_deviceController;

		public TExportInstrumentFormat(OfficeDocument doc, VectorDrawBaseControl cadMain,bool deviceController)
		{
			m_doc = doc;
			m_cad = cadMain;
			m_deviceController = deviceController;
		}

		public bool Execute()
		{
			bool res = false;
			DialogImpExpInstrumentFormat dlg = new DialogImpExpInstrumentFormat(m_doc, m_cad, false,m_deviceController);
			res = dlg.ShowDialog() == DialogResult.OK;
			dlg.Close();
			dlg.Dispose();
			return res;
		}
	}
	#endregion

}
