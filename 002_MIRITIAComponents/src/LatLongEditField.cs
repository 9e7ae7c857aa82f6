/*
 * Specialises the angle field for latitude or longitude: degree-minute-second input, clockwise,
 * delta-angle parsing, and text formatted by LatLongToString with the latitude flag. Value is
 * stored and returned as given, without direction conversion or normalisation.
 */
using System;
using System.Windows.Forms;

namespace MIRITIA.Components
{
	public class LatLongEditField : AzimuthEditField
    {
        #region Construct
        private Boolean m_bLatitude = true;
		public LatLongEditField() : base()
        {
			m_ADir = LorleTor.TAngleDirection.adClockWise;
			m_AType = LorleTor.TAngleType.atDegMinSec;
            // The DecDigits setter formats the text from m_Value, still 0 here, before
            // m_bDeltaAngle is set.
            this.DecDigits = 4;
            m_bDeltaAngle = true;
            m_bLatitude = true;

        }

        public Boolean LatitudeInput
        {
            get { return m_bLatitude; }
            set { m_bLatitude = value; }
        }

        /// <summary>
        /// The inverse view of the same flag; setting either one decides which way LatLongToString
        /// formats.
        /// </summary>
        public Boolean LongitudeInput
        {
            get { return !m_bLatitude; }
            set { m_bLatitude = !value; }
        }
        #endregion

        #region Props

        public override Double Value
        {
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

                return iValue;
            }
            set 
            {
                m_Value = value;
				this.Text = LorleTor.Maths.LatLongToString(m_Value, m_DecDigits, m_bLatitude, true);
                m_bSimpleValue = false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Parses exactly as the base does, but reformats the committed value as latitude or
        /// longitude text.
        /// </summary>
        protected override bool CalcValue()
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

				this.Text = LorleTor.Maths.LatLongToString(dbRes, m_DecDigits, m_bLatitude, true);
                m_bSimpleValue = false;

                return true;
            }

            return false;
        }

		#endregion
    }
}
