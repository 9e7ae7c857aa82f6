/*
 * Runs the DAT export dialog for a document as a single command: Execute shows the dialog modally
 * and returns true only when it closes with OK.
 */
using System.Windows.Forms;
using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.PrimaryObjects;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Serialize;

using ValbeRel.Document.Catasto;

namespace ValbeRel.Document.ImportExport
{
	#region EXPORT DAT
	public class TExportDAT
	{
		private OfficeDocument m_doc;
		private VectorDrawBaseControl m_cad;
		private string m_sFileName;

		public TExportDAT(OfficeDocument doc, VectorDrawBaseControl cadMain)
		{
			// The file name starts empty and nothing here changes it, so the dialog always
			// receives an empty name.
			m_sFileName="";
			m_doc = doc;
			m_cad = cadMain;
		}

		public bool Execute()
		{
			bool res = false;
			DialogExportDAT dlg = new DialogExportDAT(m_doc, m_sFileName);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				res = true;
			}
			dlg.Dispose();
			return res;
		}
	}
	#endregion
}
