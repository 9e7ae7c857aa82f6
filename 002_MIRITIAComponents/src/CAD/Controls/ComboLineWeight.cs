/*
 * A read-only drop-down box that shows a line-weight sample and its name, with a line-weight list
 * as its drop-down. The embedded list owns the selection: ItemIndex, ByLayer, ByBlock and
 * SelectedLineWeight all read from it. The list's selection and option-button events are passed on
 * through this control's own events once the drop-down has closed. Assigning CADDocument hands the
 * document to the list and calls Refresh, which makes the selection follow the document's active
 * line weight and reloads the items. Clicking the box opens the list, which is sized and scrolled
 * to the current item before it appears.
 */
namespace MIRITIA.Components.CAD.Controls
{
    #region

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevComponents.DotNetBar.Controls;

    using VectorDraw.Professional.Constants;
    using VectorDraw.Professional.vdObjects;

    #endregion

    public class ComboLineWeight : TextBoxDropDown
    {
        #region Fields

        private int m_DropDownHeight;

        private int m_ItemHeight;

        private ListLineWeight m_LineWeightControl;

        private vdDocument m_CADDocument;

        private EventHandler _OptionButtonClick;

        private EventHandler_OnChangeItemIndex _ChangeItemIndex;
        #endregion

        #region Constructors and Destructors

        public ComboLineWeight()
        {

            // The value is painted by OnPaint rather than typed, so the text box is hidden and
            // read-only; the height of 21 is the default that OnPaint centres the sample and name
            // in.
            this.ReadOnly = true;
            this.Size = new Size(0, 21);

            this.TextBox.Hide();
            this.Tag = 0;

            this.m_DropDownHeight = 100;
            this.m_ItemHeight = 17;

            this.m_CADDocument = null;

            this._OptionButtonClick = null;
            this._ChangeItemIndex = null;

            this.m_LineWeightControl = new ListLineWeight(true);

            // Both list events are handled here first, so the drop-down is closed before this
            // control's subscribers are called.
            this.m_LineWeightControl.SelectColorButtonClick += new EventHandler(this.Control_SelectColorButtonClick);
            this.m_LineWeightControl.ChangeItemIndex += new EventHandler_OnChangeItemIndex(this.Control_ChangeItemIndex);
            this.DropDownControl = this.m_LineWeightControl;

            this.BeforePopupOpen += new CancelEventHandler(this.ComboLayer_BeforePopupOpen);

            this.MouseClick += DoMouseClick;
        }

        #endregion

        #region Events

        /// <summary>
        /// Subscribers are kept in a private delegate field that is combined and removed by hand,
        /// so the handlers below can null-check it and invoke it directly.
        /// </summary>
        public event EventHandler OptionButtonClick
        {
            add
            {
                this._OptionButtonClick = (EventHandler)System.Delegate.Combine(this._OptionButtonClick, value);
            }
            remove
            {
                this._OptionButtonClick = (EventHandler)System.Delegate.Remove(this._OptionButtonClick, value);
            }

        }

        public event EventHandler_OnChangeItemIndex ChangeItemIndex
        {
            add
            {
                this._ChangeItemIndex = (EventHandler_OnChangeItemIndex)System.Delegate.Combine(this._ChangeItemIndex, value);
            }
            remove
            {
                this._ChangeItemIndex = (EventHandler_OnChangeItemIndex)System.Delegate.Remove(this._ChangeItemIndex, value);
            }
        }
        #endregion

        #region Public Properties

        public int ItemIndex
        {
            get
            {
                return this.m_LineWeightControl.SelectedItemIndex;
            }

            set
            {
                this.m_LineWeightControl.SelectedItemIndex = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ByLayer and ByBlock rely on the list keeping the by-layer entry at index 0 and the
        /// by-block entry at index 1, the same positions Refresh selects.
        /// </summary>
        public bool ByLayer 
        {
            
            get
            {
                return this.m_LineWeightControl.SelectedItemIndex == 0;
            }
        }

        public bool ByBlock 
        {
            get
            {
                return this.m_LineWeightControl.SelectedItemIndex == 1;
            }
        }

        public int DropDownHeight
        {
            get
            {
                return this.m_DropDownHeight;
            }

            set
            {
                // Only a changed value is pushed to the list; setting the same value again does
                // nothing.
                if (this.m_DropDownHeight != value)
                {
                    this.m_DropDownHeight = value;
                    this.m_LineWeightControl.Height = value;
                }
            }
        }

        public int ItemHeight
        {
            get
            {
                return this.m_ItemHeight;
            }

            set
            {
                if (this.m_ItemHeight != value)
                {
                    this.m_ItemHeight = value;
                    this.m_LineWeightControl.ItemHeight = this.m_ItemHeight;
                }
            }
        }

        public vdDocument CADDocument
        {
            get
            {
                return this.m_CADDocument;
            }

            set
            {
                if (this.m_CADDocument != value)
                {
                    this.m_CADDocument = value;
                    this.m_LineWeightControl.CADDocument = this.m_CADDocument;
                }

                // Refresh runs even when the same document is assigned again, so reassigning it
                // brings the selection back in line with the document's active line weight.
                this.Refresh();
            }
        }
        public VdConstLineWeight SelectedLineWeight
        {
            get
            {
                return this.m_LineWeightControl.SelectedLineWeight;
            }
            
        }
        #endregion

        #region Public Methods
        
        protected override void OnPaint(PaintEventArgs e)
        {
            
            base.OnPaint(e);

            // Nothing extra is drawn while there is no selection (index -1).
            if (this.m_LineWeightControl.SelectedItemIndex > -1)
            {
                var LineWeightPen = new Pen(Color.Black);

                // When the selected weight's integer value is -1, the width is taken from the
                // document's active layer; with no document or no active layer the pen keeps its
                // default width of 1 pixel.
                if ((int)this.m_LineWeightControl.SelectedLineWeight == -1)
                {
                    if (this.m_CADDocument != null)
                    {
                        if (this.m_CADDocument.ActiveLayer != null)
                        {
                            LineWeightPen.Width =
                                ((int)this.m_CADDocument.ActiveLayer.LineWeight / 100.0F) + 1;
                        }
                    }
                }
                else
                {
                    // Same scaling as the buttons: the weight divided by 100, plus one, so 25
                    // gives a 1.25-pixel pen.
                    LineWeightPen.Width = ((int)this.m_LineWeightControl.SelectedLineWeight / 100.0F) + 1;
                }

                var myBrushA = new SolidBrush(Color.Transparent);
                var offsetY = this.Size.Height / 2;

                // The sample is a 30-pixel line from x=7 to x=37 at half the control height, for
                // example y=10 at height 21 because of integer division.
                e.Graphics.DrawLine(
                    LineWeightPen, 
                    7, 
                    offsetY, 
                    7 + 30, 
                    offsetY);

                var size = e.Graphics.MeasureString(
                    this.m_LineWeightControl.LineWeightItems[this.m_LineWeightControl.SelectedItemIndex].LineWeightName,
                    this.Font);

                // The name starts at x=46, past the sample, and is centred vertically: at height
                // 21 with a measured text height of 13 it is drawn at y=4.
                var InfoPoint =
                    new PointF(
                        46, 
                        (this.Height - size.Height) / 2);
                e.Graphics.DrawString(
                    this.m_LineWeightControl.LineWeightItems[this.m_LineWeightControl.SelectedItemIndex].LineWeightName, 
                    this.Font, 
                    new SolidBrush(Color.Black), 
                    InfoPoint);
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            
            // With no document the current selection is left unchanged, and only the repaint and
            // item reload run.
            if (this.m_CADDocument != null)
            {
                // Selection follows the document's active line weight: by-layer picks entry 0,
                // by-block entry 1, otherwise the active line weight is looked up by value.
                if (this.m_CADDocument.ActiveLineWeight == VdConstLineWeight.VdLnW_BYLAYER)
                {
                    m_LineWeightControl.SelectedItemIndex = 0;
                }
                else if (this.m_CADDocument.ActiveLineWeight == VdConstLineWeight.VdLnW_BYBLOCK)
                {
                    m_LineWeightControl.SelectedItemIndex = 1;
                }
                else
                {
                    m_LineWeightControl.SelectLineWeightByValue(this.m_CADDocument.ActiveLineWeight);
                }
            }

            this.Invalidate();
            // The list items are reloaded on every refresh, after the selection has been set from
            // the document.
            this.m_LineWeightControl.RefreshItems();
        }

        #endregion

        private void DoMouseClick(object sender, MouseEventArgs e)
        {
            // The type check means only clicks raised by this control itself can open the
            // drop-down.
            if (sender.GetType() == typeof(ComboLineWeight))
            {
                // Clicks in the rightmost 16 pixels do not open the list from here; at width 120
                // only X values 0 to 103 do.
                if ((e.X >= 0) && (e.X < (this.Width - 16)))
                {
                    this.ShowDropDown();
                }
            }
        }

        private void ComboLayer_BeforePopupOpen(object sender, CancelEventArgs e)
        {
            // The list is made 6 pixels narrower than the box. It is scrolled only when the index
            // lies inside the item list, so an index past the end is ignored.
            this.m_LineWeightControl.Width = this.Width - 6;

            if (this.m_LineWeightControl.SelectedItemIndex > -1)
            {
                if (this.m_LineWeightControl.SelectedItemIndex < this.m_LineWeightControl.LineWeightItems.Count)
                {
                    this.m_LineWeightControl.EnsureVisible(this.m_LineWeightControl.SelectedItemIndex);
                }
            }

            // Only the horizontal position changes: the drop-down is lined up with this control's
            // Left edge and keeps its vertical position.
            this.DropDownControl.Location = new Point(this.Left, this.DropDownControl.Location.Y);
        }

        /// <summary>
        /// The list closes and the box is marked for repaint before subscribers run. The sender and
        /// itemIndex are passed on unchanged.
        /// </summary>
        private void Control_ChangeItemIndex(object sender, EventArgs e, int itemIndex)
        {
            this.CloseDropDown();
            this.Invalidate();
            if (this._ChangeItemIndex != null)
            {
                this._ChangeItemIndex(sender, e, itemIndex);
            }
        }

        /// <summary>
        /// Passes the list's option-button click on as OptionButtonClick after closing the
        /// drop-down, with the sender unchanged.
        /// </summary>
        private void Control_SelectColorButtonClick(object sender, EventArgs e)
        {
            this.CloseDropDown();
            if (this._OptionButtonClick != null)
            {
                this._OptionButtonClick(sender, e);
            }
        }
    }
}
