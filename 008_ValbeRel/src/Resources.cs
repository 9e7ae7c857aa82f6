/*
 * Holds compile-time constants: three file or text names used by the application and, in the
 * nested MainForm class, a set of integer keys. A const value is copied into every piece of code
 * that uses it when that code is compiled, so a changed value takes effect only once the code
 * using it is rebuilt.
 */
namespace ValbeRel
{
    /// <summary>
    /// Plain string resources of the application.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Command definition file of the CAD command line, in the application folder.</summary>
        internal const string MULTILANG_XML = "MultiLang.xml";

        /// <summary>Marker file in the application folder that enables the ETON report.</summary>
        internal const string VALBEREL_REPORT_ETON = "ValbeRelReportEton.txt";

        /// <summary>Text drawn over the drawing when the licence limits the program.</summary>
        internal const string MSG_LOGO_LIMIT = "DEMO";

        /// <summary>
        /// Hidden keys of the main window (control names and resource names), decoded by
        /// DecryptUtil.Decrypt in the obfuscated build. The keys name nothing here.
        /// </summary>
        internal static class MainForm
        {
            /// <summary>
            /// The values run from 1 to 105, one per constant, with no gaps or repeats. They are
            /// the 1-based positions of the names in ordinal, case-sensitive order, where uppercase
            /// sorts before lowercase. A new key needs a value none of these uses, such as 106.
            /// </summary>
            internal const int AppCommandNewname = 1;
            internal const int ItempanelwelcomeItemsReentsDocsname = 2;
            internal const int ItempanelwelcomeItemshewdocsName = 3;
            internal const int Itempanelwelcomebackgroudstyleclass = 4;
            internal const int ItempanelwelcomelblWelcomRecentname = 5;
            internal const int ItempanelwelcomelblwelcomnewdocgName = 6;
            internal const int Itempanelwelcomename = 7;
            /// <summary>
            /// This comes after the Itempanelwelcome names because "Items" and "Itemp" split at 's'
            /// versus 'p'. Names sharing a long prefix can therefore sit far apart in the
            /// numbering.
            /// </summary>
            internal const int ItemspaneloptionsName = 8;
            internal const int OptionGroupOptMode = 9;
            internal const int btnFileName = 10;
            internal const int btnNewDocemmptyName = 11;
            /// <summary>
            /// btnNewDocemmptyXPAD (12) and btnNewDocemmptyXPAdname (13) differ only in letter
            /// case. C# names are case-sensitive, so they are distinct constants and must be
            /// referenced exactly.
            /// </summary>
            internal const int btnNewDocemmptyXPAD = 12;
            internal const int btnNewDocemmptyXPAdname = 13;
            internal const int btnNewDocemptyXPADconstr = 14;
            internal const int btnNewDocemptyXPADconstrname = 15;
            internal const int btnOptXpad = 16;
            /// <summary>
            /// These two are separate keys, 17 and 18. btnRecoverPswTag comes first because 'T'
            /// sorts before 'n' in ordinal order.
            /// </summary>
            internal const int btnRecoverPswTag = 17;
            internal const int btnRecoverPswname = 18;
            internal const int btnoptgeneralnane = 19;
            internal const int btnsaveoptionname = 20;
            internal const int buttonItem5name = 21;
            internal const int buttonItemAddMeasureGPSName = 22;
            internal const int buttonItemAddMeasureGPSc = 23;
            internal const int buttonItemAddMeasureGPSft = 24;
            internal const int buttonItemAddMeasureGPSh = 25;
            internal const int buttonItemAddMeasureGPSt = 26;
            internal const int buttonItemAddMeasureTPSc = 27;
            internal const int buttonItemAddMeasureTPSft = 28;
            internal const int buttonItemAddMeasureTPSh = 29;
            internal const int buttonItemAddMeasureTPSname = 30;
            internal const int buttonItemAddMeasureTPSt = 31;
            internal const int buttonItemAddParceh = 32;
            internal const int buttonItemAddParcelName = 33;
            internal const int buttonItemAddParcelc = 34;
            internal const int buttonItemAddParcelft = 35;
            internal const int buttonItemAddParcelt = 36;
            internal const int buttonItemAddPointDlgName = 37;
            internal const int buttonItemAddPointDlgc = 38;
            internal const int buttonItemAddPointDlgft = 39;
            internal const int buttonItemAddPointDlgh = 40;
            internal const int buttonItemAddPointDlgt = 41;
            internal const int buttonItemAddPointc = 42;
            internal const int buttonItemAddPointft = 43;
            internal const int buttonItemAddPointg = 44;
            internal const int buttonItemAddPointh = 45;
            internal const int buttonItemAddPointt = 46;
            internal const int buttonItemAddTerrainc = 47;
            internal const int buttonItemAddTerrainft = 48;
            internal const int buttonItemAddTerrainh = 49;
            internal const int buttonItemAddTerraint = 50;
            internal const int buttonItemItemAddTerrainName = 51;
            internal const int buttonItemlblspeatarorname = 52;
            internal const int chautologname = 53;
            internal const int chnewdocwithfoldername = 54;
            internal const int chremembername = 55;
            internal const int edtftpemailname = 56;
            internal const int edtftppswborderclass = 57;
            internal const int edtftppswname = 58;
            internal const int fontdialoogpenbta = 59;
            internal const int itempanelwelcomelicensekeynt = 60;
            internal const int labeimageglsename = 61;
            internal const int label1name = 62;
            internal const int label2name = 63;
            internal const int label3name = 64;
            internal const int labelImagelseimage = 65;
            internal const int labelX10name = 66;
            internal const int labelX12name = 67;
            internal const int labelX18name = 68;
            internal const int labelX19name = 69;
            internal const int labelX9name = 70;
            internal const int labelitemnorecentdocsname = 71;
            internal const int labelname = 72;
            internal const int labeloptionname = 73;
            internal const int labelswlicenseidname = 74;
            internal const int labelswlicensename = 75;
            internal const int labelswmodulesname = 76;
            internal const int labelswnametext = 77;
            internal const int labelswversionname = 78;
            internal const int lableX13name = 79;
            internal const int lblUsername = 80;
            internal const int lblswusername = 81;
            internal const int panelEx4Text = 82;
            internal const int panelEx6name = 83;
            internal const int panelEx7name = 84;
            internal const int pnloptionbtnaplayname = 85;
            internal const int ribbonTabInsertTopog = 86;
            internal const int superTabControlPanel2name = 87;
            internal const int superTabControlPanel5name = 88;
            internal const int superTabControlPanelMisuratename = 89;
            internal const int superTabControlPanelOptionname = 90;
            internal const int superTabControlPanelSmartTAFname = 91;
            internal const int superTabControlPanelXCloudname = 92;
            internal const int superTabControlPanelXPADname = 93;
            internal const int tabFilename = 94;
            internal const int tabItemAboutname = 95;
            internal const int tabItemMisuratename = 96;
            internal const int tabItemSettingsname = 97;
            internal const int tabItemSmartTAFname = 98;
            internal const int tabItemWelcomename = 99;
            internal const int tabItemXPADcloudname = 100;
            internal const int tabItemXPADname = 101;
            internal const int tabOptionname = 102;
            internal const int tabPanelWelcomename = 103;
            internal const int tabPaneloptionsname = 104;
            internal const int webBrowserInfoname = 105;
        }
    }
}
