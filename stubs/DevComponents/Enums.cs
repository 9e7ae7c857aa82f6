// Stand-in for DevComponents DotNetBar, written from the program's callers: enumerations.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [Flags]
    public enum eAmbientSettings
    {
        None = 0, BackColor = 1, Background = 2, Border = 4, ChildControls = 8, Color = 16, Colors = 32, Custom = 64,
        Disable = 128, Enable = 256, Enabled = 512, Font = 1024, ForeColor = 2048, InheritForeColor = 4096, Style = 8192,
        All = 0x3FFF
    }
    public enum eBackgroundImagePosition { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum eBarImageSize { Default, Medium, Large }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Etched, RaisedInner, Sunken, Bump }
    public enum eButtonColor { None, Blue, BlueOrb, BlueWithBackground, Flat, Magenta, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eButtonImageListSelection { Default, Medium, Large }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eButtonTextAlignment { Center, Left, Right }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBackground, BarDockedBackground2, BarDockedBorder, BarDockedText,
        DockSiteBackColor, GroupBackground, GroupBackground2, GroupBorder, GroupText, ItemBackground, ItemBackground2,
        ItemBorder, ItemText, MenuText, PanelBackground, PanelBackground2, PanelBorder, PanelText, RibbonBackstage,
        RibbonBackstageWindow, RibbonTabBackstageText, RibbonTabGroupBorder, TabItemText
    }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal, Rectangular }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManagerControlled, Metro, Office2013 }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, Color, Image, None }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eNotificationMarkPosition { TopRight, TopLeft, BottomRight, BottomLeft }
    public enum eOrientation { Horizontal, Vertical }
    public enum eRibbonTabColor { Default, Magenta, Green, Orange }
    public enum eRibbonTabGroupColor { Default, Magenta, Green, Orange }
    public enum eScrollBarAppearance { Default, ApplicationScroll }
    /// <summary>
    /// Only the four shortcuts the program uses are defined here, whereas DotNetBar's eShortcut
    /// lists a value for most key combinations.
    /// </summary>
    public enum eShortcut
    {
        None = 0,
        F2 = Keys.F2,
        CtrlN = Keys.Control | Keys.N,
        CtrlZ = Keys.Control | Keys.Z,
        AltDown = Keys.Alt | Keys.Down
    }
    public enum eSplitterStyle { Default, Office2003, Office2007, Mozilla }
    public enum eStyle { Office2007Blue, Office2010Silver, Office2013, Metro, VisualStudio2012Light }
    public enum eStyleBackgroundImage { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight, PositionStretched }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched, Raised, Lowered }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSuperTabStyle { Office2007, Office2010BackstageBlue, OneNote2007, VisualStudio2008Dock, BlueShadow, Flat, Office2010Mobile, WinMediaPlayer12 }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTaskDialogBackgroundColor { Default, Silver, Tan, DarkBlue, Blue, Red, Aqua }
    [Flags] public enum eTaskDialogButton { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Close = 16 }
    public enum eTaskDialogIcon { None, Information, Exclamation, Stop, Help, Shield }
    public enum eTaskDialogResult { None, Ok, Yes, No, Cancel, Close, Custom1, Custom2, Custom3 }
    public enum eToastGlowColor { None, Red, Blue, Green, Orange, Custom }
    public enum eToastPosition { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    // A class, not an enum: the program only casts resource values to it and hands them to SuperTooltipInfo,
    // so a colour whose key a hidden name holds (a lookup that finds nothing) reads as null instead of failing to unbox.
    [System.Serializable] public class eTooltipColor { }
    public enum eVerticalItemsAlignment { Top, Middle, Bottom }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eScrollBarVisibility { Default, Always, Hidden, AutoScroll }
}

namespace DevComponents.DotNetBar.Metro
{
    public enum eMetroTileCheckBehavior { None, LeftMouseButtonClick, RightMouseButtonClick, RadioButton }
    public enum eMetroTileColor
    {
        Default, Azure, Blue, Blueish, Coffee, DarkGreen, DarkPlum, Gold, Gray, Green, Lime, Magenta, Maroon,
        MaroonWhite, Navy, Olive, Orange, Plum, Red, RedOrange, RedViolet, Silver, Teal, Yellow
    }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Custom, ShortTime, LongTime }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public enum eDateTimeSelectorVisibility { DateSelector, TimeSelector, Both }
}

namespace DevComponents.DotNetBar.Layout { internal static class NamespaceHolder { } }
namespace DevComponents.Tree { internal static class NamespaceHolder { } }
