/*
 * Describes launchable entries (applications, web links, RSS feeds and Twitter feeds) and named
 * groups that hold lists of them. Text, tile size, color, link and type are plain settable
 * properties. The icon properties all go through OriginalImage, which loads a base image on first
 * read and caches it in m_Image: an executable's file icon, a fetched site icon, or a bundled
 * image, depending on the link type. LargeImage, Image and SmallImage then return that base image,
 * scale it with ResizeImage into a fixed square, or fall back to bundled images for each type.
 * Nothing clears m_Image when Link or Type change, so after the first icon read the old image
 * stays until OriginalImage is set again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace MIRITIA.Resources
{
    /// <summary>
    /// ResourceItem
    /// </summary>
    public class ResourceItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResourceItem()
        {
            // Text fields start as empty strings rather than null, so readers of Title, Text, Link
            // and IcoUrl need no null checks until a setter assigns null. m_Image starts null so
            // that the first OriginalImage read starts loading.
            m_Default = false;
            m_Title = "";
            m_Text = "";
            m_Size = TileSize.TileSmall;
            m_Link = "";
            m_ImagePath = "";
            m_LinkType = LinkType.Application;
            // Zero converts implicitly to any enum, so the color starts as the enum's zero value.
            m_Color = 0;
            m_Image = null;
        }

        #region Property

        /// <summary>
        /// For internal use. Default resource.
        /// </summary>
        public bool Default
        { 
            get 
            { 
                return m_Default; 
            }
            set 
            { 
                m_Default = value; 
            }
        }
        
        /// <summary>
        /// Resource title
        /// </summary>
        public string Title
        { 
            get 
            { 
                return m_Title; 
            }
            set
            {
                m_Title = value;
            }
        }
        
        /// <summary>
        /// Resource text
        /// </summary>
        public string Text
        { 
            get 
            { 
                return m_Text; 
            }
            set
            {
                m_Text = value;
            }
        }
        
        /// <summary>
        /// Tile size
        /// </summary>
        public TileSize Size
        { 
            get 
            { 
                return m_Size; 
            }
            set
            {
                m_Size = value;
            }
        }
       
        /// <summary>
        /// Resource type
        /// </summary>
        public LinkType Type
        { 
            get 
            { 
                return m_LinkType; 
            }
            set
            {
                m_LinkType = value;
            }
        }

        /// <summary>
        /// Resource link
        /// </summary>
        public string Link
        { 
            get 
            { 
                return m_Link; 
            }
            set
            {
                m_Link = value;
            }
        }
        /// <summary>
        /// Resource color
        /// </summary>
        public DevComponents.DotNetBar.Metro.eMetroTileColor Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }
        /// <summary>
        /// Resource icon url
        /// </summary>
        public string IcoUrl
        {
            get 
            { 
                return m_ImagePath; 
            }
            set
            {
                m_ImagePath = value;
            }
        }
        /// <summary>
        /// resize image
        /// </summary>
        public Image ResizeImage(Image source, RectangleF destinationBounds)
        {
            // Fits the whole source into the destination box while keeping its aspect ratio. It
            // scales by the side that is relatively wider and centers the image along the other
            // axis. For example, a 64x32 source into 48x48 takes the landscape branch with scale
            // 0.75 and is drawn 48x24 at y 12.
            RectangleF sourceBounds = new RectangleF(0, 0, source.Width, source.Height);

            // The bitmap size is truncated to whole pixels, so a bounds width of 47.9 gives a
            // 47-pixel-wide bitmap, while drawing still uses the float values.
            Image result = new Bitmap((int)destinationBounds.Width, (int)destinationBounds.Height);

            Graphics graphicsHandle = Graphics.FromImage(result);

            graphicsHandle.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphicsHandle.FillRectangle(new SolidBrush(System.Drawing.Color.Transparent), destinationBounds);

            float scaleFactor;

            // A width-to-height ratio of at least 1 (landscape or square) scales the source to
            // fill the destination width. Taller sources scale to fill the height instead.
            if ((float)source.Width / (float)source.Height >= 1.0)
            {
                scaleFactor = (destinationBounds.Width / sourceBounds.Width);

                float destWidth = destinationBounds.Width;
                float destHeight = sourceBounds.Height * scaleFactor;

                // posY is the leftover vertical space, and halving it in the draw call centers the
                // image vertically.
                float posY = destinationBounds.Height - destHeight;

                graphicsHandle.DrawImage(source, 0, posY / 2, destWidth, destHeight);
            }
            else
            {
                // Portrait example: 20x40 into 32x32 gives scale 0.8, a 16x32 draw, posX 16 and an
                // x offset of 8.
                scaleFactor = (destinationBounds.Height / sourceBounds.Height);

                float destWidth = sourceBounds.Width * scaleFactor;
                float destHeight = destinationBounds.Height;

                float posX = destinationBounds.Width - destWidth;

                graphicsHandle.DrawImage(source, posX / 2, 0, destWidth, destHeight);
            }

            return result;
        }
        /// <summary>
        /// Resource large icon.
        /// </summary>
        public Image LargeImage
        {
            get 
            {
                // For the first three types, each read builds a new 48x48 bitmap through
                // ResizeImage when a base image exists. Twitter ignores OriginalImage and returns
                // its bundled 48-pixel image. An Application without a loadable icon yields null.
                switch (m_LinkType)
                {
                    case LinkType.Application:
                        if (OriginalImage != null)
                            return ResizeImage(OriginalImage, new RectangleF(0, 0, 48, 48));
                        else
                            return null;

                    case LinkType.WebLink:
                        if (OriginalImage != null)
                            return ResizeImage(OriginalImage, new RectangleF(0, 0, 48, 48));
                        else
                            return TorreVel.Properties.Resources.explorer48;

                    case LinkType.RssFeed:
                        if (OriginalImage != null)
                            return ResizeImage(OriginalImage, new RectangleF(0, 0, 48, 48));
                        else
                            return TorreVel.Properties.Resources.RSS48;

                    case LinkType.TwitterFeed:
                        return TorreVel.Properties.Resources.twitter48;
                }
                // Reached only for LinkType values not handled by the cases above.
                return null;
            }
        }

        /// <summary>
        /// Resource original icon.
        /// </summary>
        public Image OriginalImage
        {
            get
            {
                //
                // If image is null, start retrieving icon
                //
                if (m_Image == null)
                {
                    // When an Application path does not exist, m_Image stays null, so every later
                    // read repeats the file check. The other cases store an image, which later
                    // reads return without reloading.
                    switch(m_LinkType)
                    {
                        case LinkType.Application:
                            //
                            // get executable file icon
                            //
                            if (File.Exists(m_Link))
                                m_Image = IconReader.GetFileIcon(
                                    m_Link,
                                    IconReader.IconSize.Large, 
                                    false).ToBitmap();
                            else
                                m_Image = null;
                            break;

                        case LinkType.WebLink:
                            //
                            // get website icon
                            //
                            Image icon = null;

                            // GetWebIcon also writes m_ImagePath through its out parameter, so
                            // reading OriginalImage for a web link overwrites IcoUrl with the
                            // value the lookup gives back.
                            icon = IconReader.GetWebIcon(
                                m_Link, 
                                out m_ImagePath);

                            // A failed fetch falls back to the bundled 32-pixel browser image, and
                            // that fallback is cached too, so later reads do not repeat the fetch.
                            if (icon != null)
                                m_Image = icon;                               
                            else
                                m_Image = TorreVel.Properties.Resources.explorer32;
                            break;

                        case LinkType.RssFeed:
                            m_Image = TorreVel.Properties.Resources.RSS32;
                            break;

                        case LinkType.TwitterFeed:
                            m_Image = TorreVel.Properties.Resources.twitter32;
                            break;
                    }
                }
                return m_Image;
            }
            set
            {
                // Assigning an image skips the loading step. Assigning null makes the next read
                // load again according to the link type.
                m_Image = value;
            }
        }
        /// <summary>
        /// Resource small icon.
        /// </summary>
        public Image Image
        {
            get
            {
                // Scales down only when both sides exceed 32: a 48x48 icon becomes a new 32x32
                // bitmap. A 64x16 or 32x32 image is returned as is, and that is the same cached
                // instance that OriginalImage holds.
                switch (m_LinkType)
                {
                    case LinkType.Application:                        
                        if (OriginalImage != null)
                        {
                            if (OriginalImage.Size.Width > 32 && OriginalImage.Size.Height > 32)
                                return ResizeImage(OriginalImage, new RectangleF(0, 0, 32, 32));
                            else
                                return OriginalImage;
                        }
                        else
                            return null;

                    case LinkType.WebLink:                        
                        if (OriginalImage != null)
                        {
                            if (OriginalImage.Size.Width > 32 && OriginalImage.Size.Height > 32)
                                return ResizeImage(OriginalImage, new RectangleF(0, 0, 32, 32));
                            else
                                return OriginalImage;
                        }
                        else
                            return TorreVel.Properties.Resources.explorer32;

                    // RSS entries always get a base image from OriginalImage's bundled 32-pixel
                    // case, so this branch returns that cached image unless OriginalImage was set
                    // to something else.
                    case LinkType.RssFeed:
                        if (OriginalImage != null)
                        {
                            if (OriginalImage.Size.Width > 32 && OriginalImage.Size.Height > 32)
                                return ResizeImage(OriginalImage, new RectangleF(0, 0, 32, 32));
                            else
                                return OriginalImage;

                        }
                        else
                            return TorreVel.Properties.Resources.RSS32;

                    case LinkType.TwitterFeed:
                        return TorreVel.Properties.Resources.twitter32;
                }
                return null;
            }
        }
        /// <summary>
        /// Resource image.
        /// </summary>
        public Image SmallImage
        {
            get 
            {
                // WebLink scales the base image into 24x24. RSS and Twitter ignore OriginalImage
                // and return bundled 24-pixel images.
                switch (m_LinkType)
                {
                    case LinkType.Application:
                        if (OriginalImage != null)
                            return ResizeImage(OriginalImage, new RectangleF(0, 0, 48, 48));
                        else
                            return null;

                    case LinkType.WebLink:
                        if (OriginalImage != null)
                            return ResizeImage(OriginalImage, new RectangleF(0, 0, 24, 24));
                        else
                            return TorreVel.Properties.Resources.explorer32;

                    case LinkType.RssFeed:
                        return TorreVel.Properties.Resources.RSS24;

                    case LinkType.TwitterFeed:
                        return TorreVel.Properties.Resources.twitter24;
                }
                 
                return null;
            }
        }
        #endregion


        #region Variable

        bool m_Default;
        string m_Title;
        string m_Text;
        TileSize m_Size;
        LinkType m_LinkType;
        string m_Link;
        /// <summary>
        /// Backs IcoUrl and is also filled by the web icon lookup in OriginalImage.
        /// </summary>
        string m_ImagePath;
        DevComponents.DotNetBar.Metro.eMetroTileColor m_Color;
        /// <summary>
        /// Cache behind OriginalImage. The resized images from the other icon properties are never
        /// stored; they are rebuilt on every read.
        /// </summary>
        Image m_Image;

        #endregion
    }

    /// <summary>
    /// Resource Group
    /// </summary>
    public class ResourceGroup
    {
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ResourceGroup()
        {
            // The list is created here and Items has no setter, so the group keeps one non-null
            // list, and callers add or remove entries through it.
            m_Items = new List<ResourceItem>();
            m_Name = "";
        }

        #endregion



        #region Property

        /// <summary>
        /// resource group name
        /// </summary>
        public string Name
        { 
            get 
            {
                return m_Name; 
            }
            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// resource items
        /// </summary>
        public List<ResourceItem> Items
        { 
            get
            { 
                // Returns the live list, not a copy, so callers' changes affect the group
                // directly.
                return m_Items; 
            }
        }
        #endregion

        #region Variable

        string m_Name;
        List<ResourceItem> m_Items;

        #endregion

    }
}
