/*
 * Navigator is a toolbar of record-navigation, editing, filter, search and tree expand/collapse
 * buttons around a "go to" text box. It does no navigation of its own: each button click becomes a
 * public event, and subscribers move the data. Assigning DataSource hooks the binding manager's
 * PositionChanged, raises OnPositionChanged at once, and enables or disables most items depending
 * on whether a source is set. The text box shows text pushed in through UpdateNavigator. On focus
 * it swaps in a prompt, and on Enter it parses a number after a colon and passes it to OnGoTo.
 */
namespace MIRITIA.Components
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Metro;

    using MultiLang;

    /// <summary>
    /// Toolbar whose items are created in the constructor and exposed read-only through the Button*
    /// and TextBox properties, so hosts can adjust them without replacing them.
    /// </summary>
    public class Navigator : MetroToolbar
    {
        #region Declares

        #region Private

        private ButtonItem btnFirst;
        private ButtonItem btnLast;
        private ButtonItem btnNext;
        private ButtonItem btnPrior;
        private ButtonItem btnFilter;
        private ButtonItem btnSearch;
        private ButtonItem btnExpandAll;
        private ButtonItem btnCollapseAll;
        private ButtonItem btnEdit;
        private ButtonItem btnInsert;
        private ButtonItem btnDelete;
        /// <summary>
        /// Serves two roles: it shows the text set by UpdateNavigator and takes the user's go-to
        /// input.
        /// </summary>
        private TextBoxItem textBox;
        
        /// <summary>
        /// Text the box held when it gained focus. textBox_LostFocus puts it back, so the prompt or
        /// a half-typed entry does not stay visible.
        /// </summary>
        private string m_PrevText;
        /// <summary>
        /// Binding manager whose PositionChanged is currently subscribed. It stays null until
        /// DataSource is assigned, and while it is null the navigation and edit items are disabled.
        /// </summary>
        private BindingManagerBase m_DataSource;

        #endregion
        #endregion
        #region Events

        [Description("Occurs when the 'First' button has been clicked.")]
        public event EventHandler<EventArgs> OnFirstButtonClick;

        [Description("Occurs when the 'Prior' button has been clicked.")]
        public event EventHandler<EventArgs> OnPriorButtonClick;

        [Description("Occurs when the 'Next' button has been clicked.")]
        public event EventHandler<EventArgs> OnNextButtonClick;

        [Description("Occurs when the 'Last' button has been clicked.")]
        public event EventHandler<EventArgs> OnLastButtonClick;

        /// <summary>
        /// Unlike the other button events, this one passes only the filter button's Checked state,
        /// not a sender and EventArgs.
        /// </summary>
        [Description("Occurs when the 'Filter' button has been clicked.")]
        public event EventHandler_OnFilterButtonClick OnFilterButtonClick;

        [Description("Occurs when the 'Search' button has been clicked.")]
        public event EventHandler<EventArgs> OnSearchButtonClick;

        [Description("Occurs when the 'Expand' button has been clicked.")]
        public event EventHandler<EventArgs> OnExpandButtonClick;

        [Description("Occurs when the 'Collapse' button has been clicked.")]
        public event EventHandler<EventArgs> OnCollapseButtonClick;

        /// <summary>
        /// Raised with the binding manager as sender, not the navigator. It fires both when
        /// DataSource is assigned and on each later position change.
        /// </summary>
        [Description("Occurs when the 'Position Changed'.")]
        public event EventHandler<EventArgs> OnPositionChanged;

        [Description("Occurs when the 'Edit' button has been clicked.")]
        public event EventHandler<EventArgs> OnEditButtonClick;

        [Description("Occurs when the 'Insert' button has been clicked.")]
        public event EventHandler<EventArgs> OnInsertButtonClick;

        [Description("Occurs when the 'Delete' button has been clicked.")]
        public event EventHandler<EventArgs> OnDeleteButtonClick;

        /// <summary>
        /// Raised with the integer parsed from the text box when Enter is pressed.
        /// </summary>
        public event EventHandler_OnGoTo OnGoTo;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds every toolbar item: a name, a tooltip from ml.ml_string with a numeric key and
        /// default text, an image from the resource class, and a Click handler. Then it adds the
        /// items in display order.
        /// </summary>
        public Navigator() : base()
        {
            m_DataSource = null;

            this.btnFirst = new ButtonItem("First_rec");
            this.btnFirst.Tooltip = ml.ml_string(26, "Primo \nPassa al primo record.");
            this.btnFirst.Image = TalmeRia.Properties.Resources.First;
            this.btnFirst.Click += new EventHandler(btnFirst_Click);

            this.btnPrior = new ButtonItem("Previous_rec");
            this.btnPrior.Tooltip = ml.ml_string(27, "Precedente \nPassa al record preccedente.");
            this.btnPrior.Image = TalmeRia.Properties.Resources.Prior;
            this.btnPrior.Click += new EventHandler(btnPrior_Click);

            this.btnNext = new ButtonItem("Next_rec");
            this.btnNext.Tooltip = ml.ml_string(28, "Successivo \nPassa al record successivo.");
            this.btnNext.Image = TalmeRia.Properties.Resources.Next;
            this.btnNext.Click += new EventHandler(btnNext_Click);

            this.btnLast = new ButtonItem("Last_rec");
            this.btnLast.Tooltip = ml.ml_string(29, "Ultimo \nPassa all'ultimo record.");
            this.btnLast.Image = TalmeRia.Properties.Resources.Last;
            this.btnLast.Click += new EventHandler(btnLast_Click);

            this.btnFilter = new ButtonItem("Filter");
            // BeginGroup starts a new visual group before this item. Only Filter, Insert and
            // Expand set it, so the bar splits into navigation, edit, filter/search and
            // expand/collapse groups.
            this.btnFilter.BeginGroup = true;
            this.btnFilter.Tooltip = ml.ml_string(30, "Filtro \nFiltra i dati.");
            this.btnFilter.Image = TalmeRia.Properties.Resources.Filter;
            // With AutoCheckOnClick the button keeps an on/off Checked state. btnFilter_Click
            // forwards that state instead of plain EventArgs.
            this.btnFilter.AutoCheckOnClick = true;
            this.btnFilter.Click += new EventHandler(btnFilter_Click);

            this.btnSearch = new ButtonItem("Search");
            this.btnSearch.Tooltip = ml.ml_string(31 , "Arresta selezione \nArresta la selezione della fila di dati");
            this.btnSearch.Image = TalmeRia.Properties.Resources.search;
            this.btnSearch.Click += new EventHandler(btnSearch_Click);

            this.btnExpandAll = new ButtonItem("Expand");
            this.btnExpandAll.BeginGroup = true;
            this.btnExpandAll.Tooltip = ml.ml_string(32, "Espandi tutto \nEspandi tutto l'albero dei dati.");
            this.btnExpandAll.Image = TalmeRia.Properties.Resources.zoom_in;
            this.btnExpandAll.Click += new EventHandler(btnExpandAll_Click);

            this.btnCollapseAll = new ButtonItem("Collapse");
            this.btnCollapseAll.Tooltip = ml.ml_string(33, "Monte tutto \nMonte di tutto l'albero dei dati.");
            this.btnCollapseAll.Image = TalmeRia.Properties.Resources.zoom_out;
            this.btnCollapseAll.Click += new EventHandler(btnCollapseAll_Click);

            this.btnInsert = new ButtonItem("Insert");
            this.btnInsert.BeginGroup = true;
            this.btnInsert.Tooltip = ml.ml_string(34, "Nuovo \nInserisci nuova riga");
            this.btnInsert.Image = TalmeRia.Properties.Resources.plus;
            this.btnInsert.Click += new EventHandler(btnInsert_Click);

            this.btnEdit = new ButtonItem("Edit");
            this.btnEdit.Tooltip = ml.ml_string(35, "Modifica \nModifica riga corrente.");
            this.btnEdit.Image = TalmeRia.Properties.Resources.edit;
            this.btnEdit.Click += new EventHandler(btnEdit_Click);

            this.btnDelete = new ButtonItem("Delete");
            this.btnDelete.Tooltip = ml.ml_string(36, "Elimina \nElimina riga corrente.");
            this.btnDelete.Image = TalmeRia.Properties.Resources.delete;
            this.btnDelete.Click += new EventHandler(btnDelete_Click);

            this.btnCollapseAll = new ButtonItem("Collapse");
            this.btnCollapseAll.Tooltip = ml.ml_string(33, "Monte tutto \nMonte di tutto l'albero dei dati.");
            this.btnCollapseAll.Image = TalmeRia.Properties.Resources.zoom_out;
            this.btnCollapseAll.Click += new EventHandler(btnCollapseAll_Click);

            // The LostFocus handler is not attached here. textBox_GotFocus attaches it, so
            // restoring the old text only begins after the first focus.
            this.textBox = new TextBoxItem("IndexBox");
            this.textBox.Text = "";
            this.textBox.TextAlign = HorizontalAlignment.Left;
            this.textBox.TextBoxWidth = 150;
            this.textBox.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBox.GotFocus += new EventHandler(textBox_GotFocus);
            this.textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);

            // This array, not the construction order above, sets the layout. The text box sits
            // between Prior and Next, and the edit group comes before filter/search.
            this.Items.AddRange(new BaseItem[]
                {
                    this.btnFirst,
                    this.btnPrior,
                    this.textBox,
                    this.btnNext,
                    this.btnLast,
                    this.btnInsert,
                    this.btnEdit,
                    this.btnDelete,
                    this.btnFilter,
                    this.btnSearch,
                    this.btnExpandAll,
                    this.btnCollapseAll
                });
        }

        #endregion

        #region Button Callbacks

        /// <summary>
        /// Saves the current text, then shows the prompt from ml.ml_string. The LostFocus handler
        /// is removed before it is added, so repeated focus never stacks several handlers; removing
        /// a handler that is not attached does nothing.
        /// </summary>
        private void textBox_GotFocus(Object sender, EventArgs e)
        {
            m_PrevText = this.textBox.Text;
            this.textBox.Text = ml.ml_string(37, "Go to...");
            this.textBox.LostFocus -= new EventHandler(textBox_LostFocus);
            this.textBox.LostFocus += new EventHandler(textBox_LostFocus);
        }

        /// <summary>
        /// Restores the text saved on focus, discarding whatever the user typed unless a go-to has
        /// already detached this handler.
        /// </summary>
        private void textBox_LostFocus(Object sender, EventArgs e)
        {
            this.textBox.Text = m_PrevText;
        }

        /// <summary>
        /// Only the Return key is handled. Every other key goes to normal text editing.
        /// </summary>
        private void textBox_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Only the text after the first colon is parsed, and idx > 0 requires at least one
                // character before it. For "Record: 42", idx is 6, the substring from index 7 is "
                // 42", which trims to 42. Text with no colon, or one starting with a colon, is
                // ignored.
                int idx = this.textBox.Text.IndexOf(":");
                if (idx > 0)
                {
                    // Convert.ToInt32 throws on a non-numeric or out-of-range value. The empty
                    // catch means such input raises nothing and leaves the text as typed.
                    try 
                    {
                        int rec_num = Convert.ToInt32(this.textBox.Text.Substring(idx + 1, this.textBox.Text.Length - (idx + 1)).Trim());
                        if (OnGoTo != null)
                        {
                            // Detaching the restore handler before calling OnGoTo means a later
                            // focus loss no longer puts m_PrevText back. Text the subscriber sets,
                            // for example through UpdateNavigator, then stays visible.
                            this.textBox.LostFocus -= new EventHandler(textBox_LostFocus);
                            OnGoTo(rec_num);
                            this.textBox.LostFocus -= new EventHandler(textBox_LostFocus);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Each click handler follows the same pattern: raise the matching event with this
        /// navigator as sender and EventArgs.Empty, and do nothing when there are no subscribers.
        /// </summary>
        private void btnFirst_Click(Object sender, EventArgs e)
        {
            if (OnFirstButtonClick != null)
            {
                OnFirstButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnPrior_Click(Object sender, EventArgs e)
        {
            if (OnPriorButtonClick != null)
            {
                OnPriorButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnNext_Click(Object sender, EventArgs e)
        {
            if (OnNextButtonClick != null)
            {
                OnNextButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnLast_Click(Object sender, EventArgs e)
        {
            if (OnLastButtonClick != null)
            {
                OnLastButtonClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// By the time Click runs, the value read here is the toggled state from AutoCheckOnClick,
        /// which goes to the subscriber as a bool.
        /// </summary>
        private void btnFilter_Click(Object sender, EventArgs e)
        {
            if (OnFilterButtonClick != null)
            {
                OnFilterButtonClick(this.btnFilter.Checked);
            }
        }

        private void btnSearch_Click(Object sender, EventArgs e)
        {
            if (OnSearchButtonClick != null)
            {
                OnSearchButtonClick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Expand and collapse are relayed like the others, but the DataSource setter never
        /// disables them, so they stay usable with no source.
        /// </summary>
        private void btnExpandAll_Click(Object sender, EventArgs e)
        {
            if (OnExpandButtonClick != null)
            {
                OnExpandButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnCollapseAll_Click(Object sender, EventArgs e)
        {
            if (OnCollapseButtonClick != null)
            {
                OnCollapseButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnEdit_Click(Object sender, EventArgs e)
        {
            if (OnEditButtonClick != null)
            {
                OnEditButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnInsert_Click(Object sender, EventArgs e)
        {
            if (OnInsertButtonClick != null)
            {
                OnInsertButtonClick(this, EventArgs.Empty);
            }
        }

        private void btnDelete_Click(Object sender, EventArgs e)
        {
            if (OnDeleteButtonClick != null)
            {
                OnDeleteButtonClick(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the text box directly with no formatting. If the box has focus and the restore
        /// handler is attached, the next focus loss replaces this text with m_PrevText.
        /// </summary>
        public void UpdateNavigator(String text)
        {
            this.textBox.Text = text;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The Button* getters return the same instances created in the constructor, so changes
        /// made through them, such as Visible or Enabled, show on the toolbar.
        /// </summary>
        public ButtonItem ButtonFirst
        {
            get
            {
                return btnFirst;
            }
        }

        public ButtonItem ButtonPrior
        {
            get
            {
                return btnPrior;
            }
        }

        public ButtonItem ButtonNext
        {
            get
            {
                return btnNext;
            }
        }

        public ButtonItem ButtonLast
        {
            get
            {
                return btnLast;
            }
        }

        public ButtonItem ButtonFilter
        {
            get
            {
                return btnFilter;
            }
        }

        public ButtonItem ButtonSearch
        {
            get
            {
                return btnSearch;
            }
        }

        public ButtonItem ButtonExpand
        {
            get
            {
                return btnExpandAll;
            }
        }

        public ButtonItem ButtonCollapse
        {
            get
            {
                return btnCollapseAll;
            }
        }

        public ButtonItem ButtonEdit
        {
            get
            {
                return btnEdit;
            }
        }

        public ButtonItem ButtonInsert
        {
            get
            {
                return btnInsert;
            }
        }

        public ButtonItem ButtonDelete
        {
            get
            {
                return btnDelete;
            }
        }

        /// <summary>
        /// Returns the go-to box itself. Text written through it is subject to the same focus save
        /// and restore as UpdateNavigator.
        /// </summary>
        public TextBoxItem TextBox
        {
            get 
            {
                return textBox;
            }
        }

        /// <summary>
        /// Order matters in the setter: it unhooks the old manager first, so two managers never
        /// drive OnPositionChanged. The removal works with a new delegate because delegates compare
        /// equal by target and method.
        /// </summary>
        public BindingManagerBase DataSource
        {
            set
            {
                if (m_DataSource != null)
                {
                    m_DataSource.PositionChanged -= new EventHandler(m_DataSource_PositionChanged);
                }
                m_DataSource = value;

                if (m_DataSource != null)
                {
                    m_DataSource.PositionChanged += new EventHandler(m_DataSource_PositionChanged);

                    if (OnPositionChanged != null)
                    {
                       // Raised once right away, so subscribers can show the new source's current
                       // position before any move happens.
                       OnPositionChanged(m_DataSource, EventArgs.Empty);
                    }
                }

                // Enabled follows whether a source is set: passing null disables these ten items,
                // while Expand and Collapse are left unchanged.
                this.btnFirst.Enabled = (m_DataSource != null);
                this.btnPrior.Enabled = (m_DataSource != null);
                this.btnNext.Enabled = (m_DataSource != null);
                this.btnLast.Enabled = (m_DataSource != null);
                this.textBox.Enabled = (m_DataSource != null);
                this.btnFilter.Enabled = (m_DataSource != null);
                this.btnSearch.Enabled = (m_DataSource != null);
                this.btnEdit.Enabled = (m_DataSource != null);
                this.btnInsert.Enabled = (m_DataSource != null);
                this.btnDelete.Enabled = (m_DataSource != null);
        }
            // Returns the manager last assigned, or null if none has been set.
            get
            {
                return m_DataSource;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Forwards position changes only while binding is not suspended, so moves made during a
        /// suspended batch raise nothing. It passes m_DataSource, the object this handler was
        /// attached to, as sender.
        /// </summary>
        private void m_DataSource_PositionChanged(object sender, EventArgs e)
        {
            if (OnPositionChanged != null)
            {
                if (!m_DataSource.IsBindingSuspended)
                {
                    OnPositionChanged(m_DataSource, EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
