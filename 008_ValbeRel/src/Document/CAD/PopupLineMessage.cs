/*
 * Describes one label-and-value line of a popup message as a plain set of public fields that
 * callers fill in after construction.
 */
namespace ValbeRel.Document.CAD
{
    public class PopupLineMessage
    {
        public string Label; 
        public string Value;
        public bool BeginGroup;
        public int LabelWidth;
        public System.Windows.Forms.HorizontalAlignment ValueAlignment;

        
        public PopupLineValueType ValueType;

        /// <summary>
        /// Every new line starts with empty text, no group start, a left-aligned value, label width
        /// 120 and string type.
        /// </summary>
        public PopupLineMessage()
        {
            Label           = "";
            Value           = "";
            BeginGroup      = false;
            ValueAlignment  = System.Windows.Forms.HorizontalAlignment.Left;
            LabelWidth      = 120;
            ValueType       = PopupLineValueType.String;
        }
    }
}
