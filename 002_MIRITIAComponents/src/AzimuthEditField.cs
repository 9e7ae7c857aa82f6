/*
 * Edits an angle, holding the number in m_Value and showing it through LorleTor's angle formatting
 * for the chosen angle type, direction and decimal count. Typing is limited to digits, the decimal
 * separator, Backspace and Escape. In degree-minute-second mode, focus turns the text into a plain
 * decimal form and sets m_bSimpleValue, so the parse runs FormatInputAngle on it. Leaving the
 * field parses and commits the text; if parsing fails or throws, focus is pulled back. Value read
 * while focused and modified parses the live text without committing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MIRITIA.Components
{
    [ToolboxItem(true)]
    public class AzimuthEditField : EditInput
    {
        /// <summary>
        /// Committed angle, shared with LatLongEditField; reset to 0 whenever the text becomes
        /// empty.
        /// </summary>
        protected double m_Value = 0;
        protected int m_DecDigits = 4;
        protected LorleTor.TAngleDirection m_ADir = LorleTor.TAngleDirection.adClockWise;
        protected LorleTor.TAngleType m_AType = LorleTor.TAngleType.atDec;
        /// <summary>
        /// True only between focus entry in degree-minute-second mode and the next commit or
        /// reformat.
        /// </summary>
        protected Boolean m_bSimpleValue = false;
        protected Boolean m_bDeltaAngle = false;
        
		public AzimuthEditField() : base()
        {
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }
        
		/// <summary>
		/// Built once from the shared number format; it contains no minus sign or other separators,
		/// so they cannot be typed.
		/// </summary>
		private static String IntegerChars = "0123456789" + LorleTor.Common.nfs.nfi.NumberDecimalSeparator;

        #region Props
		public LorleTor.TAngleType AngleType
        {
            get { return m_AType; }
            set { m_AType = value; }
        }

        public LorleTor.TAngleDirection AngleDirection
        {
            get { return m_ADir; }
            set { m_ADir = value; }
        }

        public virtual Double Value
        {
            // For counter-clockwise direction, RadToTopoRad is applied both when reading and when
            // writing, and AdjustAngle normalises the result in either direction.
            get 
            {
                Double iValue;
                if (this.Focused)
                {
                    if (this.Modified == true)
                        iValue = CalcValueBase();
                    else
                        iValue = m_Value;
                }
                else
                    iValue = m_Value;

                if (m_ADir == LorleTor.TAngleDirection.adCounterClockWise)
                    return LorleTor.Maths.AdjustAngle(LorleTor.Maths.RadToTopoRad(iValue), LorleTor.TAngleType.atRad);
                else
					return LorleTor.Maths.AdjustAngle(iValue, LorleTor.TAngleType.atRad);
            }
            set 
            {
                if (m_ADir == LorleTor.TAngleDirection.adCounterClockWise)
                    m_Value = LorleTor.Maths.AdjustAngle(LorleTor.Maths.RadToTopoRad(value), LorleTor.TAngleType.atRad);
                else
					m_Value = LorleTor.Maths.AdjustAngle(value, LorleTor.TAngleType.atRad);

				this.Text = LorleTor.Maths.AngleToString(m_Value, m_AType, m_ADir, m_DecDigits, m_bDeltaAngle, true);
                m_bSimpleValue = false;
            }
        }
        
        public int DecDigits
        {
            get { return m_DecDigits; }
            // Changing the digit count reformats the text from m_Value at once.
            set 
            { 
                m_DecDigits = value;
				this.Text = LorleTor.Maths.AngleToString(m_Value, m_AType, m_ADir, m_DecDigits, m_bDeltaAngle, true);
                m_bSimpleValue = false;
            }
        }
        #endregion

        #region Events
		protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IntegerChars.IndexOf(e.KeyChar) >= 0 || 
                e.KeyChar == (Char)8 || //Backspace
                e.KeyChar == (Char)27) //Escape
                base.OnKeyPress(e);
            else
                e.Handled = true;
        }

        /// <summary>
        /// Parses without storing anything; the error flag is ignored, so whatever StringToAngle
        /// returns on bad text is passed to Value.
        /// </summary>
        protected Double CalcValueBase()
        {
            String sText = this.Text.Trim();
            double dbRes = 0;
            Boolean bErr = false;

			if (m_AType == LorleTor.TAngleType.atDegMinSec)
            {
                if (m_bSimpleValue == true)
					sText = LorleTor.Maths.FormatInputAngle(sText);
            }
			dbRes = LorleTor.Maths.StringToAngle(sText, m_AType, m_ADir, m_bDeltaAngle, out bErr);

            return dbRes;
        }

        /// <summary>
        /// On success stores the angle, rewrites the text in canonical form and clears the
        /// simple-input flag; on error m_Value and the text are left as typed.
        /// </summary>
        protected virtual bool CalcValue()
        {
            String sText = this.Text.Trim();
            double dbRes = 0;
            Boolean bErr = false;

			if (m_AType == LorleTor.TAngleType.atDegMinSec)
            {
                if (m_bSimpleValue == true)
					sText = LorleTor.Maths.FormatInputAngle(sText);
            }
			dbRes = LorleTor.Maths.StringToAngle(sText, m_AType, m_ADir, m_bDeltaAngle, out bErr);

            if (bErr == false)
            {
                m_Value = dbRes;

				this.Text = LorleTor.Maths.AngleToString(dbRes, m_AType, m_ADir, m_DecDigits, m_bDeltaAngle, true);
                m_bSimpleValue = false;

                return true;
            }

            return false;
        }

		protected override void OnGotFocus(EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                if (m_AType == LorleTor.TAngleType.atDegMinSec)
                {
					// Shows the decimal form with 0 digits and selects it all, so typing replaces
					// the whole value.
					this.Text = LorleTor.Maths.AngleToString(m_Value, LorleTor.TAngleType.atDec, m_ADir, 0, m_bDeltaAngle, false);
                    this.SelectAll();
                    m_bSimpleValue = true;
                }
            }

            base.OnGotFocus(e);
        }

		protected override void OnLostFocus(EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                try
                {
                    // Returning focus keeps the user in the field until the text parses; the base
                    // handler runs only after a successful commit.
                    if (this.CalcValue())
						base.OnLostFocus(e);
                    else
                        this.Focus();
                }
                catch
                {
                    this.Focus();
                }
            }
            else
                base.OnLostFocus(e);
        }

		/// <summary>
		/// Selects all text without calling the base handler.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
        {
            base.SelectAll();
        }
        #endregion

        #region Override Props
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Setting empty text, from code or via the base, zeroes the stored angle.
                if (base.Text.Length == 0)
                    m_Value = 0;
            }
        }
        #endregion
    }
}
