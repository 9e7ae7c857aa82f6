using System.Windows.Forms;

using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;

using MIRITIA.MobileDeviceSync;

namespace ValbeRel.Document.TPS
{
    /// <summary>
    /// Opens the total station import dialog for a document.
    /// </summary>
    public class TImportFromTPS
    {
        #region Class variables
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;
        ControllerType m_controllerType;
        #endregion
        /// <summary>
        /// Constructor of the class TImportFromTPS
        /// </summary>
        public TImportFromTPS(OfficeDocument doc, VectorDrawBaseControl cadMain, ControllerType controllerType)
        {
            m_doc = doc;
            m_cad = cadMain;
            m_controllerType = controllerType;
        }
        /// <summary>
        /// Executes the command
        /// </summary>
        public bool Execute()
        {
            bool oOK = false;

            // The first argument is true for import; TExportToTPS passes false to open the same
            // dialog for export.
            DialogImpExpTPS myDialog = new DialogImpExpTPS(true, m_doc, m_controllerType);

            // ShowDialog blocks until the dialog closes. Only OK counts as confirmed, so Cancel or
            // closing the window returns false.
            oOK = myDialog.ShowDialog() == DialogResult.OK;
            myDialog.Close();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            myDialog.Dispose();
            return oOK;
        }
    }
}
