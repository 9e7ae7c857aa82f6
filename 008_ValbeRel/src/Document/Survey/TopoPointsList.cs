using System.ComponentModel;

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Binding list of the points of a survey (topographic or reference points), bound by the
    /// point grids. Any change of the list or of a point in it asks for the PF segments to be
    /// rebuilt.
    /// </summary>
    public class TopoPointsList : BindingList<TopoPoint>
    {
        private SurveyDocument m_survdoc;
        private bool m_bRebuildPFList;

        public TopoPointsList(SurveyDocument survdoc)
        {
            this.m_survdoc = survdoc;
            this.m_bRebuildPFList = true;
        }

        /// <summary>
        /// Set whenever the list or one of its points changes; SurveyDocument.DrawTriangoloFiduciale
        /// clears it after rebuilding.
        /// </summary>
        public bool RebuildPFList
        {
            get { return m_bRebuildPFList; }
            set { m_bRebuildPFList = value; }
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            m_bRebuildPFList = true;
            base.OnListChanged(e);
        }

        /// <summary>
        /// The point is flagged Deleted before removal, so it leaves the drawing and name searches,
        /// and the parcel vertices linked to it are removed.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            TopoPoint item = base[index];
            item.Deleted = true;
            if (m_survdoc != null && item.Handle != null)
                m_survdoc.RemoveParcelsVertex(item.Handle);
            base.RemoveItem(index);
        }
    }
}
