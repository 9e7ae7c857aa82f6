/*
 * Shows the active survey's codes in a two-column grid with a navigator bar, and lets the user
 * add, edit, paste, delete, import and export them. The constructor builds the designer controls,
 * sets up columns and event handlers, and then appends Import and Export buttons to the navigator.
 * Data arrives through SetDataSource, which binds the grid and the navigator to one binding
 * manager. Changes go through FormEditSurveyCode dialogs and m_doc.ActiveSurvey. Every dialog or
 * paste handler disables the grid's popup menu while it runs and enables it again when it
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElsaRix.Messages;
using ValbeRel.Document.Survey;
using DevComponents.DotNetBar.SuperGrid;
using MultiLang;

namespace ValbeRel.Document
{
    public class ucTableSurveyCode : UserControl
    {
        /// <summary>
        /// Document given to the constructor. Its ActiveSurvey receives every insert, paste, import
        /// and export, and the edit dialogs also get it, so the handlers expect it to be non-null.
        /// </summary>
        private OfficeDocument m_doc = null;

        private DevComponents.DotNetBar.ButtonItem btnImport;
        private DevComponents.DotNetBar.ButtonItem btnExport;

        public ucTableSurveyCode(OfficeDocument document)
            : base()
        {
            InitializeComponent();

            m_doc = document;

            // Must follow InitializeComponent, because it configures grdSurveyCode and navGrid,
            // which that method creates.
            InitializeGrid();

            btnImport = new DevComponents.DotNetBar.ButtonItem();
            // BeginGroup starts a new visual group on the navigator, so Import and Export sit
            // apart from the built-in buttons.
            this.btnImport.BeginGroup = true;
            // The localized label is wrapped in DotNetBar text markup to enlarge it.
            this.btnImport.Text = "<SIZE=12>" + ml.ml_string(938, "Importa") + "</SIZE>";
            this.btnImport.Image = ValbeRel.Properties.Resources.Download24;
            this.btnImport.ButtonStyle = global::DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImport.Click += new EventHandler(btnImport_Click);
            //
            btnExport = new DevComponents.DotNetBar.ButtonItem();
            this.btnExport.Text = "<SIZE=12>" + ml.ml_string(456, "Esporta") + "</SIZE>";
            this.btnExport.Image = ValbeRel.Properties.Resources.Upload24;
            this.btnExport.ButtonStyle = global::DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExport.Click += new EventHandler(btnExport_Click);
            //
            this.navGrid.Items.Add(this.btnImport);
            this.navGrid.Items.Add(this.btnExport);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTableSurveyCode));
            DevComponents.DotNetBar.SuperGrid.Style.Background background2 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background5 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background6 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background8 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background9 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background10 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background11 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background12 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background13 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background14 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background15 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle baseTreeButtonVisualStyle1 = new DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle();
            DevComponents.DotNetBar.SuperGrid.Style.Background background16 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle baseTreeButtonVisualStyle2 = new DevComponents.DotNetBar.SuperGrid.Style.BaseTreeButtonVisualStyle();
            DevComponents.DotNetBar.SuperGrid.Style.Background background17 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            DevComponents.DotNetBar.SuperGrid.Style.Background background18 = new DevComponents.DotNetBar.SuperGrid.Style.Background();
            this.grdSurveyCode = new MIRITIA.Components.GridBase();
            this.navGrid = new MIRITIA.Components.Navigator();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.SuspendLayout();
            // 
            // grdSurveyCode
            // 
            this.grdSurveyCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.grdSurveyCode, "grdSurveyCode");
            this.grdSurveyCode.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.grdSurveyCode.ForeColor = System.Drawing.Color.Black;
            this.grdSurveyCode.GridNavigator = this.navGrid;
            this.grdSurveyCode.InsertRowAsButton = false;
            this.grdSurveyCode.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.grdSurveyCode.Name = "grdSurveyCode";
            this.grdSurveyCode.PrimaryGrid.ActiveRowIndicatorStyle = DevComponents.DotNetBar.SuperGrid.ActiveRowIndicatorStyle.Both;
            this.grdSurveyCode.PrimaryGrid.AllowRowDelete = true;
            this.grdSurveyCode.PrimaryGrid.AllowRowInsert = true;
            this.grdSurveyCode.PrimaryGrid.AutoGenerateColumns = false;
            this.grdSurveyCode.PrimaryGrid.AutoSelectNewBoundRows = false;
            this.grdSurveyCode.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.FillWidth;
            this.grdSurveyCode.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.SelectColumn;
            this.grdSurveyCode.PrimaryGrid.DefaultRowHeight = 25;
            background2.Color1 = System.Drawing.Color.White;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background = background2;
            background5.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.Background = background5;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelected.TextColor = System.Drawing.Color.Black;
            background6.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.ReadOnlySelectedMouseOver.Background = background6;
            background8.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Background = background8;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.Selected.TextColor = System.Drawing.Color.Black;
            background9.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.Background = background9;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.CellStyles.SelectedMouseOver.TextColor = System.Drawing.Color.White;
            background10.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBackground = background10;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Default.IndicatorBorderColor = System.Drawing.Color.Gray;
            background11.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBackground = background11;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Empty.IndicatorBorderColor = System.Drawing.Color.Gray;
            background12.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBackground = background12;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.MouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
            background13.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBackground = background13;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.Selected.IndicatorBorderColor = System.Drawing.Color.Gray;
            background14.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(4)))), ((int)(((byte)(4)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBackground = background14;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.ColumnHeaderRowStyles.SelectedMouseOver.IndicatorBorderColor = System.Drawing.Color.Gray;
            background15.Color1 = System.Drawing.Color.White;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.Background = background15;
            background16.Color1 = System.Drawing.Color.White;
            baseTreeButtonVisualStyle1.Background = background16;
            baseTreeButtonVisualStyle1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            baseTreeButtonVisualStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.CollapseButton = baseTreeButtonVisualStyle1;
            background17.Color1 = System.Drawing.Color.White;
            baseTreeButtonVisualStyle2.Background = background17;
            baseTreeButtonVisualStyle2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            baseTreeButtonVisualStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.SquareTreeButtonStyle.ExpandButton = baseTreeButtonVisualStyle2;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.TreeLineColor = System.Drawing.Color.Silver;
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.GridPanelStyle.VerticalLineColor = System.Drawing.Color.LightGray;
            background18.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.grdSurveyCode.PrimaryGrid.DefaultVisualStyles.RowStyles.Default.RowHeaderStyle.ActiveRowBackground = background18;
            this.grdSurveyCode.PrimaryGrid.EnterKeySelectsNextRow = false;
            this.grdSurveyCode.PrimaryGrid.InsertRowImage = ((System.Drawing.Image)(resources.GetObject("grdSurveyCode.PrimaryGrid.InsertRowImage")));
            this.grdSurveyCode.PrimaryGrid.RowHeaderIndexOffset = 1;
            this.grdSurveyCode.PrimaryGrid.ShowRowDirtyMarker = false;
            this.grdSurveyCode.PrimaryGrid.ShowRowGridIndex = true;
            this.grdSurveyCode.PrimaryGrid.TopLeftHeaderSelectBehavior = DevComponents.DotNetBar.SuperGrid.TopLeftHeaderSelectBehavior.AllElements;
            this.grdSurveyCode.PrimaryGrid.UseAlternateRowStyle = true;
            // 
            // navGrid
            // 
            this.navGrid.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.navGrid.ContainerControlProcessDialogKey = true;
            this.navGrid.DataSource = null;
            resources.ApplyResources(this.navGrid, "navGrid");
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.navGrid, DevComponents.DotNetBar.eAmbientSettings.Font);
            this.navGrid.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.navGrid.Name = "navGrid";
            // 
            // ucTableSurveyCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdSurveyCode);
            this.Controls.Add(this.navGrid);
            this.Name = "ucTableSurveyCode";
            this.ResumeLayout(false);

        }
        #endregion

        private MIRITIA.Components.GridBase grdSurveyCode;
        private MIRITIA.Components.Navigator navGrid;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        

        /// <summary>
        /// Inizializza la griglia
        /// </summary>
        private void InitializeGrid()
        {
            //--------------- COLUMNS -------------//

            grdSurveyCode.AddDBColumn("Codice", ml.ml_string(565, "Codice"), 100, true, "Codice");
            // The description column takes the overload with no width argument, while the code
            // column gets 100.
            grdSurveyCode.AddDBColumn("Descrizione", ml.ml_string(530, "Descrizione"), "Descrizione");

            //--------------- GRID -------------//		
            this.grdSurveyCode.PrimaryGrid.ShowInsertRow = true;
            // The taller header row gives the localized captions more room.
            this.grdSurveyCode.PrimaryGrid.ColumnHeader.RowHeight = 40;
            grdSurveyCode.PrimaryGrid.AutoSelectNewBoundRows = false;
            //----------------------------------//

            //--------------- GRIGLIA -------------//	
            grdSurveyCode.InsertRowAsButton = true;

            //Button inserimento nuova riga
            grdSurveyCode.InsertRowButtonClick += new MIRITIA.Components.EventHandler_OnInsertRowButtonClick(grdSurveyCode_InsertRowButtonClick);
            //----------------------------------//

            //Events
            grdSurveyCode.RowDoubleClick += new EventHandler<GridRowDoubleClickEventArgs>(grdSurveyCode_RowDoubleClick);
            //
            grdSurveyCode.CopyToClipboard += new MIRITIA.Components.EventHandler_OnCopyToClipboard(grdSurveyCode_CopyToClipboard);
            grdSurveyCode.PasteFromClipboard += new MIRITIA.Components.EventHandler_OnPasteFromClipboard(grdSurveyCode_PasteFromClipboard);
            //Delete row event (1)
            grdSurveyCode.RowDeleting += new EventHandler<GridRowDeletingEventArgs>(grdSurveyCode_RowDeleting);
            //Delete row event (2)
            grdSurveyCode.RowDeleted += new EventHandler<GridRowDeletedEventArgs>(grdSurveyCode_RowDeleted);
            //
            this.navGrid.ButtonExpand.Visible = false;
            // Expand, collapse and search are hidden, leaving the edit button and the added Import
            // and Export items.
            this.navGrid.ButtonCollapse.Visible = false;
            this.navGrid.ButtonSearch.Visible = false;
            //Colore sfondo bianco alla tastiera
            this.navGrid.TextBox.TextBox.BackColor = System.Drawing.Color.White;
            //------------------------//
            //Event button navigator
            this.navGrid.OnEditButtonClick += new EventHandler<EventArgs>(navGrid_OnEditButtonClick);
            //

            grdSurveyCode.InitializeStyle();

        }

        /// <summary>
        /// Imposta la sorgente dati
        /// </summary>
        /// <param name="datasource"></param>
        public void SetDataSource(object datasource)
        {
            grdSurveyCode.PrimaryGrid.DataSource = datasource;
            // Must run after the grid's DataSource is set. It takes the BindingManagerBase for
            // that same object from the grid's BindingContext, so the navigator and the grid share
            // one position.
            this.navGrid.DataSource = grdSurveyCode.BindingContext[grdSurveyCode.PrimaryGrid.DataSource];
        }


        /// <summary>
        /// Adds codes in a loop: each OK from the dialog creates a SurveyCode, fills it from the
        /// form and inserts it at rowIndex. It ends on Cancel, or after a save when ContinueAdd is
        /// false.
        /// </summary>
        private void grdSurveyCode_InsertRowButtonClick(int rowIndex)
        {
            grdSurveyCode.DisablePopupMenu();

            FormEditSurveyCode frm = new FormEditSurveyCode(m_doc);
            try
            {
                // The same form instance is reused on each pass, and the finally block closes and
                // disposes it only once, even if an add throws.
                while (frm.ShowDialog() == DialogResult.OK)
                {
                    SurveyCode surveyCode = new SurveyCode();

                    frm.SetDataCode(surveyCode);
                    m_doc.ActiveSurvey.AddSurveyCode(rowIndex, surveyCode);

                    if (!frm.ContinueAdd)
                        break;

                    // A negative rowIndex means the code was appended, so the row to show is the
                    // grid's last row.
                    int row = rowIndex;
                    if (row < 0)
                        row = grdSurveyCode.PrimaryGrid.Rows.Count - 1;

                    grdSurveyCode.PrimaryGrid.Rows[row].EnsureVisible();
                    grdSurveyCode.SelectRow(row - 1);

                    // Moves the insertion point past the code just added. For example, a start at
                    // 3 puts the first code at 3 and the next at 4, keeping entry order. Appending
                    // (-1) stays at -1.
                    if (rowIndex >= 0)
                        rowIndex ++;
                }
            }
            finally
            {
                frm.Close();
                frm.Dispose();

                grdSurveyCode.EnablePopupMenu();
            }
        }

        private void grdSurveyCode_RowDoubleClick(object sender, GridRowDoubleClickEventArgs e)
        {
            // Only a left-button double-click opens the editor.
            if (e.MouseEventArgs.Button == MouseButtons.Left)
            {
                EditSurveyCode();
            }
        }

        private void grdSurveyCode_CopyToClipboard(IDataObject ido)
        {
        }

        private void grdSurveyCode_PasteFromClipboard(int rowIndex)
        {
            grdSurveyCode.DisablePopupMenu();

            List<int> selection = null;
            // The application clipboard format is tried first. Plain text is parsed only when this
            // call returns null.
            selection = ValbeRelClipboard.PasteFromClipboard("LAYERS");
            if (selection == null)
            {
                string data = Clipboard.GetText();
                    
                // Se ci sono dati
                if (data != "")
                {
                    //Divido per righe
                    string[] lines = data.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                    for (int i = 0; i < lines.Length - 1; i++)
                    {
                        string[] words = lines[i].Split('\t');
                        SurveyCode surveyCode = new SurveyCode();
                       
                        for (int j = 0; j < words.Length; j++)
                        {
                            // Field 0 is the code and field 1 the description. Extra tab-separated
                            // fields are ignored, and a missing field leaves the new SurveyCode's
                            // default value.
                            switch (j)
                            {
                                case 0:
                                    surveyCode.Codice = words[j];
                                    break;
                                case 1:
                                    surveyCode.Descrizione = words[j];
                                    break;
                            }
                        }

                        // Add new SurveyCode
                        if (rowIndex > -1)
                        {
                            // Offsetting by i places the pasted rows one after another from
                            // rowIndex in clipboard order. With no target row, each code goes
                            // through the appending overload.
                            m_doc.ActiveSurvey.AddSurveyCode(rowIndex + i, surveyCode);
                        }
                        else
                        {
                            m_doc.ActiveSurvey.AddSurveyCode(surveyCode);
                        }
                        
                    }
                }
            }

            grdSurveyCode.EnablePopupMenu();
        }

        private void navGrid_OnEditButtonClick(object sender, EventArgs e)
        {
            EditSurveyCode();
        }

        private void grdSurveyCode_RowDeleting(object sender, GridRowDeletingEventArgs e)
        {
            // MessageWarningYESNO returns true on Yes, so any other answer sets Cancel and keeps
            // the row.
            e.Cancel = !Messages.MessageWarningYESNO(grdSurveyCode, MainForm.OFFICE_SOFTWARE_NAME, "Eliminare questo codice " + ml.ml_string(1149, "rilievo") + "?");
        }

        private void grdSurveyCode_RowDeleted(object sender, GridRowDeletedEventArgs e)
        {
            // Runs only after a deletion has been confirmed, and removes rows the grid marked as
            // deleted.
            grdSurveyCode.PrimaryGrid.PurgeDeletedRows();
        }

        private void EditSurveyCode()
        {
            // With no active row, nothing happens and the popup menu is never disabled.
            if (grdSurveyCode.ActiveRow != null)
            {
                grdSurveyCode.DisablePopupMenu();

                grdSurveyCode.ActiveRow.EnsureVisible();
                // The row is scrolled into view and selected before the dialog opens.
                grdSurveyCode.SelectRow(grdSurveyCode.ActiveRow.Index);

                // The active row is cast to GridRow. A row whose bound item is not a SurveyCode is
                // skipped without showing a dialog.
                SurveyCode surveyCode = ((GridRow)grdSurveyCode.ActiveRow).DataItem as SurveyCode;
                if (surveyCode != null)
                {
                    FormEditSurveyCode frm = new FormEditSurveyCode(m_doc, surveyCode);
                    try
                    {
                        DialogResult result = frm.ShowDialog();
                    }
                    finally
                    {
                        // The finally block closes and disposes the dialog even if ShowDialog
                        // throws.
                        frm.Close();
                        frm.Dispose();
                    }
                }
                grdSurveyCode.EnablePopupMenu();
            }
        }

        //--------------------- Impotot - Esporta -----------------------//
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import and export are handed to the active survey's SurveyCodes collection. This
            // control does not rebind or refresh the grid afterwards.
            m_doc.ActiveSurvey.SurveyCodes.Import();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            m_doc.ActiveSurvey.SurveyCodes.Export();
        }

    }
}
