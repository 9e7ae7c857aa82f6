/*
 * Keeps a list of named groups of tile entries in sync with an XML file in a given folder. Loading
 * first makes sure the file exists, seeding it from a template beside the executable or writing an
 * empty root element. It then adds any missing entries to the web-link group and parses each GROUP
 * element into the shared Groups list. Saving wipes the root element and rewrites it from that
 * same list, with WriteItem producing the attribute layout that LoadGroup parses back. Every XML
 * failure is caught and ignored, so loading or saving can stop partway without any error reaching
 * the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;

using DevComponents.DotNetBar.Metro;

using Microsoft.Win32;
using MultiLang;

namespace MIRITIA.Resources
{
    /// <summary>
    /// Holds the in-memory resource groups and the path of the XML file they are read from and
    /// written to; both loading and saving go through m_sFilename, so it must be set before either
    /// is called.
    /// </summary>
    public class TResourceSettings
    {
        /// <summary>
        /// Name of the settings file; the same name is also looked up beside the executable as the
        /// seed template in CreateDefaultXML.
        /// </summary>
        private const string RESOURCE_FILE_NAME = @"Resources.xml";

        /// <summary>
        /// Element names for the root, group and name attribute; LoadResources and LoadGroup
        /// compare upper-cased node names against them, so reading ignores case while writing
        /// always emits these exact spellings.
        /// </summary>
        private const string RESOURCES_ROOT = "RESOURCES";
        private const string RESOURCES_GROUP = "GROUP";
        private const string RESOURCES_GROUP_NAME = "NAME"; //屬性: 群組名稱

        /// <summary>
        /// Attribute names for one ITEM element; SIZE, TYPE and COLOR hold enum values written as
        /// integers, and DEFAULT holds the text of a bool.
        /// </summary>
        private const string RESOURCES_ITEM = "ITEM";
        private const string RESOURCES_ITEM_DEFAULT = "DEFAULT"; //屬性: true/false
        private const string RESOURCES_ITEM_TITLE = "TITLE"; //屬性: Tile Title
        private const string RESOURCES_ITEM_TEXT = "TEXT"; //屬性: Tile Text
        private const string RESOURCES_ITEM_TYPE = "TYPE"; //屬性: 資訊列 應用程式 搜尋
        private const string RESOURCES_ITEM_LINK = "LINK"; //屬性: 依照類型而不同
        private const string RESOURCES_ITEM_COLOR = "COLOR"; //屬性: Color Type
        private const string RESOURCES_ITEM_SIZE = "SIZE"; //屬性: Tile Size
        private const string RESOURCES_ITEM_ICO = "ICO"; //屬性: LINK = SEARCH 對應圖示URL

        /// <summary>
        /// Full path of the settings file; it stays null under the parameterless constructor until
        /// FileName is set.
        /// </summary>
        private string m_sFilename = null;
        /// <summary>
        /// Groups loaded from or to be saved to the file; LoadGroup only appends, so a second
        /// LoadResources call on the same instance adds every group again.
        /// </summary>
        private BindingList<ResourceGroup> m_Groups;

        /// <summary>
        /// Joins the folder and file name with a backslash and loads at once, so the file is
        /// created if absent; for example "C:\Data" becomes "C:\Data\Resources.xml".
        /// </summary>
        public TResourceSettings(string localApplicationData)
        {
            this.m_sFilename = localApplicationData + @"\" + RESOURCE_FILE_NAME;
            this.m_Groups = new BindingList<ResourceGroup>();
            LoadResources();
        }

        /// <summary>
        /// Builds an empty instance that does not touch the disk; FileName has to be assigned
        /// before LoadResources or SaveResources is used.
        /// </summary>
        public TResourceSettings()
        {
            this.m_Groups = new BindingList<ResourceGroup>();
        }

        public BindingList<ResourceGroup> Groups
        {
            get { return this.m_Groups; }
        }

        public string FileName
        {
            get { return this.m_sFilename; }
            set { this.m_sFilename = value; }
        }

        /// <summary>
        /// Reports whether the string parses as an absolute URI; the Uri constructor throws on
        /// null, empty or relative input, so those give false, while a rooted Windows path such as
        /// "C:\x" parses as a file URI and gives true.
        /// </summary>
        public static bool IsValidUrl(string url)
        {
            try
            {
                Uri uri = new Uri(url);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the default value of the App Paths registry key for an executable name, which
        /// holds its full path; returns "" when the key is missing or has no default value.
        /// </summary>
        private string GetExternalApplicationPath(string exeName)
        {
            string path = "";
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + exeName);
            if (registry != null)
            {
                // An empty value name selects the key's unnamed default value, and the second ""
                // is what is returned when that value is not set.
                path = (string)registry.GetValue("" //預約項目
                                                  , "" //預設值
                                                  );
                registry.Close();
            }
            return path;
        }

        /// <summary>
        /// Builds the executable path from an InstallLocation value under the current user's hive;
        /// returns "" when the key is absent.
        /// </summary>
        private string GetGoogleEarthPath()
        {
            string path = "";
            RegistryKey registry = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Google\Google Earth Plus");
            if (registry != null)
            {
                path = (string)registry.GetValue("InstallLocation", "");
                // If InstallLocation is missing, this combines "" with the relative tail, so the
                // result is a relative path that CreateDefaultXML then checks with File.Exists.
                path = Path.Combine(path, "client\\googleearth.exe");
                registry.Close();
            }
            return path;
        }

        /// <summary>
        /// Looks for Program Files subfolders matching the pattern and searches each, recursively,
        /// for an .exe whose name starts with the same pattern.
        /// </summary>
        private string GetPathFromProgramFilesFolder(string searchPattern)
        {
            string path = "";

            string[] subFolders = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\", searchPattern);
            foreach (string folder in subFolders)
            {
                string[] files = Directory.GetFiles(folder, searchPattern + "*.exe", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    // Later folders overwrite earlier results, so the result is the first matching
                    // file of the last folder that has one, or "" if none do.
                    path = files[0];
                }
            }

            return path;
        }

        /// <summary>
        /// Walks the 32-bit view of the vendor's registry key: it takes the first subkey whose name
        /// contains the product name, then the first of its subkeys containing "ACADLOCATION", and
        /// joins its Location value with the executable name.
        /// </summary>
        private string GetAutoCadPath()
        {
            string path = "";
            RegistryKey registry = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Autodesk");
            if (registry != null)
            {
                string[] s = registry.GetSubKeyNames();
                for (int i = 0; i < s.Length; i++)
                {
                    // Matching upper-cases the subkey name, so a key such as "AutoCAD 2020"
                    // matches "AUTOCAD" regardless of its casing.
                    if (s[i].ToUpper().IndexOf("AUTOCAD") >= 0)
                    {
                        RegistryKey rAutocad = registry.OpenSubKey(s[i]);
                        if (rAutocad != null)
                        {
                            string[] ss = rAutocad.GetSubKeyNames();
                            for (int j = 0; j < ss.Length; j++)
                            {
                                if (ss[j].ToUpper().IndexOf("ACADLOCATION") >= 0)
                                {
                                    RegistryKey rLocation = rAutocad.OpenSubKey(ss[j]);
                                    if (rLocation != null)
                                    {
                                        path = (string)rLocation.GetValue("Location", "");
                                        path = Path.Combine(path, "acad.exe");
                                        rLocation.Close();
                                    }
                                    break;
                                }
                            }
                        }
                        rAutocad.Close();
                        // Only the first matching product key is examined, even when it holds no
                        // location subkey, in which case the result stays "".
                        break;
                    }
                }
                registry.Close();
            }

            return path;
        }

        /// <summary>
        /// Creates the settings file at m_sFilename. With a template beside the executable, it
        /// loads that template, prepends an application group and appends a web-link group before
        /// saving. Without one, it saves only a UTF-8 declaration and an empty root. Any exception
        /// is swallowed, so the file may not exist afterwards.
        /// </summary>
        private void CreateDefaultXML()
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                String exeFile = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Resources.xml";               
                if(System.IO.File.Exists(exeFile))
                {
                    doc.Load(exeFile);
                    
                    // The template must hold a RESOURCES element; if it does not, Item(0) is null,
                    // the next call throws and nothing is saved.
                    XmlNodeList rootList = doc.GetElementsByTagName(RESOURCES_ROOT);

                    XmlElement xe1 = doc.CreateElement(RESOURCES_GROUP);
                    XmlAttribute xa1 = doc.CreateAttribute(RESOURCES_GROUP_NAME);
                    xa1.Value = Localizer.ml_string(52, "Windows輔助工具"); // 預設群組名稱
                    xe1.Attributes.Append(xa1);
                    // Inserted before the root's first child so this group loads first; when the
                    // root is empty, FirstChild is null and InsertBefore appends instead.
                    XmlNode groupNode1 = rootList.Item(0).InsertBefore(xe1, rootList.Item(0).FirstChild);
                    string xpath = "";
                    xpath = GetExternalApplicationPath("WinWord.exe");
                    // Each application tile is written only when its probed path points at an
                    // existing file, so the group can end up with no items at all.
                    if (System.IO.File.Exists(xpath))
                    {
                        WriteItem(doc, xe1, true, "Microsoft Word", "", TileSize.TileSmall, LinkType.Application, xpath,eMetroTileColor.Teal,"");
                    }
                    xpath = GetExternalApplicationPath("excel.exe");
                    if (System.IO.File.Exists(xpath))
                    {
                        WriteItem(doc, xe1, true, "Microsoft Excel", "", TileSize.TileSmall, LinkType.Application, xpath, eMetroTileColor.Teal, "");
                    }
                    xpath = GetExternalApplicationPath("powerpnt.exe");
                    if (System.IO.File.Exists(xpath))
                    {
                        WriteItem(doc, xe1, true, "Microsoft PowerPoint", "", TileSize.TileSmall, LinkType.Application, xpath, eMetroTileColor.Teal, "");
                    }
                    xpath = GetAutoCadPath();
                    if (System.IO.File.Exists(xpath))
                    {
                        WriteItem(doc, xe1, true, "Autodesk AutoCAD", "", TileSize.TileSmall, LinkType.Application, xpath, eMetroTileColor.Teal, "");
                    }
                    xpath = GetGoogleEarthPath();
                    if (System.IO.File.Exists(xpath))
                    {
                        WriteItem(doc, xe1, true, "Google Earth", "", TileSize.TileSmall, LinkType.Application, xpath, eMetroTileColor.Teal, "");
                    }
                    xpath = GetPathFromProgramFilesFolder("Adobe Reader*");
                    if (System.IO.File.Exists(xpath))
                    {
                        WriteItem(doc, xe1, true, "Adobe Reader", "", TileSize.TileSmall, LinkType.Application, xpath, eMetroTileColor.Teal, "");
                    }

                    XmlElement xe2 = doc.CreateElement(RESOURCES_GROUP);
                    xa1 = doc.CreateAttribute(RESOURCES_GROUP_NAME);
                    xa1.Value = Localizer.ml_string(51, "常用網站");  // 預設群組名稱
                    xe2.Attributes.Append(xa1);
                    // The web-link group goes after everything the template already holds, unlike
                    // the application group, which goes before it.
                    XmlNode groupNode2 = rootList.Item(0).AppendChild(xe2);
                    WriteItem(doc, xe2, true, "台北市地政局", "", TileSize.TileSmall, LinkType.WebLink, "https://land.gov.taipei", eMetroTileColor.Lime, "https://www.g0v.tw/images/logo_warpwing.png");
                    // Saved to the per-user path, never back over the template beside the
                    // executable.
                    doc.Save(m_sFilename);
                }
                else
                {                    
                    // The declaration node must come before the root element in document order, so
                    // it is appended first.
                    XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.WebName, null);
                    XmlNode root = doc.AppendChild(xmldecl); //加入xml宣告節點
                    // 建立根節點
                    XmlElement element = doc.CreateElement(RESOURCES_ROOT);
                    XmlNode xn = doc.AppendChild(element);
                    doc.Save(m_sFilename);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Linear, case-insensitive search of the loaded groups by name; returns false for an empty
        /// list.
        /// </summary>
        public bool GroupExists(string groupName)
        {
            bool found = false;

            for (int i = 0; i < this.m_Groups.Count; i++)
            {
                if (string.Compare(groupName, this.m_Groups[i].Name, true) == 0)
                {
                    found = true;
                    break;
                }
            }
        
            return found;
        }

        /// <summary>
        /// Returns true when any attribute of any direct child equals the value exactly, so a match
        /// on TITLE, LINK or any other attribute counts, and a node with no children gives false.
        /// </summary>
        private bool NodeExists(XmlNode node, string value)
        {
            bool found = false;
            if (node.ChildNodes.Count > 0)
            {
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    if (node.ChildNodes[i].Attributes.Count > 0)
                    {
                        for (int j = 0; j < node.ChildNodes[i].Attributes.Count; j++)
                        {
                            // The break leaves only the attribute loop; the outer loop keeps
                            // scanning, which changes the work done but not the result.
                            if (node.ChildNodes[i].Attributes[j].Value == value)
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Adds the web-link tiles that the named web group lacks, and writes the file only if at
        /// least one was added. Only the first group whose first attribute equals that name is
        /// considered.
        /// </summary>
        private void AddNewRisorse(XmlDocument doc)
        {
            bool isAdded = false;
            XmlNodeList xnlist = doc.GetElementsByTagName(RESOURCES_GROUP);
            if (xnlist != null)
            {
                for (int i = 0; i < xnlist.Count; i++)
                {
                    if (xnlist[i].Attributes.Count > 0 )
                    {
                        // Compares the first attribute only, which is NAME when the group was
                        // written by SaveGroup or CreateDefaultXML.
                        if (xnlist[i].Attributes[0].Value == "常用網站")
                        {
                            // A group that exists but has no children is left untouched, so an
                            // emptied group is not refilled.
                            if (xnlist[i].ChildNodes.Count > 0)
                            {
                                // Each entry is checked by its title text through NodeExists, so
                                // running this again on a file that already has the entries adds
                                // nothing.
                                if (!NodeExists(xnlist[i], "新竹市政府地政處"))
                                {
                                    isAdded = true;
                                    WriteItem(doc, xnlist[i], true, "新竹市政府地政處", "", TileSize.TileSmall, LinkType.WebLink, "http://txland.moi.gov.tw/Hccg/index.do", eMetroTileColor.Red, "https://tilemaps.gspa.moi.gov.tw/GspaEMapFeedConversion/images/HCCG-logo.png");
                                }
                                if (!NodeExists(xnlist[i], "新竹縣政府地政處"))
                                {
                                    isAdded = true;
                                    WriteItem(doc, xnlist[i], true, "新竹縣政府地政處", "", TileSize.TileSmall, LinkType.WebLink, "http://txland.moi.gov.tw/Hsiescg/index.do", eMetroTileColor.Red, "https://tilemaps.gspa.moi.gov.tw/GspaEMapFeedConversion/images/HSIESCG-logo.png");
                                }
                                if (!NodeExists(xnlist[i], "嘉義市政府地政處"))
                                {
                                    isAdded = true;
                                    WriteItem(doc, xnlist[i], true, "嘉義市政府地政處", "", TileSize.TileSmall, LinkType.WebLink, "http://txland.moi.gov.tw/Cyicg/index.do", eMetroTileColor.Red, "https://tilemaps.gspa.moi.gov.tw/GspaEMapFeedConversion/images/CYICG-logo.png");
                                }
                            }
                            break;
                        }
                    }
                }
            }

            // The file is rewritten only when something was appended; the in-memory document is
            // then parsed by LoadResources either way.
            if (isAdded)
            {
                doc.Save(m_sFilename);
            }
        }

        /// <summary>
        /// Makes sure the file exists, then parses it. It runs AddNewRisorse before reading, so
        /// newly added entries are included in the same load. Any exception stops parsing silently,
        /// leaving whatever groups were already added in the list.
        /// </summary>
        public void LoadResources()
        {
            if (!System.IO.File.Exists(this.m_sFilename))
            {
                CreateDefaultXML();
            }

            // Checked again because CreateDefaultXML can fail without throwing, in which case
            // nothing is loaded.
            if (System.IO.File.Exists(this.m_sFilename))
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(this.m_sFilename);
                  
                    AddNewRisorse(doc);

                    // GetElementsByTagName never returns null, so this test always passes; a
                    // document with no RESOURCES element makes Item(0) null and the loop throws
                    // into the catch below.
                    XmlNodeList rootList = doc.GetElementsByTagName(RESOURCES_ROOT);
                    if (rootList != null)
                    {
                        XmlNode rootNode = rootList.Item(0);
                        for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                        {
                            XmlNode groupNode = rootNode.ChildNodes.Item(i);
                            // Only GROUP children, matched in any letter case, are loaded;
                            // comments, whitespace nodes and other elements are skipped.
                            if (groupNode.Name.ToUpper() == RESOURCES_GROUP)
                            {
                                LoadGroup(groupNode);
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Builds a group from its NAME attribute and each ITEM child's attributes. The group is
        /// added to the list before its items are read, so a parse error partway through leaves a
        /// partly filled group in place.
        /// </summary>
        private void LoadGroup(XmlNode node)
        {
            ResourceGroup group = new ResourceGroup();
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                if (node.Attributes.Item(i).Name.ToUpper() == RESOURCES_GROUP_NAME)
                {
                    group.Name = node.Attributes.Item(i).Value;
                }
            }
            this.m_Groups.Add(group);

            // Attributes are applied in document order, and unknown attribute names are ignored.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if (node.ChildNodes.Item(i).Name.ToUpper() == RESOURCES_ITEM)
                {
                    ResourceItem item = new ResourceItem();
                    XmlNode itemNode = node.ChildNodes.Item(i);
                    for (int j = 0; j < itemNode.Attributes.Count; j++)
                    {
                        if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_DEFAULT)
                        {
                            // Convert.ToBoolean accepts the "True"/"False" text written by
                            // bool.ToString, in any letter case; other text throws.
                            item.Default = Convert.ToBoolean(itemNode.Attributes.Item(j).Value);
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_TITLE)
                        {
                            item.Title = itemNode.Attributes.Item(j).Value;
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_TEXT)
                        {
                            item.Text = itemNode.Attributes.Item(j).Value;
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_SIZE)
                        {
                            // The integer is cast back to the enum without a range check; a
                            // non-numeric value makes Convert.ToInt32 throw, which ends the whole
                            // load.
                            item.Size = (TileSize)Convert.ToInt32(itemNode.Attributes.Item(j).Value);
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_TYPE)
                        {
                            item.Type = (LinkType)Convert.ToInt32(itemNode.Attributes.Item(j).Value);
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_LINK)
                        {
                            item.Link = itemNode.Attributes.Item(j).Value;
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_COLOR)
                        {
                            item.Color = (eMetroTileColor)Convert.ToInt32(itemNode.Attributes.Item(j).Value);
                        }
                        else if (itemNode.Attributes.Item(j).Name.ToUpper() == RESOURCES_ITEM_ICO)
                        {
                            // Relies on TYPE having been read earlier in the same element, which
                            // holds for items written by WriteItem because it emits TYPE before
                            // ICO.
                            if (item.Type == LinkType.WebLink)
                            {
                                item.IcoUrl = itemNode.Attributes.Item(j).Value;
                            }
                            else
                            {
                                item.IcoUrl = "";
                            }
                        }
                    }
                    group.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Replaces the file's contents with the current Groups list. If the file does not exist,
        /// it only recreates the default file, and the in-memory groups are not written.
        /// </summary>
        public void SaveResources()
        {
            if (System.IO.File.Exists(this.m_sFilename))
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(this.m_sFilename);

                    // The old contents are removed before rewriting; RemoveAll on the root also
                    // drops any attributes the root element carried.
                    XmlNodeList RootNodeList = doc.GetElementsByTagName(RESOURCES_ROOT);
                    if (RootNodeList != null)
                    {
                        //刪除原來的資料
                        RootNodeList.Item(0).RemoveAll();
                        
                        //1.將內容寫入RootNodeList
                        for (int i = 0; i < this.m_Groups.Count; i++)
                        {
                            //2.REAL寫入RootNodeList
                            SaveGroup(doc, RootNodeList.Item(0), this.m_Groups[i]);
                        }
                    }
                    // Any load or save failure is caught below, and the file on disk may then
                    // still hold its previous contents.
                    doc.Save(this.m_sFilename);
                }
                catch
                {

                }
            }
            else
            {
                CreateDefaultXML();
            }
        }

        /// <summary>
        /// Serialises one group: its NAME attribute, then one ITEM per entry in list order. The
        /// finished element is attached to the root last.
        /// </summary>
        private void SaveGroup(XmlDocument doc, XmlNode nodeRoot, ResourceGroup group)
        {
            XmlNode groupNode = doc.CreateElement(RESOURCES_GROUP);
            XmlAttribute attr;
            attr = doc.CreateAttribute(RESOURCES_GROUP_NAME);
            attr.Value = group.Name;
            groupNode.Attributes.Append(attr);

            for (int i = 0; i < group.Items.Count; i++)
            {
                WriteItem(doc, groupNode, group.Items[i].Default, group.Items[i].Title, group.Items[i].Text, group.Items[i].Size, group.Items[i].Type, group.Items[i].Link, group.Items[i].Color, group.Items[i].IcoUrl);
            }

            nodeRoot.AppendChild(groupNode);
        }

        /// <summary>
        /// Writes one ITEM element with all eight attributes in a fixed order that LoadGroup's ICO
        /// handling depends on, and appends it to the given group node.
        /// </summary>
        private void WriteItem(XmlDocument doc, XmlNode node, bool isDefault, string title, string text, TileSize size, LinkType type, string link, eMetroTileColor color, string icoUrl)
        {
            XmlNode itemNode = doc.CreateElement(RESOURCES_ITEM);
            XmlAttribute attr;
            attr = doc.CreateAttribute(RESOURCES_ITEM_DEFAULT);
            // bool.ToString gives "True" or "False", which Convert.ToBoolean reads back in
            // LoadGroup.
            attr.Value = isDefault.ToString();
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_TITLE);
            attr.Value = title;
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_TEXT);
            attr.Value = text;
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_SIZE);
            // Enums are stored by numeric value, so reordering members of TileSize, LinkType or
            // eMetroTileColor changes the meaning of files that already exist.
            attr.Value = ((int)size).ToString();
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_TYPE);
            attr.Value = ((int)type).ToString();
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_LINK);
            attr.Value = link;
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_COLOR);
            attr.Value = ((int)color).ToString();
            itemNode.Attributes.Append(attr);
            attr = doc.CreateAttribute(RESOURCES_ITEM_ICO);
            // The icon URL is kept only for web links; every other type gets an empty ICO
            // attribute, matching the check on load.
            if (type == LinkType.WebLink)
            {
                attr.Value = icoUrl;
            }
            else
            {
                attr.Value = "";
            }
            itemNode.Attributes.Append(attr);

            node.AppendChild(itemNode);
        }
    }
}
