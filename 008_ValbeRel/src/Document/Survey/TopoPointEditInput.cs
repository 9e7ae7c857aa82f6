/*
 * A text box that selects a survey point in two ways: through a dialog opened from the custom
 * button, or by typing a name that is looked up in the active survey of the assigned
 * OfficeDocument. Typed text starting with "PF" goes through ManageInputPF, which checks each
 * character position, upper-cases the text and inserts "/" separators. It also prefills the last
 * foglio and comune, two static values captured in OnLostFocus from a completed PF name and shared
 * by all instances. OnSelectedPoint fires with null sender and arguments when a point is resolved,
 * and on focus loss when the text is cleared.
 */
#region Using


using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using MultiLang;
using MIRITIA.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;
using VectorDraw.Professional.ComponentModel;
using VectorDraw.Professional.ElementaryClasses;
using VectorDraw.Geometry;
using VectorDraw.Serialize;
using VectorDraw.Professional.vdCollections;
using LorleTor;
#endregion

namespace ValbeRel.Document.Survey
{
    /// <summary>
    /// Summary description for TopoPointEditInput.
    /// </summary>    
    [ToolboxItem(true)]
    public class TopoPointEditInput : EditInput
    {
        #region Variables
        /// <summary>
        /// Static, so the foglio and comune typed in one instance carry over to the next PF entry
        /// anywhere. Each constructor call resets both to empty.
        /// </summary>
        internal static string m_sLastComune = "";
        internal static string m_sLastFoglio = "";
        TopoPoint m_pPoint;
        OfficeDocument m_doc;
        /// <summary>
        /// These are filters passed to FindPointByName, and Setup defaults both to true.
        /// </summary>
        bool m_bSelectTopoPoints;
        bool m_bSelectDatumPoints;
        PointType m_PointType;
        #endregion

        #region Events
        public event EventHandler OnSelectedPoint = null;
        #endregion

        #region Constructor
        public TopoPointEditInput()
		{
            base.ButtonCustom.Visible = true;
            m_doc = null;
            m_sLastComune = "";
            m_sLastFoglio = "";
            // PointType.Null is what the selection dialog receives until PointType is set.
            m_PointType = PointType.Null;
            Setup();
        }
        #endregion

        #region Properties
        public OfficeDocument OfficeDocument
        {
            set
            {
                // Until this is set, the custom button does nothing and typed names are never
                // looked up.
                m_doc = value;
            }
        }

        private void Setup()
        {
            m_pPoint = null;
            m_bSelectTopoPoints = true;
            m_bSelectDatumPoints = true;
        }

        public bool SelectTopoPoints
        {
            set
            {
                m_bSelectTopoPoints = value;
            }
        }

        public bool SelectDatumPoints
        {
            set
            {
                m_bSelectDatumPoints = value;
            }
        }

        public PointType PointType
        {
            get
            {
                return m_PointType;
            }
            set
            {
                m_PointType = value;
            }
        }
        #endregion

        #region Override
        protected override void OnButtonCustomClick(EventArgs e)
        {
            if (m_doc != null)
            {
                FormSelectTopoPoints frm = new FormSelectTopoPoints(MultiLang.ml.ml_string(843, "Selezione punto"), SelectPointsType.TopoPoints, m_PointType, m_doc,this.Text);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the point and the text; any other result leaves
                    // both as they were.
                    m_pPoint = frm.PointSelected;
                    this.Text = m_pPoint.PointName;
                    if (OnSelectedPoint != null)
                    {
                        OnSelectedPoint(null, null);
                    }
                }
                // Close and Dispose run whatever the dialog returned.
                frm.Close();
                frm.Dispose();
            }
        }

        #region Input Manage
        /// <summary>
        /// TypeOf for Input Manager
        /// </summary>
        /// <param name="sText"></param>
        /// <param name="iSelStart"></param>
        /// <param name="e"></param>
        /// <returns>true if the key must be handled by the default handler</returns>
        public static bool ManageInputPF(ref string sText, ref int iSelStart, ref KeyPressEventArgs e)
        {
            // Acts only when the text starts with "PF" and the caret is at the end; edits
            // elsewhere fall through to the default handler. Backspace is also passed through.
            if (sText.IndexOf("PF") == 0)
            {
                if (iSelStart == sText.Length)
                {
                    //back space
                    if (e.KeyChar == 8) return true;
                    // Set before validation so that a rejected character is swallowed rather than
                    // reaching the default handler.
                    e.Handled = true;

                    iSelStart = sText.Length;
                    // The length before the key picks the allowed class. Positions 2, 3, 5-7 and
                    // 11-13 take digits. Positions 8, 10 and 14 take a letter or '0'. Anything
                    // else, such as the slash positions 4 and 9 or lengths of 15 or more, is
                    // refused. Example layout: "PF01/012A/B123C".
                    if (iSelStart == 2 || iSelStart == 3 || iSelStart == 5 || iSelStart == 6 || iSelStart == 7 || iSelStart == 11 || iSelStart == 12 || iSelStart == 13)
                    {
                        if (e.KeyChar < '0' || e.KeyChar > '9')
                        {
                            return false;
                        }
                    }
                    else if (iSelStart == 8 || iSelStart == 10 || iSelStart == 14)
                    {
                        if ((e.KeyChar < 'A' || e.KeyChar > 'Z') && (e.KeyChar < 'a' || e.KeyChar > 'z') && (e.KeyChar != '0'))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    sText = sText + e.KeyChar;
                    sText = sText.ToUpper();
                    iSelStart = sText.Length;
                    e.Handled = true;

                    // A length of 4 or 9 completes a segment, so "/" is appended. Example: typing
                    // '1' into "PF0" gives "PF01/", at length 5. The saved foglio plus "/" then
                    // brings it to 10, so the comune prefill below also runs in the same
                    // keystroke.
                    if (iSelStart == 4 || iSelStart == 9)
                    {
                        sText = sText + "/";
                        iSelStart = sText.Length;

                        if (iSelStart == 5)
                        {
                            if (m_sLastFoglio.Length > 0)
                            {
                                sText = sText + m_sLastFoglio + '/';
                                iSelStart = sText.Length;
                            }
                        }

                        if (iSelStart == 10)
                        {
                            if (m_sLastComune.Length > 0)
                            {
                                sText = sText + m_sLastComune;
                                iSelStart = sText.Length;
                            }
                        }
                    }
                    // Returned both when accepting and when rejecting. On rejection sText is
                    // unchanged and Handled is true, so the key is simply dropped.
                    return false;
                }
            }
            return true;
        }
        #endregion
        

        /// <summary>
        /// Works on copies of Text and SelectionStart and writes them back only when ManageInputPF
        /// took over the key.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string sText = this.Text;
            int iSelStart = base.SelectionStart;
            if (ManageInputPF(ref sText, ref iSelStart, ref e))
            {
                base.OnKeyPress(e);
            }
            else
            {
                this.Text = sText;
                base.SelectionStart = iSelStart;
            }
        }

        /// <summary>
        /// Empty text clears the point and notifies. Text that differs from the current point's
        /// name triggers a lookup, and the event fires only if the lookup returns a point.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (this.Text.Length == 0)
            {
                m_pPoint = null;
                if (OnSelectedPoint != null)
                {
                    OnSelectedPoint(null, null);
                }
            }
            else if (m_pPoint == null || this.Text != m_pPoint.PointName)
            {
                if (m_doc != null)
                {
                    m_doc.ActiveSurvey.FindPointByName(this.Text, m_bSelectTopoPoints, m_bSelectDatumPoints, out m_pPoint);
                    if (m_pPoint != null)
                    {
                        if (OnSelectedPoint != null)
                        {
                            OnSelectedPoint(null, null);
                        }
                    }
                }
            }

            // This runs even when the lookup found nothing. Example: "PF01/012A/B123C" stores
            // foglio "012A" (characters 5-8) and comune "B123" (characters 10-13). The comune is
            // stored only when the length is at least 14.
            if (this.Text.IndexOf("PF") == 0)
            {
                if (this.Text.Length >= 10 && this.Text[4] == '/')
                {
                    if (this.Text[9] == '/')
                    {
                        m_sLastFoglio = this.Text.Substring(5, 4);
                        if (this.Text.Length >= 14)
                        {
                            m_sLastComune = this.Text.Substring(10, 4);
                        }
                    }
                }
            }
            base.OnLostFocus(e);
        }
        #endregion

        public TopoPoint PointSelected
        {
            get
            {
                // Otherwise the typed text is resolved only on focus loss. While focused with no
                // point yet, the getter resolves it now through SetPointName.
                if (this.Focused)
                {
                    if (m_pPoint == null)
                    {
                        if (this.Text.Length > 0)
                        {
                            SetPointName(this.Text);
                        }
                    }
                }
                return m_pPoint;
            }
            set
            {
                // A non-null point sets the text and fires the event. Null only clears the text,
                // without notifying.
                m_pPoint = value;
                if (m_pPoint != null)
                {
                    this.Text = m_pPoint.PointName;
                    if (OnSelectedPoint != null)
                    {
                        OnSelectedPoint(null, null);
                    }
                }
                else
                {
                    this.Text = "";
                }
            }
        }

        /// <summary>
        /// Resolves a name the same way OnLostFocus does. Unlike OnLostFocus, it does not notify
        /// when the name is empty and does not update the saved foglio or comune.
        /// </summary>
        public void SetPointName(string sPointName)
        {
            base.Text = sPointName;
            if (sPointName.Length == 0)
            {
                m_pPoint = null;
            }
            else if (m_pPoint == null || sPointName != m_pPoint.PointName)
            {
                if (m_doc != null)
                {
                    m_doc.ActiveSurvey.FindPointByName(sPointName, m_bSelectTopoPoints, m_bSelectDatumPoints, out m_pPoint);
                    if (m_pPoint != null)
                    {
                        if (OnSelectedPoint != null)
                        {
                            OnSelectedPoint(null, null);
                        }
                    }
                }
            }
        }
    }
}
