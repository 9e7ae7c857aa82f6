/*
 * Keeps a bindable list of Measure items for a SurveyDocument and flags each removed item as
 * Deleted before the base list drops it.
 */
namespace ValbeRel.Document.Survey
{
    using System.ComponentModel;

    public class MeasuresList : BindingList<Measure>
    {
        private SurveyDocument m_survdoc;

        public MeasuresList(SurveyDocument survdoc)
        {
            this.m_survdoc = survdoc;
        }

        protected override void RemoveItem(int index)
        {
            Measure item = base[index];
            item.Deleted = true;
            base.RemoveItem(index);
        }
    }
}
