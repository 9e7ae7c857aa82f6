/*
 * Shows resource links as tiles grouped on a tile panel, builds them from m_ResourceSettings, and
 * opens a tile's link in the default handler when it is clicked. Load sets the UI culture, loads
 * the settings and builds the tiles, reading feeds synchronously. It then hands a list of the
 * tiles to a BackgroundWorker, which looks for icons for web links that have no icon URL. When the
 * worker finishes, the completion handler applies the images, restarts frame rotation and saves if
 * an icon URL was found. The Customize button edits the same settings object in a dialog, then
 * saves and rebuilds the tiles.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.ServiceModel.Syndication;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

namespace MIRITIA.Components
{
    /// <summary>
    /// A PanelEx that holds the tile panel, which fills it, and a bottom strip with the Customize
    /// button; ToolboxItem(true) makes it offered in the designer toolbox.
    /// </summary>
    [ToolboxItem(true)]
    public class ResourcesControl : PanelEx
    {
        /// <summary>
        /// Parameterless callback type used by the two public fields ButtonCustomizeEnabled and
        /// ButtonCustomizeDisabled.
        /// </summary>
        public delegate void UpdateButtonCustomize();
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Side of a small tile in pixels: 100 by default, or 80 when InitializeControl finds a
        /// primary screen at most 1024 pixels wide; the normal and large tile sizes and the group
        /// width are all derived from it.
        /// </summary>
        private int TILE_WIDTH = 100;
        private MetroTilePanel m_MetroPanel;
        private PanelEx m_PanelBottom;
        private ButtonX m_ButtonCustomize;
        private string m_FileName = "";
        private MIRITIA.Resources.TResourceSettings m_ResourceSettings;
        /// <summary>
        /// Records whether frame rotation should be on; only the AnimationEnabled setter applies a
        /// change to the tiles.
        /// </summary>
        private bool m_AnimationEnabled;
        /// <summary>
        /// True while LoadMetroPanel replaces the items; SetAnimation does nothing while it is set.
        /// </summary>
        private bool m_Loading;
        /// <summary>
        /// Set on the worker thread when a new icon URL is stored; the completion handler saves the
        /// settings when it is true.
        /// </summary>
        private bool m_ForceSave;
        private System.ComponentModel.BackgroundWorker m_BackWorkLoadWebIcon;

        /// <summary>
        /// Public delegate fields that InitializeControl presets to enable or disable the Customize
        /// button; because they are fields, other code can invoke them or assign other handlers.
        /// </summary>
        public UpdateButtonCustomize ButtonCustomizeEnabled;
        public UpdateButtonCustomize ButtonCustomizeDisabled;

        public ResourcesControl()
        {
            this.InitializeComponent();
            this.InitializeControl();
        }

        /// <summary>
        /// Adds the control to the given container, so it is disposed together with that container,
        /// then builds it the same way as the parameterless constructor.
        /// </summary>
        public ResourcesControl(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
            this.InitializeControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Builds the child controls and wires up the worker; either constructor runs it once,
        /// before any Load.
        /// </summary>
        private void InitializeControl()
        {
            m_Loading = false;
            m_AnimationEnabled = true;
            m_ForceSave = false;

            Style.BackColor1.Color = System.Drawing.Color.FromArgb(230, 230, 230);

            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "";

            ButtonCustomizeEnabled = DoButtonCustomizeEnabled;
            ButtonCustomizeDisabled = DoButtonCustomizeDisabled;

            // RunWorkerCompleted is raised on the thread that called RunWorkerAsync when that
            // thread has a WinForms synchronization context, so a Load called from the UI thread
            // lets the completion handler touch the tiles.
            m_BackWorkLoadWebIcon = new System.ComponentModel.BackgroundWorker();
            m_BackWorkLoadWebIcon.DoWork += new System.ComponentModel.DoWorkEventHandler(m_BackWorkLoadWebIcon_DoWork);
            m_BackWorkLoadWebIcon.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_BackWorkLoadWebIcon_RunWorkerCompleted);

            m_ButtonCustomize = new ButtonX();
            m_ButtonCustomize.Size = new System.Drawing.Size(75, 25);
            m_ButtonCustomize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            m_ButtonCustomize.Location = new System.Drawing.Point(0, 0);
            m_ButtonCustomize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            m_ButtonCustomize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // Looks up resource key "r50", since 050 is decimal 50 in C#; ml_string does not read
            // the second argument.
            m_ButtonCustomize.Text = MultiLang.Localizer.ml_string(050, "Personalizar");
            m_ButtonCustomize.Click += new EventHandler(m_ButtonCustomize_Click);

            m_PanelBottom = new PanelEx();
            // Bottom docking stretches the width, so only the height of 25 matters; it matches the
            // button's height.
            m_PanelBottom.Size = new System.Drawing.Size(0, 25);
            m_PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            m_PanelBottom.Style.BackColor1.Color = System.Drawing.Color.FromArgb(230, 230, 230);
            m_PanelBottom.Controls.Add(m_ButtonCustomize);

            m_MetroPanel = new MetroTilePanel();
            m_MetroPanel.BackgroundStyle.Class = "MetroTilePanelContainer";
            m_MetroPanel.BackgroundStyle.CornerType = eCornerType.Square;
            m_MetroPanel.ContainerControlProcessDialogKey = true;
            m_MetroPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_MetroPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            m_MetroPanel.ItemSpacing = 12;

            // The fill panel is added before the bottom-docked panel; WinForms docks the control
            // added later first, so the bottom strip is reserved and the tiles fill what remains.
            this.Controls.Add(m_MetroPanel);
            this.Controls.Add(m_PanelBottom);

            // This settings object is shared with the customize dialog and with the worker; Load
            // fills it through LoadResources.
            m_ResourceSettings = new MIRITIA.Resources.TResourceSettings();

            // Example: on a screen 1024 pixels wide, tiles become 80 px, so a group is 80*3 + 8 =
            // 248 px wide instead of 308.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width <= 1024)
            {
                TILE_WIDTH = 80;
            }
        }

        ~ResourcesControl()
        {  
        }


        /// <summary>
        /// Setting the name also sets it on m_ResourceSettings; Save writes only when a file with
        /// this name already exists.
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
            set 
            { 
                m_FileName = value; 
                m_ResourceSettings.FileName = m_FileName;
            }
        }

        public DevComponents.DotNetBar.ButtonX ButtonCustomize
        {
            get { return m_ButtonCustomize; }
        }

        public void DoButtonCustomizeEnabled()
        {
            m_ButtonCustomize.Enabled = true;
        }

        public void DoButtonCustomizeDisabled()
        {
            m_ButtonCustomize.Enabled = false;
        }

        /// <summary>
        /// Loads the settings and builds the tiles under the given UI culture, and restores the
        /// thread's previous culture even if loading throws; icon lookup goes on in the worker
        /// after this returns.
        /// </summary>
        public void Load(System.Globalization.CultureInfo culture)
        {
            System.Globalization.CultureInfo oldCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            try
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;

                m_ResourceSettings.LoadResources();
  
                // Assigns the field directly rather than through the setter, so SetAnimation does
                // not run; the worker's completion handler restarts rotation later.
                m_AnimationEnabled = false;
                // Passing false makes web links that have a stored IcoUrl fetch their icon now;
                // links without one get a placeholder and are left to the worker.
                LoadMetroPanel(false);

                // The worker gets a new list of the same tile objects; Load must not be called
                // again before the worker completes, because RunWorkerAsync throws while it is
                // busy.
                m_BackWorkLoadWebIcon.RunWorkerAsync(GetTiles());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = oldCulture;
            }
        }

        /// <summary>
        /// Clears the panel and rebuilds it with one ItemContainer per group and one tile per item,
        /// in settings order, between BeginUpdate and EndUpdate. With loadWebIcon true, each web
        /// link reuses its stored LargeImage without network access; with false, icons are fetched
        /// from the stored IcoUrls. Feed tiles download their feeds on the calling thread on every
        /// rebuild.
        /// </summary>
        private void LoadMetroPanel(bool loadWebIcon)
        {
            MetroTileItem tile;
            ItemContainer container;

            // Keeps SetAnimation from walking the tiles while the items collection is being
            // replaced.
            m_Loading = true;

            m_MetroPanel.BeginUpdate();
            m_MetroPanel.Items.Clear();

            for (int gIndex = 0; gIndex < m_ResourceSettings.Groups.Count; gIndex++)
            {
                container = new ItemContainer();
                container.BackgroundStyle.CornerType = eCornerType.Square;
                // The group width fits three small tiles with the 4 px item spacing: 100*3 + 4*2 =
                // 308 when TILE_WIDTH is 100.
                container.FixedSize = new System.Drawing.Size(TILE_WIDTH*3 + 8, 0);
                container.MultiLine = true;
                container.TitleStyle.CornerType = eCornerType.Square;
                container.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                container.TitleStyle.TextColor = System.Drawing.Color.FromArgb(64, 64, 64);
                container.TitleStyle.MarginBottom = 8;
                container.TitleText = m_ResourceSettings.Groups[gIndex].Name;
                container.ItemSpacing = 4;

                // Every group first gets a hidden placeholder tile, which is removed when the
                // group has items, so an empty group still holds one invisible sub-item.
                tile = new MetroTileItem();
                tile.TitleText = "";
                tile.Text = "";
                tile.CheckBehavior = eMetroTileCheckBehavior.RadioButton;
                tile.Visible = false;
                int ix = container.SubItems.Add(tile);

                if (m_ResourceSettings.Groups[gIndex].Items.Count > 0)
                {
                    container.SubItems.Clear();
                }

                for (int iIndex = 0; iIndex < m_ResourceSettings.Groups[gIndex].Items.Count; iIndex++)
                {
                    tile = new MetroTileItem();
                    tile.TitleText = m_ResourceSettings.Groups[gIndex].Items[iIndex].Title;
                    tile.TileStyle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    tile.TitleTextFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // Tag carries the ResourceItem; tile_Click and the worker both read it back
                    // from here.
                    tile.Tag = m_ResourceSettings.Groups[gIndex].Items[iIndex];

                    tile.TileColor = m_ResourceSettings.Groups[gIndex].Items[iIndex].Color;

                    switch (m_ResourceSettings.Groups[gIndex].Items[iIndex].Size)
                    {
                        // Small tile: one unit square, image centered, title at the bottom and no
                        // body text.
                        case MIRITIA.Resources.TileSize.TileSmall:
                            tile.TileSize = new System.Drawing.Size(TILE_WIDTH, TILE_WIDTH);
                            tile.ImageIndent = new System.Drawing.Point(0, -4);
                            tile.ImageTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                            tile.TitleTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
                            break;
                        // Normal tile: two units plus 4 px of spacing wide, for example 204 x 100,
                        // and it shows the item's text.
                        case MIRITIA.Resources.TileSize.TileNormal:
                            tile.TileSize = new System.Drawing.Size(TILE_WIDTH*2 + 4, TILE_WIDTH);
                            tile.ImageTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            tile.ImageIndent = new System.Drawing.Point(4, -4);
                            tile.Text = m_ResourceSettings.Groups[gIndex].Items[iIndex].Text;
                            break;
                        // Large tile: as wide as the group, for example 308 x 100.
                        case MIRITIA.Resources.TileSize.TileLarge:
                            tile.TileSize = new System.Drawing.Size(TILE_WIDTH*3 + 8, TILE_WIDTH);
                            tile.ImageTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                            tile.ImageIndent = new System.Drawing.Point(4, -4);
                            tile.Text = m_ResourceSettings.Groups[gIndex].Items[iIndex].Text;
                            break;
                    }           

                    // Feed tiles get one rotating frame for each fetched entry.
                    if (m_ResourceSettings.Groups[gIndex].Items[iIndex].Type == MIRITIA.Resources.LinkType.RssFeed)
                    {
                        tile.Tag = m_ResourceSettings.Groups[gIndex].Items[iIndex];

                        MIRITIA.Resources.RssFeedReader rss = new MIRITIA.Resources.RssFeedReader();
                        rss.Load(m_ResourceSettings.Groups[gIndex].Items[iIndex].Link);

                        LoadFrameToTile(tile, rss, m_ResourceSettings.Groups[gIndex].Items[iIndex]);
                    }
                    else if (m_ResourceSettings.Groups[gIndex].Items[iIndex].Type == MIRITIA.Resources.LinkType.TwitterFeed)
                    {
                        tile.Tag = m_ResourceSettings.Groups[gIndex].Items[iIndex];

                        MIRITIA.Resources.TwitterFeedReader twitter = new MIRITIA.Resources.TwitterFeedReader();
                        // The stored Link is appended to TWITTER_RSS_LINK, which ends in
                        // "screen_name=", so it holds only the account name.
                        twitter.Load(MIRITIA.Resources.TwitterFeedReader.TWITTER_RSS_LINK + m_ResourceSettings.Groups[gIndex].Items[iIndex].Link);

                        LoadFrameToTile(tile, twitter, m_ResourceSettings.Groups[gIndex].Items[iIndex]);
                    }

                    // This is a separate if and not an else-if, so feed items reach the else
                    // branch below and take LargeImage as their image.
                    if (m_ResourceSettings.Groups[gIndex].Items[iIndex].Type == MIRITIA.Resources.LinkType.WebLink)
                    {
                        if (loadWebIcon)
                        {
                            tile.Image = m_ResourceSettings.Groups[gIndex].Items[iIndex].LargeImage;
                        }
                        else if (m_ResourceSettings.Groups[gIndex].Items[iIndex].IcoUrl.Length > 0)
                        {
                            // Fetches the icon synchronously from the stored icon URL. On failure
                            // IcoUrl is cleared, so the worker started by this same Load tries to
                            // find an icon from Link again.
                            Image imgWeb = MIRITIA.Resources.IconReader.GetWebIcon(m_ResourceSettings.Groups[gIndex].Items[iIndex].IcoUrl);
                            if (imgWeb != null)
                            {
                                m_ResourceSettings.Groups[gIndex].Items[iIndex].OriginalImage = imgWeb;
                                tile.Image = m_ResourceSettings.Groups[gIndex].Items[iIndex].LargeImage;
                            }
                            else
                            {
                                m_ResourceSettings.Groups[gIndex].Items[iIndex].IcoUrl = "";
                                tile.Image = TorreVel.Properties.Resources.explorer48;
                            }
                        }
                        else
                        {
                            // No icon URL yet, so the placeholder is shown; the worker replaces it
                            // if it finds an icon.
                            tile.Image = TorreVel.Properties.Resources.explorer48;
                        }
                    }
                    else
                    {
                        tile.Image = m_ResourceSettings.Groups[gIndex].Items[iIndex].LargeImage;
                    }

                    tile.CheckBehavior = eMetroTileCheckBehavior.RadioButton;
                    // Only content tiles get the click handler; hidden placeholders never do.
                    tile.Click += new EventHandler(tile_Click);

                    container.SubItems.Add(tile);
                }

                int i = m_MetroPanel.Items.Add(container);
            }
         
            m_MetroPanel.EndUpdate();
            m_Loading = false;
        }

        /// <summary>
        /// Adds one frame for each entry in the reader's News, at most five per RssFeedReader.Load.
        /// It marks the tile with the number of entries published today in local time and turns on
        /// rotation every 5000 ms. tile_Click takes frame n to be News[n-1].
        /// </summary>
        private void LoadFrameToTile(MetroTileItem tile, MIRITIA.Resources.RssFeedReader rssReader, MIRITIA.Resources.ResourceItem resourceItem)
        {
            int todayCount = 0;

            for (int i = 0; i < rssReader.News.Count; i++)
            {
                MetroTileFrame frame = new MetroTileFrame();
                frame.TileStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                frame.TitleTextFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The frame title is the resource title followed by " - " and the local publish
                // time as 24-hour HH:mm.
                frame.TitleText = resourceItem.Title + " - " + rssReader.News[i].PublishDate.ToLocalTime().LocalDateTime.ToString("HH:mm");
                frame.TileColor = tile.TileColor;

                DateTimeOffset pubDate = rssReader.News[i].PublishDate;
                // Compares local calendar dates, so whether an entry counts as today depends on
                // the local UTC offset.
                if (pubDate.ToLocalTime().LocalDateTime.Date == DateTime.Today)
                {
                    todayCount += 1;
                }

                // Small tiles show only the image and the title; larger tiles also get text built
                // from the entry's title and summary.
                if (resourceItem.Size == MIRITIA.Resources.TileSize.TileSmall)
                {
                    frame.ImageIndent = new System.Drawing.Point(0, -4);
                    frame.ImageTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                    frame.TitleTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
                }
                else
                {
                    frame.ImageTextAlignment = System.Drawing.ContentAlignment.TopLeft;
                    frame.ImageIndent = new System.Drawing.Point(4, 4);

                    //Garante que somente a descrição será colocada no tile (SyndicationContent é um XML)
                    string summaryText = "";
                    if (rssReader.News[i].Summary != null)
                    {
                        // The summary is decoded before tags are stripped, so encoded markup such
                        // as "&lt;p&gt;" becomes a tag and is then removed.
                        summaryText = System.Web.HttpUtility.HtmlDecode(rssReader.News[i].Summary.Text);
                        summaryText = rssReader.StripHTML(summaryText);
                        // Removes every "b'" sequence and then every apostrophe, including
                        // apostrophes inside ordinary words.
                        summaryText = summaryText.Replace("b'", "");
                        summaryText = summaryText.Replace("'", "");

                    }

                    string titleText = rssReader.News[i].Title.Text;
                    titleText = rssReader.StripHTML(titleText);
                    titleText = titleText.Replace("b'", "");
                    titleText = titleText.Replace("'", "");

                    if (resourceItem.Type == MIRITIA.Resources.LinkType.TwitterFeed)
                    {
                        // Cuts a tweet title just before its first "http"; an "http" at position 0
                        // is left alone because the check needs linkpos > 0.
                        int linkpos = titleText.IndexOf("http");
                        if (linkpos > 0)
                        {
                            titleText = titleText.Substring(0, linkpos - 1);
                        }
                    }

                    //Encurta o título para caber no tile
                    if (titleText.Length > 80)
                    {
                        // A title longer than 80 characters becomes its first 80 plus "...", 83
                        // characters in all.
                        titleText = titleText.Substring(0, 80) + "...";
                    }

                    //Encurta a descrição para caber
                    if (summaryText.Length > 140)
                    {
                        // A summary longer than 140 characters becomes 143 characters.
                        summaryText = summaryText.Substring(0, 140) + "...";
                    }

                    //Monta o texto do tile
                    summaryText = "\r\n" + titleText + "\r\n\r\n" + summaryText;

                    //Encurta a descrição para caber nos tiles
                    if (summaryText.Length > 140)
                    {
                        // The combined text is cut again: an 83-character title and a
                        // 143-character summary give 2 + 83 + 4 + 143 = 232 characters, cut to 140
                        // + "...", so most of the summary is dropped.
                        summaryText = summaryText.Substring(0, 140) + "...";
                    }

                    frame.Text = summaryText;
                }

                // Every frame uses SmallImage, whatever the tile size.
                frame.Image = resourceItem.SmallImage;

                tile.Frames.Add(frame);
            }

            if (todayCount > 0)
            {
                // Shows today's count as a badge in the top-left corner, for example "3"; when the
                // count is zero no badge is set.
                tile.NotificationMarkOffset = new System.Drawing.Point(-2, -2);
                tile.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
                tile.NotificationMarkText = todayCount.ToString();
            }

            if (tile.Frames.Count > 0)
            {
                tile.AutoRotateFramesInterval = 5000;
            }
        }

        /// <summary>
        /// Writes only when m_FileName names a file that already exists; otherwise the call does
        /// nothing.
        /// </summary>
        public void Save()
        {
            if (File.Exists(m_FileName))
            {
                m_ResourceSettings.SaveResources();
            }
        }

        /// <summary>
        /// Opens a link for the clicked tile. On a feed tile showing frame n &gt; 0, it downloads
        /// the feed again and opens the first link of entry n-1, if that entry exists and its link
        /// is absolute http or https. On frame 0, and for other link types, it opens the item's
        /// Link, or the profile URL built from the Twitter name. Errors from starting the link are
        /// swallowed.
        /// </summary>
        private void tile_Click(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                MIRITIA.Resources.ResourceItem item = ((MetroTileItem)sender).Tag as MIRITIA.Resources.ResourceItem;
                
                if (item != null)
                {
                    string link = "";

                    // CurrentFrame 0 is the tile's own face; the frames added by LoadFrameToTile
                    // start at 1.
                    if ((((MetroTileItem)sender).CurrentFrame > 0) && ((item.Type == MIRITIA.Resources.LinkType.RssFeed) || (item.Type == MIRITIA.Resources.LinkType.TwitterFeed)))
                    {
                        //Tenta carregar o link da notícia no RSS Feed
                        switch (item.Type)
                        {
                            case MIRITIA.Resources.LinkType.RssFeed:
                                MIRITIA.Resources.RssFeedReader rss = new MIRITIA.Resources.RssFeedReader();
                                rss.Load(item.Link);
                                // The feed is fetched again, so it may differ from what the frames
                                // show; the index check guards against a shorter list, e.g. frame
                                // 4 with only 3 entries leaves link empty and nothing is opened.
                                if ((((MetroTileItem)sender).CurrentFrame - 1 < rss.News.Count) && (rss.News[((MetroTileItem)sender).CurrentFrame - 1].Links.Count > 0) && IsWebUri(rss.News[((MetroTileItem)sender).CurrentFrame - 1].Links[0].Uri))
                                {
                                    link = rss.News[((MetroTileItem)sender).CurrentFrame - 1].Links[0].Uri.AbsoluteUri;
                                }
                                break;
                            case MIRITIA.Resources.LinkType.TwitterFeed:
                                MIRITIA.Resources.TwitterFeedReader twitter = new MIRITIA.Resources.TwitterFeedReader();
                                twitter.Load(MIRITIA.Resources.TwitterFeedReader.TWITTER_RSS_LINK + item.Link);
                                if ((((MetroTileItem)sender).CurrentFrame - 1 < twitter.News.Count) && (twitter.News[((MetroTileItem)sender).CurrentFrame - 1].Links.Count > 0) && IsWebUri(twitter.News[((MetroTileItem)sender).CurrentFrame - 1].Links[0].Uri))
                                {
                                    link = twitter.News[((MetroTileItem)sender).CurrentFrame - 1].Links[0].Uri.AbsoluteUri;
                                }
                                break;
                        }
                    }
                    else
                    {
                        //Carrega o link do RSS Feed ou a página do Twitter
                        switch (item.Type)
                        {
                            case MIRITIA.Resources.LinkType.RssFeed:
                                link = item.Link;
                                break;
                            case MIRITIA.Resources.LinkType.TwitterFeed:
                                link = MIRITIA.Resources.TwitterFeedReader.TWITTER_PROFILE_LINK + item.Link;
                                break;
                            default:
                                link = item.Link;
                                break;
                        }
                    }

                    if (link.Length > 0)
                    {
                        try
                        {
                            // Process.Start with a URL passes it to the shell's default handler;
                            // any exception, such as there being no handler, is swallowed.
                            System.Diagnostics.Process openIE = System.Diagnostics.Process.Start(link);
                        }
                        catch (Exception E)
                        {
                        }
                    }
                }
                else
                {
                    // A tile whose Tag is not a ResourceItem is treated as carrying its link as a
                    // string.
                    string link = ((MetroTileItem)sender).Tag as System.String;                    
                    if (link.Length > 0)
                    {
                        try
                        {
                            System.Diagnostics.Process openIE = System.Diagnostics.Process.Start(link);
                        }
                        catch (Exception E)
                        {
                        }
                    }
                }
            }
        }
 

        /// <summary>
        /// Accepts only absolute URIs with the http or https scheme, so file: or relative links
        /// from a feed are never started.
        /// </summary>
        private static bool IsWebUri(Uri uri)
        {
            return (uri != null) && uri.IsAbsoluteUri &&
                ((uri.Scheme == Uri.UriSchemeHttp) || (uri.Scheme == Uri.UriSchemeHttps));
        }

        /// <summary>
        /// Stops rotation and shows the customize dialog on the shared settings; if the dialog
        /// reports changes, saves and rebuilds the tiles from the stored images. Rotation is turned
        /// back on in finally, even if the dialog throws.
        /// </summary>
        private void m_ButtonCustomize_Click(object sender, EventArgs e)
        {
            try
            {
                AnimationEnabled = false;

                MIRITIA.Resources.FormCustomizeResources frm = new MIRITIA.Resources.FormCustomizeResources(m_ResourceSettings);
                frm.ShowDialog();

                if (frm.Modified)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // DoEvents lets the wait cursor appear before the blocking save and rebuild.
                    System.Windows.Forms.Application.DoEvents();

                    m_ResourceSettings.SaveResources();
                    // Passing true reuses the images the items already hold instead of fetching
                    // icons; the worker is not started on this path.
                    LoadMetroPanel(true);

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    System.Windows.Forms.Application.DoEvents();
                }

                frm.Dispose();
            }
            finally
            {
                AnimationEnabled = true;
            }
        }


        /// <summary>
        /// Collects every MetroTileItem of every group into a new list, in group order and then
        /// item order, including the hidden placeholders of empty groups; it reads the panel's
        /// items, so it runs on the UI thread.
        /// </summary>
        private List<MetroTileItem> GetTiles()
        {
            List<MetroTileItem> tiles = new List<MetroTileItem>();
            for (int g = 0; g < m_MetroPanel.Items.Count; g++)
            {
                for (int i = 0; i < m_MetroPanel.Items[g].SubItems.Count; i++)
                {
                    MetroTileItem tile = m_MetroPanel.Items[g].SubItems[i] as MetroTileItem;
                    if (tile != null)
                    {
                        tiles.Add(tile);
                    }
                }
            }
            return tiles;
        }

        /// <summary>
        /// Runs off the UI thread on a snapshot of the tiles taken in Load; it only fetches icons,
        /// and tile images are set in RunWorkerCompleted. Only links without an IcoUrl are fetched.
        /// </summary>
        void m_BackWorkLoadWebIcon_DoWork(object sender, DoWorkEventArgs e)
        {
            // Tiles with a null Tag or a non-WebLink item are skipped, as are web links that
            // already have an IcoUrl.
            List<MetroTileItem> tiles = (List<MetroTileItem>)e.Argument;
            List<MetroTileItem> updated = new List<MetroTileItem>();
            {
                for (int i = 0; i < tiles.Count; i++)
                {
                    MetroTileItem tile = tiles[i];
                    if (tile != null)
                    {
                        MIRITIA.Resources.ResourceItem item = tile.Tag as MIRITIA.Resources.ResourceItem;
                        if (item != null)
                        {
                            if (item.Type == MIRITIA.Resources.LinkType.WebLink)
                            {
                                if (item.IcoUrl.Length == 0)
                                {
                                    string imgUrl;

                                    // Looks for an icon from the page Link and returns its URL
                                    // through imgUrl; storing that URL lets the next Load fetch
                                    // the icon straight from IcoUrl.
                                    Image imgWeb = MIRITIA.Resources.IconReader.GetWebIcon(item.Link, out imgUrl);
                                    if (imgWeb != null)
                                    {
                                        item.OriginalImage = imgWeb;
                                        item.IcoUrl = imgUrl;
                                        // Only a newly found icon URL marks the settings for
                                        // saving.
                                        m_ForceSave = true;
                                    }
                                    else
                                    {
                                        // Sets a fallback image and leaves IcoUrl empty, so the
                                        // next Load tries to find an icon again.
                                        item.OriginalImage = TorreVel.Properties.Resources.explorer32;
                                        item.IcoUrl = "";
                                    }
                                    // Both outcomes go into the result, so the completion handler
                                    // refreshes the image of each of these tiles.
                                    updated.Add(tile);
                                }
                            }
                        }
                    }
                }
            }
            e.Result = updated;
        }

        /// <summary>
        /// Runs after DoWork: applies the new images unless DoWork threw, turns rotation back on
        /// for every tile with frames, and saves when an icon URL was found.
        /// </summary>
        void m_BackWorkLoadWebIcon_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                foreach (MetroTileItem updatedTile in (List<MetroTileItem>)e.Result)
                {
                    // The image comes from LargeImage of the item whose OriginalImage the worker
                    // set.
                    updatedTile.Image = ((MIRITIA.Resources.ResourceItem)updatedTile.Tag).LargeImage;
                }
            }

            foreach (MetroTileItem tile in GetTiles())
            {
                if (tile.Frames.Count > 0)
                {
                    // Turns rotation off and then back on at 5000 ms for each tile with frames.
                    tile.AutoRotateFramesInterval = 0;
                    tile.AutoRotateFramesInterval = 5000;
                }
            }

            // m_ForceSave is written on the worker thread and read here only after the worker has
            // finished.
            if (m_ForceSave)
            {
                m_ResourceSettings.SaveResources();
            }
        }

        /// <summary>
        /// Turns frame rotation on or off for every tile with frames, and does nothing while
        /// m_Loading is true. When turning on, it sleeps 50 ms on the calling thread after each
        /// tile, so their rotations start apart; 10 rotating tiles block the thread for about 500
        /// ms.
        /// </summary>
        private void SetAnimation(bool value)
        {
            if (!m_Loading)
            {
                for (int g = 0; g < m_MetroPanel.Items.Count; g++)
                {
                    for (int i = 0; i < m_MetroPanel.Items[g].SubItems.Count; i++)
                    {
                        MetroTileItem tile = m_MetroPanel.Items[g].SubItems[i] as MetroTileItem;
                        if (tile != null)
                        {
                            if (tile.Frames.Count > 0)
                            {
                                if (value)
                                {
                                    tile.AutoRotateFramesInterval = 0;
                                    tile.AutoRotateFramesInterval = 5000;
                                    System.Threading.Thread.Sleep(50);
                                }
                                else
                                {
                                    tile.AutoRotateFramesInterval = 0;
                                }

                            }
                        }
                    }
                }
            }

        }

 

        /// <summary>
        /// The setter calls SetAnimation only when the value changes, so assigning the current
        /// value does nothing.
        /// </summary>
        public bool AnimationEnabled
        {
            get { return m_AnimationEnabled; }
            set
            {
                if (m_AnimationEnabled != value)
                {
                    m_AnimationEnabled = value;
                    SetAnimation(m_AnimationEnabled);
                }
            }
        }



    }
}
