/*
 * Holds one entry for dlgMenuSelect. Caption and Image feed that dialog's button template
 * bindings. IdxCommand is the short command number returned by SelectedOption.
 */
namespace ElsaRix
{
    using System.Runtime.CompilerServices;
    using System.Drawing;

    public class dlgMenuItem
    {
        public dlgMenuItem()
        {
            this.m_Image = null;
        }


        #region Caption

        public string Caption
        {
            get
            {
                return this.m_sCaption;
            }
            set
            {
                this.m_sCaption = value;
            }
        }
        #endregion Caption

        #region IdxCommand

        /// <summary>
        /// SelectedOption reports -1 for "no selection", so an entry with IdxCommand -1 cannot be
        /// told apart from none.
        /// </summary>
        public short IdxCommand
        {
            get
            {
                return this.m_iIdxCommand;
            }
            set
            {
                this.m_iIdxCommand = value;
            }
        }
        #endregion IdxCommand

        #region Image

        /// <summary>
        /// Bound to the generated button's Image; it stays null unless assigned.
        /// </summary>
        public System.Drawing.Bitmap Image
        {
            get
            {
                return this.m_Image;
            }
            set
            {
                this.m_Image = value;
            }
        }
        #endregion Image


        private string m_sCaption;

        private short m_iIdxCommand;

        private System.Drawing.Bitmap m_Image;
    }

}
