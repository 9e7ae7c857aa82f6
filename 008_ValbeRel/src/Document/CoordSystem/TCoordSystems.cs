/*
 * Keeps two XML catalogues of coordinate systems, datums and ellipsoids: an editable user file,
 * created empty on first use, and a standard file that is only read. The constructor loads both
 * documents into fields that every other method shares. The Load and Find methods search the user
 * document first and then the standard one, turning XML attributes into TCoordSystem, TDatum or
 * TEllipsoid objects. The Add, Update and Delete methods change only the user document, and each
 * of them writes it back to disk straight away. Coordinate systems are stored under a combined
 * "Country@Name" key, which is split again when they are read back.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using LorleTor;

namespace ValbeRel.Document.CoordSystem {
  public class TCoordSystems {
    /// <summary>
    /// Subfolder name under the base path. Only the constructor uses it, to create that folder when
    /// the user file is missing.
    /// </summary>
    public const string PATH_COORDSYS = @"CoordSystems\";

    /// <summary>
    /// Full paths of the user file and the standard file. The user path is also the target of every
    /// Save call made after an edit.
    /// </summary>
    private string sXmlFileUser, sXmlFileStd;
    /// <summary>
    /// In-memory documents read by all lookups. Edits go only to xmlCoordSysUser, which is saved to
    /// sXmlFileUser after each change.
    /// </summary>
    private XmlDocument xmlCoordSysUser, xmlCoordSysStd;

    /// <summary>
    /// sPath is joined to the file names with plain concatenation, so it must already end with a
    /// directory separator. The bUserList argument is not read here.
    /// </summary>
    public TCoordSystems(bool bUserList, string sPath) {
      sXmlFileUser = sPath + "UserCoordSys.xml";
      xmlCoordSysUser = new XmlDocument();
      // An existing user file is loaded as it stands. Otherwise a skeleton is built, so the Add
      // methods can later find exactly one container element of each kind.
      if (File.Exists(sXmlFileUser)) {
        xmlCoordSysUser.Load(sXmlFileUser);
      } else {
        // The CoordSystems subfolder is created here, but the user file itself is saved directly
        // under sPath.
        if (!Directory.Exists(sPath + TCoordSystems.PATH_COORDSYS)) {
          Directory.CreateDirectory(sPath + TCoordSystems.PATH_COORDSYS);
        }
        XmlDeclaration xdec = xmlCoordSysUser.CreateXmlDeclaration("1.0", "UTF-8", "");
        XmlNode node = xmlCoordSysUser.AppendChild((XmlNode)xdec);
        // The skeleton is a CoordSys root with empty Systems, Datums and Ellipsoids children.
        // AddCoordSystem, AddDatum and AddEllipsoid each look for one of these containers by name.
        XmlNode xmlRoot = xmlCoordSysUser.CreateElement("CoordSys");
        xmlCoordSysUser.AppendChild(xmlRoot);
        XmlNode xmlSystems = xmlCoordSysUser.CreateElement("Systems");
        XmlNode xmlCS =  xmlRoot.AppendChild(xmlSystems);
        xmlSystems = xmlCoordSysUser.CreateElement("Datums");
        XmlNode xmlDt = xmlRoot.AppendChild(xmlSystems);
        xmlSystems = xmlCoordSysUser.CreateElement("Ellipsoids");
        XmlNode xmlEl = xmlRoot.AppendChild(xmlSystems);
        // The new skeleton is written at once, so a second construction finds the file and loads
        // it instead.
        xmlCoordSysUser.Save(sXmlFileUser);
      }

      sXmlFileStd = sPath + @"CoordSys.xml";
      xmlCoordSysStd = new XmlDocument();
      // The standard file is loaded with no existence check, so XmlDocument.Load throws if
      // CoordSys.xml is missing or malformed.
      xmlCoordSysStd.Load(sXmlFileStd);
    }
    /// <summary>
    /// Returns the sorted, distinct country prefixes of every System element, looking in the user
    /// document and then in the standard one.
    /// </summary>
    public ArrayList LoadCountries() {
      int    iPos;
      string sName;
      string sCountry;
      ArrayList mycountries = new ArrayList();

      for (int i = 0;i <= 1;i++) {
        XmlDocument xmldoc;
        if (i == 0) {
          xmldoc = xmlCoordSysUser;
        }
        else {
          xmldoc = xmlCoordSysStd;
        }
        XmlNodeList mynodelist = xmldoc.GetElementsByTagName("System");
        for(int j = 0; j < mynodelist.Count; j++) {
          // A System element without a Name attribute makes GetNamedItem return null, and reading
          // .Value then throws.
          sName = mynodelist.Item(j).Attributes.GetNamedItem("Name").Value;
          // The country is the text before the first '@'. For "Germany@Zone 3" that gives
          // "Germany". Names with no '@' add no country.
          iPos = sName.IndexOf('@');
          if (iPos >= 0) {
            sCountry = sName.Substring(0, iPos);
            // ArrayList.IndexOf compares strings with Equals, so duplicates are dropped by exact,
            // case-sensitive match only.
            if (mycountries.IndexOf(sCountry) < 0) {
              mycountries.Add(sCountry);
            }
          }
        }
      }
      mycountries.Sort();
      return mycountries;
    }
    /// <summary>
    /// Builds a TCoordSystem for every System entry, in either document, whose prefix before the
    /// first '@' equals sCountry exactly. Each entry is marked as user-defined or standard
    /// according to the document it came from.
    /// </summary>
    public ArrayList LoadCoordSystems(string sCountry) {
      ArrayList systems = new ArrayList();
      int    iPos;
      string sName;
      string sSubStr;
      XmlNode node;
      TCoordSystem sys;
      XmlDocument xmldoc;

      for (int i = 0;i <= 1;i++) {
        if (i == 0) {
          xmldoc = xmlCoordSysUser;
        }
        else {
          xmldoc = xmlCoordSysStd;
        }
        XmlNodeList mynodelist = xmldoc.GetElementsByTagName("System");
        for(int j = 0; j < mynodelist.Count; j++) {
          sys = new TCoordSystem();
          node = mynodelist.Item(j);
          sName = node.Attributes.GetNamedItem("Name").Value;
          iPos = sName.IndexOf('@');
          if (iPos >= 0) {
            sSubStr = sName.Substring(0, iPos);
            if (sSubStr == sCountry) {
              // Only the part after the first '@' becomes the name, so a name that itself contains
              // '@' is kept whole. A country containing '@' would not match here.
              sys.Name = sName.Substring(iPos+1);
              // Datum, Ellipsoid, Codex, Parameter1 to Parameter4 and Scale are required, because
              // a missing one makes GetNamedItem return null and .Value throw.
              sys.Datum.Name = node.Attributes.GetNamedItem("Datum").Value;
              sys.Ellipsoid.Name = node.Attributes.GetNamedItem("Ellipsoid").Value;
              sys.ProjectionCodex = node.Attributes.GetNamedItem("Codex").Value;
              // Parameters 0, 1, 5 and 6 are stored in the file in degrees and held in radians.
              // For example, 45 becomes 45·π/180 ≈ 0.7854. AddCoordSystem does the reverse.
              sys.Parameters[0] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Parameter1").Value) * Math.PI / 180.0;
              sys.Parameters[1] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Parameter2").Value) * Math.PI / 180.0;
              // Parameters 2 and 3, and the Scale attribute held in slot 4, are copied without any
              // unit conversion.
              sys.Parameters[2] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Parameter3").Value);
              sys.Parameters[3] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Parameter4").Value);
              sys.Parameters[4] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Scale").Value);
              // Parameter6 and Parameter7 are optional. When either is absent, that slot keeps
              // whatever value a new TCoordSystem starts with.
              if (node.Attributes.GetNamedItem("Parameter6") != null) {
                sys.Parameters[5] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Parameter6").Value)* Math.PI / 180.0;
              }
              if (node.Attributes.GetNamedItem("Parameter7") != null) { 
                sys.Parameters[6] = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Parameter7").Value) * Math.PI / 180.0;;
              }
              // The outer loop's index tells which document the entry came from: 0 is the user
              // file.
              sys.UserDefined = (i == 0);
              systems.Add(sys);
            }
          }
        }
      }
      // Entries from both documents go into one list. Their final order comes from
      // TCoordSystemSortClass, not from the order in the files.
      IComparer myComparer = new TCoordSystemSortClass();
      systems.Sort(myComparer);
      return systems;
    }
    /// <summary>
    /// Appends a System element to the user document, using the same attribute layout that
    /// LoadCoordSystems reads, and then saves the file.
    /// </summary>
    public void AddCoordSystem(string sCountry, TCoordSystem system) {
      string             sName;
      XmlAttribute       attr;
      XmlNodeList        xmlNodeList = xmlCoordSysUser.GetElementsByTagName("Systems");

      // The element is added only when exactly one Systems container exists. Otherwise nothing is
      // appended, but the file is still saved below.
      if (xmlNodeList.Count == 1) {
        // The stored key joins country and name with '@'. LoadCoordSystems and DeleteCoordSystem
        // rely on this same form.
        sName = sCountry + '@' + system.Name;
        XmlNode root = xmlCoordSysUser.CreateNode(XmlNodeType.Element, "System", "");

        attr = xmlCoordSysUser.CreateAttribute("Name");
        attr.Value = sName;
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Codex");
        attr.Value = system.ProjectionCodex;
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Datum");
        attr.Value = system.Datum.Name;
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Ellipsoid");
        attr.Value = system.Ellipsoid.Name;
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Parameter1");
        // Radians are converted back to degrees before writing. For example, π/4 is written as 45.
        // ToString uses the current culture's number format.
        attr.Value = (system.Parameters[0] * 180.0 / Math.PI).ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Parameter2");
        attr.Value = (system.Parameters[1] * 180.0 / Math.PI).ToString();
        root.Attributes.Append(attr);

        // Attribute order does not matter, because every reader looks attributes up by name.
        attr = xmlCoordSysUser.CreateAttribute("Parameter4");
        attr.Value = (system.Parameters[3]).ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Parameter3");
        attr.Value = (system.Parameters[2]).ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Scale");
        attr.Value = (system.Parameters[4]).ToString();
        root.Attributes.Append(attr);

        // Parameter6 and Parameter7 are always written here, even though the reader treats them as
        // optional.
        attr = xmlCoordSysUser.CreateAttribute("Parameter6");
        attr.Value = (system.Parameters[5] * 180.0 / Math.PI).ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Parameter7");
        attr.Value= (system.Parameters[6] * 180.0 / Math.PI).ToString();
        root.Attributes.Append(attr);

        xmlNodeList.Item(0).AppendChild(root);
      }
      xmlCoordSysUser.Save(sXmlFileUser);
    }
    /// <summary>
    /// Removes any user entry with the same country and name, then adds the new one. The delete
    /// result is ignored, so an entry that is not found simply gets added. This does two saves when
    /// an old entry existed.
    /// </summary>
    public void UpdateCoordSystem(string sCountry, TCoordSystem sys) {
      bool bOK = DeleteCoordSystem(sCountry, sys.Name);
      AddCoordSystem(sCountry, sys);
    }
    /// <summary>
    /// Deletes only from the user document, matching the full "Country@Name" key without regard to
    /// case. Standard entries with the same key stay untouched. Returns whether a node was removed.
    /// </summary>
    public bool DeleteCoordSystem(string sCountry, string sName) {
      XmlNode node;
      FindCoordSystem(sCountry + '@' + sName, true, out node);
      if (node != null) {
        XmlNode root = node.ParentNode;
        root.RemoveChild(node);
        xmlCoordSysUser.Save(sXmlFileUser);
        return true;
      }
      else {
        return false;
      }
    }
    /// <summary>
    /// Convenience overload that reports only whether a matching System element exists, discarding
    /// the node.
    /// </summary>
    public bool FindCoordSystem(string sName,bool bOnlyUserSystems) {
      XmlNode node;
      return FindCoordSystem(sName, bOnlyUserSystems, out node);
    }
    /// <summary>
    /// Compares upper-cased names, using the current culture, against every System element's Name.
    /// When bOnlyUserSystems is true, only the user document is searched.
    /// </summary>
    public bool FindCoordSystem(string sName, bool bOnlyUserSystems, out XmlNode node) {
      node = null;
      int  iLen;
      if (bOnlyUserSystems) {
        iLen = 0;
      }
      else {
        iLen = 1;
      }
      // The outer loop does not stop after a match in the user document. If the standard document
      // also has the name, node ends up pointing at the standard entry.
      for (int i = 0;i <= iLen;i++) {
        XmlDocument xmldoc;
        if (i == 0) {
          xmldoc = xmlCoordSysUser;
        }
        else {
          xmldoc = xmlCoordSysStd;
        }
        string sName1 = sName.ToUpper();
        XmlNodeList mynodelist = xmldoc.GetElementsByTagName("System");
        for(int j = 0; j < mynodelist.Count; j++) {
          string sName2 = mynodelist.Item(j).Attributes.GetNamedItem("Name").Value.ToUpper();
          if (sName2 == sName1) {
            node = mynodelist.Item(j);
            // This break leaves only the inner loop, so within one document the first match is
            // kept.
            break;
          }
        }
      }
      return (node != null);
    }
    /// <summary>
    /// Lists the Codex entries of the standard document only, as strings built from each entry's
    /// Name and Type attributes. The list is sorted with the default string comparison.
    /// </summary>
    public ArrayList LoadProjections() {
      ArrayList myprojections = new ArrayList();
      string sProjections;

      XmlNodeList mynodelist = xmlCoordSysStd.GetElementsByTagName("Codex");
      for(int j = 0; j < mynodelist.Count; j++) {
        sProjections = mynodelist.Item(j).Attributes.GetNamedItem("Name").Value + " (" + mynodelist.Item(j).Attributes.GetNamedItem("Type").Value;
        myprojections.Add(sProjections);
      }
      myprojections.Sort();
      return myprojections;
    }
    /// <summary>
    /// Reads all datums, user ones first and then standard ones, parses their seven numeric
    /// attributes and sorts them with TDatumSortClass.
    /// </summary>
    public ArrayList LoadDatums() {
      ArrayList datums = new ArrayList();
      TDatum    Datum;
      XmlNode   node;

      // GetElementsByTagName matches exact element names, so the Datums container is not returned
      // here, only the Datum entries inside it.
      XmlNodeList mynodelist = xmlCoordSysUser.GetElementsByTagName("Datum");
      for(int j = 0; j < mynodelist.Count; j++) {
        node = mynodelist.Item(j);
        Datum = new TDatum();
        Datum.Name = node.Attributes.GetNamedItem("Name").Value;
        Datum.ShiftX = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftX").Value);
        Datum.ShiftY = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftY").Value);
        Datum.ShiftZ = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftZ").Value);
        Datum.RotX = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotX").Value);
        Datum.RotY = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotY").Value);
        Datum.RotZ = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotZ").Value);
        Datum.Scale = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Scale").Value);
        // UserDefined marks which file a datum came from. DeleteDatum only removes datums that are
        // found in the user file.
        Datum.UserDefined = true;
        datums.Add(Datum);
      }

      mynodelist = xmlCoordSysStd.GetElementsByTagName("Datum");
      for(int j = 0; j < mynodelist.Count; j++) {
        node = mynodelist.Item(j);
        Datum = new TDatum();
        Datum.Name = node.Attributes.GetNamedItem("Name").Value;
        Datum.ShiftX = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftX").Value);
        Datum.ShiftY = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftY").Value);
        Datum.ShiftZ = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftZ").Value);
        Datum.RotX = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotX").Value);
        Datum.RotY = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotY").Value);
        Datum.RotZ = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotZ").Value);
        Datum.Scale = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Scale").Value);
        Datum.UserDefined = false;
        datums.Add(Datum);
      }
      IComparer myComparer = new TDatumSortClass();
      datums.Sort(myComparer);
      return datums;
    }
    /// <summary>
    /// Appends a Datum element holding the name, the three shifts, the three rotations and the
    /// scale, formatted with ToString. It then saves the user file.
    /// </summary>
    public void AddDatum(TDatum datum) {
      XmlAttribute       attr;
      XmlNodeList        xmlNodeList = xmlCoordSysUser.GetElementsByTagName("Datums");

      // As in AddCoordSystem, the datum is appended only when exactly one Datums container exists,
      // yet the save below always runs.
      if (xmlNodeList.Count == 1) {
        XmlNode root = xmlCoordSysUser.CreateNode(XmlNodeType.Element, "Datum", "");

        attr = xmlCoordSysUser.CreateAttribute("Name");
        attr.Value = datum.Name;
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("ShiftX");
        attr.Value = datum.ShiftX.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("ShiftY");
        attr.Value = datum.ShiftY.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("ShiftZ");
        attr.Value = datum.ShiftZ.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("RotX");
        attr.Value = datum.RotX.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("RotY");
        attr.Value = datum.RotY.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("RotZ");
        attr.Value = datum.RotZ.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("Scale");
        attr.Value = datum.Scale.ToString();
        root.Attributes.Append(attr);
        XmlNode newNode = xmlNodeList.Item(0).AppendChild(root);
      }
      xmlCoordSysUser.Save(sXmlFileUser);
    }
    /// <summary>
    /// Replaces a user datum with the same name, compared without regard to case, by deleting it
    /// and adding the new one. When none exists it acts as a plain add.
    /// </summary>
    public void UpdateDatum(TDatum datum) {
      bool bOK = DeleteDatum(datum.Name);
      AddDatum(datum);
    }
    public bool DeleteDatum(string sName) {
      bool bUser;
      XmlNode node;
      // The search is restricted to the user document, so bUser is true whenever a node is found.
      bool bFound = FindDatum(sName, true, out node, out bUser, null);
      if (node != null) {
        if (bUser) {
          XmlNode    root = node.ParentNode;
          XmlNode    removedNode = root.RemoveChild(node);
          xmlCoordSysUser.Save(sXmlFileUser);
          return true;
        }
      }
      return false;
    }
    public bool FindDatum(string sName, bool bOnlyUserDatums, TDatum datum) {
      bool bUser;
      XmlNode node;
      return FindDatum(sName, bOnlyUserDatums, out node, out bUser, datum);
    }
    /// <summary>
    /// Finds a datum by name without regard to case, searching the user document first. When datum
    /// is not null, its fields are filled from the match and UserDefined is set from where it was
    /// found.
    /// </summary>
    public bool FindDatum(string sName, bool bOnlyUserDatums, out XmlNode node, out bool bUser, TDatum datum) {
      bUser = false;
      node = null;
      sName = sName.ToUpper();
      int  iLen;
      // iLen sets the last document index to search: 0 means the user document only, and 1 means
      // the standard document as well.
      if (bOnlyUserDatums) {
        iLen = 0;
      }
      else {
        iLen= 1;
      }
      for (int i = 0;i <= iLen;i++) {
        XmlDocument xmldoc;
        if (i == 0) {
          xmldoc = xmlCoordSysUser;
          // bUser is set before the search in each document. If nothing is found in either one, it
          // ends up false, because the standard document was searched last.
          bUser = true;
        }
        else {
          xmldoc = xmlCoordSysStd;
          bUser = false;
        }
        XmlNodeList mynodelist = xmldoc.GetElementsByTagName("Datum");
        for(int j = 0; j < mynodelist.Count; j++) {
          string sName2 = mynodelist.Item(j).Attributes.GetNamedItem("Name").Value.ToUpper();
          if (sName2 == sName) {
            node = mynodelist.Item(j);
            // With no target object, only the node is wanted, so parsing is skipped.
            if (datum == null) {
              break;
            }
            datum.Name = node.Attributes.GetNamedItem("Name").Value;
            datum.ShiftX = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftX").Value);
            datum.ShiftY = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftY").Value);
            datum.ShiftZ = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("ShiftZ").Value);
            datum.RotX = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotX").Value);
            datum.RotY = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotY").Value);
            datum.RotZ = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("RotZ").Value);
            datum.Scale = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("Scale").Value);
            datum.UserDefined = (i == 0);
            break;
          }
        }
        // Unlike FindCoordSystem, the search stops at the first document with a match, so a user
        // datum wins over a standard one with the same name.
        if (node != null) {
          break;
        }
      }
      return (node != null);
    }
    /// <summary>
    /// Collects ellipsoids from the standard document first and then from the user one, marking
    /// each by source. TEllipsoidSortClass decides the final order.
    /// </summary>
    public ArrayList LoadEllipsoids() {
      ArrayList ellipsoids = new ArrayList();
      TEllipsoid Ell;
      XmlNode   node;

      XmlNodeList mynodelist = xmlCoordSysStd.GetElementsByTagName("Ellipsoid");
      for(int j = 0; j < mynodelist.Count; j++) {
        node = mynodelist.Item(j);
        Ell = new TEllipsoid();
        Ell.Name = node.Attributes.GetNamedItem("Name").Value;
        // A and InvF are parsed with LorleTor.Common.StringToDouble. A missing attribute throws
        // through the null that GetNamedItem returns.
        Ell.A = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("A").Value);
        Ell.InvF = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("InvF").Value);
        Ell.UserDefined = false;
        ellipsoids.Add(Ell);
      }
      mynodelist = xmlCoordSysUser.GetElementsByTagName("Ellipsoid");
      for(int j = 0; j < mynodelist.Count; j++) {
        node = mynodelist.Item(j);
        Ell = new TEllipsoid();
        Ell.Name = node.Attributes.GetNamedItem("Name").Value;
        Ell.A = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("A").Value);
        Ell.InvF = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("InvF").Value);
        Ell.UserDefined = true;
        ellipsoids.Add(Ell);
      }
      IComparer myComparer = new TEllipsoidSortClass();
      ellipsoids.Sort(myComparer);
      return ellipsoids;
    }
    public bool FindEllipsoid(string sName, bool bOnlyUserEllipsoids, TEllipsoid ell) {
      XmlNode node;
      bool   bUser;
      return FindEllipsoid(sName, bOnlyUserEllipsoids, out node, out bUser, ell);
    }
    /// <summary>
    /// Works like FindDatum. The user document is searched first, the search stops at the first
    /// document with a case-insensitive name match, and ell is filled only when it is not null.
    /// </summary>
    public bool FindEllipsoid(string sName, bool bOnlyUserEllipsoids, out XmlNode node, out bool bUser,TEllipsoid ell) {
      bUser = false;
      node = null;
      sName = sName.ToUpper();
      int  iLen;
      if (bOnlyUserEllipsoids) {
        iLen = 0;
      }
      else {
        iLen = 1;
      }
      for (int i = 0;i <= iLen;i++) {
        XmlDocument xmldoc;
        if (i == 0) {
          xmldoc = xmlCoordSysUser;
          bUser = true;
        }
        else {
          xmldoc = xmlCoordSysStd;
          bUser = false;
        }
        XmlNodeList mynodelist = xmldoc.GetElementsByTagName("Ellipsoid");
        for(int j = 0; j < mynodelist.Count; j++) {
          string sName2 = mynodelist.Item(j).Attributes.GetNamedItem("Name").Value.ToUpper();
          if (sName2 == sName) {
            node = mynodelist.Item(j);
            if (ell == null) {
              break;
            }
            ell.Name = node.Attributes.GetNamedItem("Name").Value;
            ell.A = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("A").Value);
            ell.InvF = LorleTor.Common.StringToDouble(node.Attributes.GetNamedItem("InvF").Value);
            ell.UserDefined = (i == 0);
            break;
          }
        }
        if (node != null) {
          break;
        }
      }
      return (node != null);
    }
    /// <summary>
    /// Appends an Ellipsoid element with Name, A and InvF to the single Ellipsoids container, if
    /// exactly one exists, and always saves the user file.
    /// </summary>
    public void AddEllipsoid(TEllipsoid ell) {
      XmlAttribute       attr;
      XmlNodeList        xmlNodeList = xmlCoordSysUser.GetElementsByTagName("Ellipsoids");

      if (xmlNodeList.Count == 1) {
        XmlNode root = xmlCoordSysUser.CreateNode(XmlNodeType.Element, "Ellipsoid", "");

        attr = xmlCoordSysUser.CreateAttribute("Name");
        attr.Value = ell.Name;
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("A");
        attr.Value = ell.A.ToString();
        root.Attributes.Append(attr);

        attr = xmlCoordSysUser.CreateAttribute("InvF");
        attr.Value = ell.InvF.ToString();
        root.Attributes.Append(attr);
       
        XmlNode newNode = xmlNodeList.Item(0).AppendChild(root);
      }
      xmlCoordSysUser.Save(sXmlFileUser);
    }
    /// <summary>
    /// Delete followed by add. If no user ellipsoid has that name, the call becomes a plain add,
    /// and a standard ellipsoid with the same name is left in place.
    /// </summary>
    public void UpdateEllipsoid(TEllipsoid ell) {
      bool bOK = DeleteEllipsoid(ell.Name);
      AddEllipsoid(ell);
    }
    /// <summary>
    /// Removes the first user ellipsoid whose name matches without regard to case, then saves.
    /// Returns false when the user file has no such entry.
    /// </summary>
    public bool DeleteEllipsoid(string sName) {
      bool bUser;
      XmlNode node;
      bool bFound= FindEllipsoid(sName, true, out node, out bUser, null);
      if (node != null) {
        if (bUser) {
          XmlNode    root = node.ParentNode;
          XmlNode    removedNode = root.RemoveChild(node);
          xmlCoordSysUser.Save(sXmlFileUser);
          return true;
        }
      }
      return false;
    }
  }
}
