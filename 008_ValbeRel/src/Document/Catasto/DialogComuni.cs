/*
 * Lets the user pick a municipality of one province from a list read from Comuni.txt in the
 * application folder. SetForm loads codes and names into two parallel lists and turns each pair
 * into a checkable button in one option group. It ticks the button whose code matches the one
 * passed in and stores "code;name" in its Tag. Clicking or selecting an item splits that Tag into
 * CodComune and Comune and sets DialogResult to OK; Escape cancels.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using MultiLang;

namespace ValbeRel.Document.Catasto
{
    public class DialogComuni : DevComponents.DotNetBar.Metro.MetroForm
    {
        #region PRIVATE_MEMBERS

        private System.ComponentModel.IContainer components;

        private PanelEx panelEx2;
        private ItemPanel itemPanelComuni;

        /// <summary>
        /// Parallel to lstComuni: index i of both lists describes the same municipality.
        /// </summary>
        private ArrayList lstCodComuni;
        private ArrayList lstComuni;
        /// <summary>
        /// Starts as the code passed in, with Comune empty, so a cancelled dialog returns the
        /// original code and no name.
        /// </summary>
        private string m_sCurrentCodComune;
        private string m_sCurrentComune;

        #endregion  // Private Members

        #region CONSTRUCTOR

        public DialogComuni(ComuniViewType type, string sCodProv, string sProvincia, string sCodComune)
        {
            this.InitializeComponent();
            this.SetForm(type, sCodProv, sProvincia, sCodComune);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region WINDOWS_FORM_DESIGNER_CODE

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogComuni));
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanelComuni = new DevComponents.DotNetBar.ItemPanel();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx2
            // 
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.itemPanelComuni);
            resources.ApplyResources(this.panelEx2, "panelEx2");
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelEx2.Style.GradientAngle = 90;
            // 
            // itemPanelComuni
            // 
            resources.ApplyResources(this.itemPanelComuni, "itemPanelComuni");
            this.itemPanelComuni.BackColor = System.Drawing.Color.White;
            this.itemPanelComuni.BackgroundStyle.BorderColor = System.Drawing.Color.Transparent;
            this.itemPanelComuni.BackgroundStyle.Class = "TabContentPanel";
            this.itemPanelComuni.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelComuni.ContainerControlProcessDialogKey = true;
            this.itemPanelComuni.ForeColor = System.Drawing.Color.Black;
            this.itemPanelComuni.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelComuni.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelComuni.Name = "itemPanelComuni";
            this.itemPanelComuni.ItemClick += new System.EventHandler(this.itemPanelComuni_SelectedIndexChanged);
            // 
            // DialogComuni
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogComuni";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormComuni_KeyDown);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void SetForm(ComuniViewType type, string sCodProv, string sProvincia, string sCodComune)
        {
            m_sCurrentCodComune = sCodComune;
            m_sCurrentComune = "";
            TitleText = ml.ml_string(779,"Comuni della provincia di ") + sProvincia;

            lstCodComuni = new ArrayList();
            lstComuni = new ArrayList();

            LoadComuni(MainForm.ApplicationPath, sCodProv, lstCodComuni, lstComuni);

            for(int i = 0; i < lstComuni.Count; i++)
            {
                ButtonItem item = new ButtonItem();
                // Code and name are joined with ';' so the click handler can split them back; a
                // name containing ';' is cut at that point.
                item.Tag = (string)lstCodComuni[i] + ";" + lstComuni[i];

                // A ComuniViewType other than these two leaves the button text empty.
                switch (type)
                {
                    case ComuniViewType.CodiceComune:
                        item.Text = "(" + lstCodComuni[i] + ") " + lstComuni[i];
                        break;
                    case ComuniViewType.ComuneCodice:
                        item.Text = "(" + lstComuni[i] + ") " + lstCodComuni[i];
                        break;
                }

                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.AutoCheckOnClick = true;
                item.ImagePaddingHorizontal = 16;
                item.ImagePaddingVertical = 20;
                item.OptionGroup = "naMenu";
                // Preselects the passed code; an unknown or empty code checks nothing.
                item.Checked = (sCodComune == (string)lstCodComuni[i]);

                int idx = this.itemPanelComuni.Items.Add(item);
            }

            // The same handler is also wired to ItemClick in InitializeComponent, so both a click
            // and a selection change set the result.
            this.itemPanelComuni.SelectedIndexChanged += new EventHandler(this.itemPanelComuni_SelectedIndexChanged);

            this.Load += new System.EventHandler(this.FormComuni_Load);
        }

        private void FormComuni_Load(object sender, EventArgs e)
        {
            if (itemPanelComuni.SelectedItems.Count > 0)
                itemPanelComuni.EnsureVisible(itemPanelComuni.SelectedItems[0]);

        }

        private void itemPanelComuni_SelectedIndexChanged(object sender,EventArgs e)
        {
            if (itemPanelComuni.SelectedItems.Count > 0)
            {
                string sTag = (string)((ButtonItem)itemPanelComuni.SelectedItems[0]).Tag;

                string[] arrTag = sTag.Split(new char[] { ';' });
                // A Tag without ';' is ignored and leaves the dialog open.
                if (arrTag.Length >= 2)
                {
                    m_sCurrentCodComune = arrTag[0];
                    m_sCurrentComune = arrTag[1];
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Legge da file l'elenco dei comuni della provincia
        /// </summary>
        /// <param name="sAppPath">Percorso del file che contiene l'elenco delle provincie italiane</param>
        /// <param name="sCodProv">Codice della provincia che deve essere cercata nell'elenco</param>
        private void LoadComuni(string sAppPath, string sCodProv, ArrayList lstCodComuni, ArrayList lstComuni)
        {
            // The file is read section by section: a line equal to "[code]" opens the province,
            // and each later line key=value with a non-empty key adds value as name and key as
            // code. For example, "X12=Alpha" gives code X12 and name Alpha. Lines before the
            // section are skipped, and a missing file leaves both lists empty.
            lstCodComuni.Clear();
            lstComuni.Clear();

            if(File.Exists(sAppPath + "\\Comuni.txt"))
            {
                sCodProv = "[" + sCodProv + "]";

                bool bTrovato = false;
                int nIn;
                string sLine;
                StreamReader sr = null;

                try
                {
                    sr = new StreamReader(sAppPath + "\\Comuni.txt");
                    sLine = sr.ReadLine();
                    while (sLine != null)
                    {
                        sLine = sLine.Trim();
                        if (sLine == sCodProv)
                            bTrovato = true;
                        else
                        {
                            // Once the province is found, the first blank line or next "[" header
                            // ends reading, so its municipalities must follow the header without
                            // gaps.
                            if ((sLine.Length == 0 || (sLine.Length > 0 && sLine[0] == '[')) && bTrovato)
                                break;
                            if (bTrovato)
                            {
                                nIn = sLine.IndexOf('=');
                                if (nIn > 0)
                                {
                                    // Both lists get one entry per accepted line, keeping their
                                    // indexes aligned.
                                    int nPos = lstComuni.Add(sLine.Substring(nIn + 1));
                                    nPos = lstCodComuni.Add(sLine.Substring(0, nIn));
                                }
                            }
                        }
                        sLine = sr.ReadLine();
                    }
                }
                catch
                {
                }
                finally
                {
                    // The empty catch swallows read errors, so the lists keep whatever was read
                    // before the error; the reader is closed in every case.
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }
            }
        }

        public string CodComune
        {
            get { return m_sCurrentCodComune; }
        }

        public string Comune
        {
            get { return m_sCurrentComune; }
        }

        private void FormComuni_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape sets Cancel and closes explicitly, because the form has no CancelButton
                // assigned.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

    }
}
