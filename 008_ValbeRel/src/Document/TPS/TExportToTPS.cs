using System.Windows.Forms;

using VectorDraw.Professional.Control;
using VectorDraw.Professional.vdObjects;

using MIRITIA.MobileDeviceSync;

namespace ValbeRel.Document.TPS
{
    /// <summary>
    /// Opens the total station export dialog for a document.
    /// </summary>
    public class TExportToTPS
    {
        #region Class variables
        OfficeDocument m_doc;
        VectorDrawBaseControl m_cad;
        #endregion
        /// <summary>
        /// Constructor of the class TExportToTPS
        /// </summary>
        public TExportToTPS(OfficeDocument doc, VectorDrawBaseControl cadMain)
        {
            m_doc = doc;
            m_cad = cadMain;
        }
        /// <summary>
        /// Executes the command
        /// </summary>
        public bool Execute()
        {
            bool oOK = false;
            // This command takes no controller type, so the default value of ControllerType is
            // passed.
            DialogImpExpTPS myDialog = new DialogImpExpTPS(false, m_doc, default(ControllerType));

            // Only OK counts as confirmed; any other result returns false.
            oOK = myDialog.ShowDialog() == DialogResult.OK;
            myDialog.Close();
            myDialog.Dispose();
            return oOK;
        }
    }
}
