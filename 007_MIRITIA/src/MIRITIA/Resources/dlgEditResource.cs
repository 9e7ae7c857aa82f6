/*
 * Dialog for adding a new resource item to a group or editing an existing one. The constructor
 * picks the item, then SetForm copies its values into the controls and attaches the change
 * handlers. The link-type selector then controls how the link box behaves: whether it can be typed
 * in, its hint text, the preview icon and, for web links, a title fetched from the page. On OK,
 * btnOK_Click checks the link and, only when the check passes, writes the control values back into
 * m_Item, which the caller reads through Resource.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using MIRITIA.Resources;
using MIRITIA.Components;

namespace MIRITIA.Resources
{
    public partial class dlgEditResource : ElsaRix.MIRITIAOfficeForm    
    {
        /// <summary>
        /// Group the item belongs to; only its Name and its Items list are read here.
        /// </summary>
        private ResourceGroup   m_Group;
        /// <summary>
        /// Item shown in the dialog: a fresh instance when inserting, otherwise the one passed by
        /// the caller.
        /// </summary>
        private ResourceItem    m_Item;
        private Boolean         m_Insert;

        /// <summary>
        /// When addNewResource is true the item argument is ignored. A new item takes the Color of
        /// the group's last item, so consecutive tiles share a colour; with an empty group it keeps
        /// the ResourceItem default.
        /// </summary>
        public dlgEditResource(Boolean addNewResource, ResourceGroup group, ResourceItem item)
        {
            InitializeComponent();
            m_Insert = addNewResource;
            m_Group = group;
            if (m_Insert)
            {
                m_Item = new ResourceItem();
                if (m_Group.Items.Count > 0)
                {
                    m_Item.Color = m_Group.Items[m_Group.Items.Count - 1].Color;
                }
            }
            else
                m_Item = item;

            this.SetForm();
            // Focus and background colours are applied in Shown because the controls only exist on
            // screen once the form is displayed.
            this.Shown += new EventHandler(dlgEditResource_Shown);
        }

        void dlgEditResource_Shown(object sender, EventArgs e)
        {
            Boolean res;
            // Puts the cursor in the title box when the dialog opens; the result of Focus is not
            // used.
            res = edtTitle.Focus();
            edtSize.BackColor = Color.White;
            edtLink.BackColor = Color.White;
            edtTipoLink.BackColor = Color.White;
        }

        private void SetForm()
        {
            this.SetCaption();
            this.edtGruppo.Text = m_Group.Name;

            this.edtTitle.Text = m_Item.Title;
            this.edtText.Text = m_Item.Text;

            // The order of these three entries is what makes ItemIndex convertible to and from
            // TileSize, both here and in btnOK_Click.
            this.edtSize.AddItem(MultiLang.Localizer.ml_string(31, "Piccolo"));
            this.edtSize.AddItem(MultiLang.Localizer.ml_string(32, "Medio"));
            this.edtSize.AddItem(MultiLang.Localizer.ml_string(33, "Largo"));
            // The handler is attached before ItemIndex is set. If setting ItemIndex raises the
            // event, the text field is shown or hidden to match the loaded size.
            this.edtSize.SelectedIndexChanged += new EventHandler_OnSelectedIndexChanged(edtSize_SelectedIndexChanged);
            this.edtSize.ItemIndex = Convert.ToInt32(m_Item.Size);

            this.edtColor.ForeColor = Color.White;
            this.edtColor.ItemIndex = Convert.ToInt32(m_Item.Color);

            // These four entries fix the index values 0 to 3 that edtLink_ButtonCustomClick and
            // btnOK_Click test as raw numbers: 0 application/action, 1 web link, 2 RSS, 3 Twitter.
            this.edtTipoLink.AddItem(MultiLang.Localizer.ml_string(34, "Applicazione/Azione"));
            this.edtTipoLink.AddItem(MultiLang.Localizer.ml_string(35, "Collegamento Web"));
            this.edtTipoLink.AddItem("RSS");
            this.edtTipoLink.AddItem("Twitter");

            this.edtTipoLink.SelectedIndexChanged += new EventHandler_OnSelectedIndexChanged(edtTipoLink_SelectedIndexChanged);
            // If setting ItemIndex raises SelectedIndexChanged, that handler clears the link and
            // the picture. For RSS or Twitter it also forces the size to large, overriding the
            // size loaded above.
            this.edtTipoLink.ItemIndex = Convert.ToInt32(m_Item.Type);

            // Link and image are assigned after the type so that the type handler's clearing
            // cannot wipe them.
            this.edtLink.Text = m_Item.Link;
            this.edtLink.ButtonCustomClick += new EventHandler(edtLink_ButtonCustomClick);
            this.edtLink.ButtonCustom2Click += new EventHandler(edtLink_ButtonCustom2Click);
            this.edtLink.Leave += new EventHandler(edtLink_Leave);
            this.pictureBox1.Image = m_Item.LargeImage;
        }

        private void SetCaption()
        {
            // In edit mode the caption includes the item's current title, e.g. "Modifica elemento
            // - News".
            if (m_Insert)
                this.TitleText = MultiLang.Localizer.ml_string(36, "Nuovo Elemento");
            else
                this.TitleText = MultiLang.Localizer.ml_string(37, "Modifica elemento - ")  + m_Item.Title;
        }

        /// <summary>
        /// Reflects the dialog's edits only after OK passed validation; after Cancel or a rejected
        /// OK the fields keep their earlier values.
        /// </summary>
        public ResourceItem Resource
        {
            get
            {
                return m_Item;
            }
        }

        #region CONTROLS

        private void edtTipoLink_SelectedIndexChanged()
        {
            // Any change of type discards the previous link and icon, because a path from one type
            // has no meaning for another.
            this.edtLink.Text = "";
            this.pictureBox1.Image = null;
            if(edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.WebLink) ||
               edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.RssFeed) ||
               edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.TwitterFeed)
              )
            {
                this.edtLink.ReadOnly = false;
                // The second button (refresh icon and title) is offered for web links and RSS but
                // hidden for Twitter.
                this.edtLink.ButtonCustom2.Visible = edtTipoLink.ItemIndex != Convert.ToInt32(LinkType.TwitterFeed);
                // Runs with the link that was just cleared, so the picture normally falls back to
                // the default icon for the type.
                this.GetWebPageInfo();

                if (edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.RssFeed) || edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.TwitterFeed))
                    edtSize.ItemIndex = Convert.ToInt32(TileSize.TileLarge);
                if (edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.WebLink))
                    this.edtLink.WatermarkText = MultiLang.Localizer.ml_string(38, "Inserisci indirizzo del Web page es: http://www.sample.com");
                else if (edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.RssFeed))
                    this.edtLink.WatermarkText = MultiLang.Localizer.ml_string(39, "Inserisci URL di una risorsa RSS Feed es: news.google.com/news?ned=us&topic=h&output=rss");
                else if (edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.TwitterFeed))
                    this.edtLink.WatermarkText = MultiLang.Localizer.ml_string(40, "Inserisci ID di un Account Twitter es: UtenteDemo");
            }
            else
            {
                // Application/action links can't be typed; they are chosen through the file dialog
                // behind the first button.
                this.edtLink.ReadOnly = true;
                this.edtLink.WatermarkText = MultiLang.Localizer.ml_string(41, "Seleziona un file (*.exe, *.com, *.bat) oppure inserisci il percorso completo di una cartella");
                this.edtLink.ButtonCustom2.Visible = false;
            }
        }

        private void edtSize_SelectedIndexChanged() 
        {
            // The description text is hidden only for the small size; medium and large both show
            // it.
            this.lbText.Visible = (edtSize.ItemIndex != Convert.ToInt32(TileSize.TileSmall));
            this.edtText.Visible = (edtSize.ItemIndex != Convert.ToInt32(TileSize.TileSmall));
        }

        private void edtLink_ButtonCustomClick(object sender, EventArgs e)
        {
            switch (this.edtTipoLink.ItemIndex)
            { 
                case 0: 
                    this.openFileDialog1.FileName = "";
                    this.openFileDialog1.Title = MultiLang.Localizer.ml_string(42, "Seleziona Risorsa");
                    this.openFileDialog1.Filter = MultiLang.Localizer.ml_string(43, "Tutti i file (*.*)|*.*");
                    // Each Filter piece adds description|pattern pairs joined by '|'; the
                    // localized strings must keep that pairing or the OpenFileDialog filter
                    // becomes malformed.
                    this.openFileDialog1.Filter += MultiLang.Localizer.ml_string(44, "| Documenti Microsoft Office (*.doc, *.docx, *.xls, *.xlsx, *.ppt, *.pptx, *.accdb, *.mdb)|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.accdb;*.mdb|All files (*.*)|*.*");
                    this.openFileDialog1.Filter += MultiLang.Localizer.ml_string(45, "| Applicazioni (*.exe, *.bat, *.com)|*.exe;*.bat;*.com");
                    this.openFileDialog1.Filter += MultiLang.Localizer.ml_string(46, "| Directory e URL") + "|*.*";
                    // When the current link is an existing file, the dialog opens in that file's
                    // folder with the file preselected.
                    if (File.Exists(this.edtLink.Text))
                    {
                        this.openFileDialog1.InitialDirectory = Path.GetDirectoryName(this.edtLink.Text);
                        this.openFileDialog1.FileName = this.edtLink.Text;
                    }
                    
                    if( this.openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.edtLink.Text = this.openFileDialog1.FileName;
                        // The file name without extension becomes the title only when no title has
                        // been typed; e.g. C:\Tools\calc.exe gives "calc".
                        if (this.edtTitle.Text.Length <= 0)
                            this.edtTitle.Text = Path.GetFileNameWithoutExtension(this.openFileDialog1.FileName);
                        this.pictureBox1.Image = IconReader.GetFileIcon(this.openFileDialog1.FileName, IconReader.IconSize.ExtraLarge, false).ToBitmap();
                    }
                    break;

                case 1:
                case 2:
                    if (this.edtLink.Text.Length > 0)
                    {
                        if (this.edtLink.Text.IndexOf("http://") < 0 && this.edtLink.Text.IndexOf("https://") < 0)
                            this.edtLink.Text = "http://" + this.edtLink.Text;
                        if (TResourceSettings.IsValidUrl(this.edtLink.Text))
                            System.Diagnostics.Process.Start(this.edtLink.Text);
                        else
                            ElsaRix.Messages.Messages.MessageWarningOK(this, MultiLang.Localizer.ml_string(47, "Indirizzo non valido!"));
                    }
                    break;

                case 3:
                    if (this.edtLink.Text.Length > 0)
                        System.Diagnostics.Process.Start("https://twitter.com/#!/" + this.edtLink.Text);
                    break;

                default:
                    // With no type selected (index -1) the button does nothing.
                    return; 
            }
        }

        private void edtLink_ButtonCustom2Click(object sender, EventArgs e)
        {
            if (this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.WebLink) ||
               this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.RssFeed) ||
               this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.TwitterFeed)
              )
                this.GetWebPageInfo();

        }

        public String GetTitleWebPage(string url)
        {
            try
            {
                Uri uri; 
                if (url.IndexOf("http://") < 0 && url.IndexOf("https://") < 0)
                    uri = new Uri("http://" + url);
                else
                    uri = new Uri(url);
                WebRequest webRequest = HttpWebRequest.Create(uri);
                WebResponse response = webRequest.GetResponse();
                Stream s = response.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                string str = sr.ReadToEnd();
                // The lookbehind and lookahead keep the tags out of the match; [\s\S]* is greedy,
                // so it spans to the last </title> in the page. When nothing matches, Value is the
                // empty string, so the title becomes empty.
                string regExp = @"(?<=<title.*>)([\s\S]*)(?=</title>)";
                Regex ex = new Regex(regExp, RegexOptions.IgnoreCase);
                return ex.Match(str).Value.Trim();
            }
            catch  
            { 
                // Any failure (bad URI, network error) returns the title already in the box, which
                // leaves it unchanged.
                return edtTitle.Text; 
            }
        }

        private void GetWebPageInfo()
        {
            String title;
            // Prefers the icon found for the link; the built-in per-type images are used only when
            // IconReader returns null.
            Image img = IconReader.GetWebIcon(this.edtLink.Text, out title);
            if (img != null)
                this.pictureBox1.Image = img;
            else
            { 
                if (this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.WebLink))
                    this.pictureBox1.Image = global::TorreVel.Properties.Resources.explorer48;
                else if (this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.RssFeed))
                    this.pictureBox1.Image = global::TorreVel.Properties.Resources.RSS48;
                else if (this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.TwitterFeed))
                    this.pictureBox1.Image = global::TorreVel.Properties.Resources.twitter48;
            }

            // Only web links overwrite the title, and this replaces whatever the user typed.
            if (this.edtTipoLink.ItemIndex == Convert.ToInt32(LinkType.WebLink))
                this.edtTitle.Text = GetTitleWebPage(this.edtLink.Text);
        }

        private void edtLink_Leave(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty link is rejected for every type, including application/action.
            if (this.edtLink.Text.Length > 0)
            {
                Boolean checkUrl = true;
                // Indices 1 and 2 (web link and RSS) must be valid URLs; types 0 and 3 pass
                // without a check.
                if (edtTipoLink.ItemIndex == 1 || edtTipoLink.ItemIndex == 2)
                {
                    checkUrl = false;
                    if (this.edtLink.Text.IndexOf("http://") < 0 && this.edtLink.Text.IndexOf("https://") < 0)
                        this.edtLink.Text = "http://" + this.edtLink.Text;
                    if (TResourceSettings.IsValidUrl(this.edtLink.Text))
                        checkUrl = true;
                    else
                    {
                        // btnOK has DialogResult.OK from the designer; resetting it to None keeps
                        // the dialog open so the user can correct the link.
                        this.DialogResult = DialogResult.None;
                        ElsaRix.Messages.Messages.MessageWarningOK(this, MultiLang.Localizer.ml_string(47, "Indirizzo non valido!"));
                        Boolean res = this.edtLink.Focus();
                    }
                }

                // Fields are written only after validation, so a rejected OK leaves m_Item
                // untouched.
                if (checkUrl)
                { 
                    m_Item.Title = this.edtTitle.Text;
                    m_Item.Text = this.edtText.Text;
                    // The casts rely on the item order in SetForm matching the TileSize and
                    // LinkType values.
                    m_Item.Size = (TileSize)this.edtSize.ItemIndex;
                    m_Item.Type = (LinkType)this.edtTipoLink.ItemIndex;
                    m_Item.Link = this.edtLink.Text;
                    m_Item.Color = edtColor.Value;
                }
            }
            else
            {
                this.DialogResult = DialogResult.None;
                ElsaRix.Messages.Messages.MessageWarningOK(this, MultiLang.Localizer.ml_string(47, "Indirizzo non valido!"));
                Boolean res = this.edtLink.Focus();
            }
        }

        #endregion CONTROLS
    }
}
