/*
 * Shows a picker of entries read from cat_tipi.dat in the application folder. Each key=value line
 * becomes a checkable button, and the button whose value matches the text passed to the
 * constructor starts checked. The constructor fills lstTipi through LoadTipi, then SetForm builds
 * the buttons and hooks Load so the checked button is scrolled into view. A click splits the
 * button's Tag back into its short and long parts and sets DialogResult to OK. Escape sets it to
 * Cancel. Callers then read TipoAggShortDesc and TipoAggLongDesc.
 */
namespace ValbeRel.Document.Catasto
{
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

public class DialogTipoAgg : MetroForm
{
    private IContainer components;
    private DevComponents.DotNetBar.PanelEx panelEx2;
    private DevComponents.DotNetBar.ItemPanel itemPanelTipoAgg;
    private ArrayList lstTipi;
    private string m_sCurrentTipoShort;
    private string m_sCurrentTipoLong;

    public DialogTipoAgg(string sTipo)
    {
        this.InitializeComponent();
        // The short part stays empty until the user picks an item, so after Escape it is "" while
        // the long part still holds the caller's text.
        this.m_sCurrentTipoShort = "";
        this.m_sCurrentTipoLong = sTipo;
        this.lstTipi = new ArrayList();
        // Must run before SetForm, because LoadData builds the buttons from lstTipi.
        this.LoadTipi(MainForm.ApplicationPath, this.lstTipi);
        this.SetForm();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void FormTipoAgg_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
    }

    private void FormTipoAgg_Load(object sender, EventArgs e)
    {
        // Only a button pre-checked in LoadData can be selected at this point; if no line matched
        // the caller's text, nothing is scrolled.
        if (this.itemPanelTipoAgg.SelectedItems.Count > 0)
        {
            this.itemPanelTipoAgg.EnsureVisible(this.itemPanelTipoAgg.SelectedItems[0]);
        }
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogTipoAgg));
        this.panelEx2 = new PanelEx();
        this.itemPanelTipoAgg = new ItemPanel();
        this.panelEx2.SuspendLayout();
        base.SuspendLayout();
        this.panelEx2.CanvasColor = SystemColors.Control;
        this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
        this.panelEx2.Controls.Add(this.itemPanelTipoAgg);
        resources.ApplyResources(this.panelEx2, "panelEx2");
        this.panelEx2.Name = "panelEx2";
        this.panelEx2.Style.Alignment = StringAlignment.Center;
        this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
        this.panelEx2.Style.Border = eBorderType.SingleLine;
        this.panelEx2.Style.BorderColor.Color = Color.FromArgb(0x9f, 0x9f, 0x9f);
        this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
        this.panelEx2.Style.GradientAngle = 90;
        resources.ApplyResources(this.itemPanelTipoAgg, "itemPanelTipoAgg");
        this.itemPanelTipoAgg.BackColor = Color.White;
        this.itemPanelTipoAgg.BackgroundStyle.BorderColor = Color.Transparent;
        this.itemPanelTipoAgg.BackgroundStyle.Class = "";
        this.itemPanelTipoAgg.BackgroundStyle.CornerType = eCornerType.Square;
        this.itemPanelTipoAgg.ContainerControlProcessDialogKey = true;
        this.itemPanelTipoAgg.ForeColor = Color.Black;
        this.itemPanelTipoAgg.LayoutOrientation = eOrientation.Vertical;
        this.itemPanelTipoAgg.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.itemPanelTipoAgg.Name = "itemPanelTipoAgg";
        this.itemPanelTipoAgg.ItemClick += new EventHandler(this.itemPanelTipoAgg_SelectedIndexChanged);
        resources.ApplyResources(this, "$this");
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.panelEx2);
        this.DoubleBuffered = true;
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "DialogTipoAgg";
        base.ShowInTaskbar = false;
        base.KeyDown += new KeyEventHandler(this.FormTipoAgg_KeyDown);
        this.panelEx2.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    private void itemPanelTipoAgg_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.itemPanelTipoAgg.SelectedItems.Count > 0)
        {
            // The Tag is built in LoadData as "key;value". A split limit of 2 keeps later
            // semicolons in the long part, e.g. "K;a;b" gives "K" and "a;b".
            string[] strArray = (((string)((ButtonItem)this.itemPanelTipoAgg.SelectedItems[0]).Tag)).Split(new char[] { ';' }, 2);
            if (strArray.Length >= 2)
            {
                this.m_sCurrentTipoShort = strArray[0];
                this.m_sCurrentTipoLong = strArray[1];
                // On a form shown with ShowDialog, setting DialogResult closes it.
                base.DialogResult = DialogResult.OK;
            }
        }
    }

    private void LoadData()
    {
        for (int i = 0; i < this.lstTipi.Count; i++)
        {
            string str = (string) this.lstTipi[i];
            // The key is the text before the first '=', and the value is everything after it. For
            // example, "K=Value one" gives Tag "K;Value one" and Text "K - Value one".
            int index = str.IndexOf('=');
            // Lines that start with '=' are kept by LoadTipi, which only tests >= 0, but are
            // skipped here because their key would be empty.
            if (index > 0)
            {
                ButtonItem item = new ButtonItem();
                item.Tag = str.Substring(0, index) + ";" + str.Substring(index + 1);
                item.Text = str.Substring(0, index) + " - " + str.Substring(index + 1);
                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.AutoCheckOnClick = true;
                item.ImagePaddingHorizontal = 0x10;
                item.ImagePaddingVertical = 20;
                item.OptionGroup = "TIPOAGG";
                // Pre-checks the entry whose value part equals the long text given to the
                // constructor; the key part is not compared.
                item.Checked = this.m_sCurrentTipoLong == str.Substring(index + 1);
                this.itemPanelTipoAgg.Items.Add(item);
            }
        }
        this.itemPanelTipoAgg.SelectedIndexChanged += new EventHandler(this.itemPanelTipoAgg_SelectedIndexChanged);
    }

    private void LoadTipi(string sAppPath, ArrayList lstTipi)
    {
        // If the file is missing, the list stays empty and the panel shows no buttons. A read
        // error is swallowed, and lines read before it are kept.
        lstTipi.Clear();
        if (File.Exists(sAppPath + @"cat_tipi.dat"))
        {
            StreamReader reader = null;
            try
            {
                // The file name is appended directly, so sAppPath must already end with a path
                // separator. Under ASCII decoding, bytes above 0x7F become '?'.
                reader = new StreamReader(sAppPath + @"cat_tipi.dat", Encoding.ASCII);
                for (string str = reader.ReadLine(); str != null; str = reader.ReadLine())
                {
                    if (str.IndexOf('=') >= 0)
                    {
                        lstTipi.Add(str);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }
    }

    private void SetForm()
    {
        this.LoadData();
        // Load is hooked after the buttons exist, so FormTipoAgg_Load can find the checked one.
        base.Load += new EventHandler(this.FormTipoAgg_Load);
    }

    public string TipoAggLongDesc
    {
        get
        {
            return this.m_sCurrentTipoLong;
        }
    }

    public string TipoAggShortDesc
    {
        get
        {
            return this.m_sCurrentTipoShort;
        }
    }
}
}
