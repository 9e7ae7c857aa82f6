// Stand-in for DevComponents DotNetBar, written from the program's callers: style objects (they keep what is set).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar
{
    public class ElementStyle : Component
    {
        public ElementStyle() { }
        public string Name { get; set; }
        public string Class { get; set; } = "";
        public string Description { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public Color BorderBottomColor { get; set; } = Color.Empty;
        public Color BorderLeftColor { get; set; } = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public Font Font { get; set; }
        public int MarginBottom { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Color TextShadowColor { get; set; } = Color.Empty;
        public Point TextShadowOffset { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public eCornerType CornerType { get; set; }
        public Font Font { get; set; }
        public int GradientAngle { get; set; }
        public int MarginLeft { get; set; }
    }

    /// <summary>Class-typed padding whose sides are set one by one.</summary>
    public class Padding
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public static class ColorScheme
    {
        public static Color GetColor(int rgb) { return Color.FromArgb(255, Color.FromArgb(rgb)); }
    }

    public class StyleManager : Component
    {
        private static MetroColorGeneratorParameters s_params = MetroColorGeneratorParameters.Default;
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// This stub only stores the style, so nothing is restyled when it changes. DotNetBar's
        /// StyleManager restyles the application's DotNetBar controls when its style is set.
        /// ManagerStyle reads and writes this same static, so every instance shares one value.
        /// </summary>
        public static eStyle Style { get; set; } = eStyle.Office2007Blue;
        /// <summary>
        /// In this stub the value is only stored, and setting it regenerates nothing, unlike
        /// DotNetBar, where it recolours the Metro controls. LinearGradientColorTable.Start reads
        /// it on each get, so the accent checked-button background still follows the latest value.
        /// </summary>
        public static MetroColorGeneratorParameters MetroColorGeneratorParameters
        {
            get { return s_params; }
            set { s_params = value; }
        }
        public eStyle ManagerStyle { get { return Style; } set { Style = value; } }
        public MetroColorGeneratorParameters MetroColorParameters
        {
            get { return MetroColorGeneratorParameters; }
            set { MetroColorGeneratorParameters = value; }
        }
    }

    public class StyleManagerAmbient : Component
    {
        public StyleManagerAmbient() { }
        public StyleManagerAmbient(IContainer container) { container?.Add(this); }
        private readonly Dictionary<Control, eAmbientSettings> m_settings = new Dictionary<Control, eAmbientSettings>();
        /// <summary>
        /// The settings are only kept in this dictionary and nothing in the stub reads them. No
        /// ambient style reaches the control, as it would with DotNetBar's StyleManagerAmbient.
        /// </summary>
        public void SetEnableAmbientSettings(Control control, eAmbientSettings settings) { m_settings[control] = settings; }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText;
            BodyImage = bodyImage; FooterImage = footerImage; Color = color;
        }
        internal string HeaderText, FooterText, BodyText;
        internal Image BodyImage, FooterImage;
        internal eTooltipColor Color;

        internal string PlainText
        {
            get
            {
                string s = HeaderText ?? "";
                if (!string.IsNullOrEmpty(BodyText)) s += (s.Length > 0 ? "\n" : "") + MarkupText.Strip(BodyText);
                if (!string.IsNullOrEmpty(FooterText)) s += (s.Length > 0 ? "\n" : "") + MarkupText.Strip(FooterText);
                return s;
            }
        }
    }

    /// <summary>Keeps the tooltip of each item; items show it through their host controls.</summary>
    public class SuperTooltip : Component
    {
        public SuperTooltip() { }
        public SuperTooltip(IContainer container) { container?.Add(this); }
        /// <summary>
        /// These three are only stored in this stub, and nothing reads them. DotNetBar's
        /// SuperTooltip uses the font and minimum size for its popup.
        /// </summary>
        public Font DefaultFont { get; set; }
        public string LicenseKey { get; set; }
        public Size MinimumTooltipSize { get; set; }
        /// <summary>
        /// DotNetBar shows a styled popup tooltip for controls as well as items. This stub only
        /// sets a BaseItem's SuperTooltipText and raises OnChanged. The text is the header, body
        /// and footer joined by newlines, with markup stripped from body and footer. The images and
        /// colour are dropped, a null info clears the text, and any component that is not a
        /// BaseItem is ignored.
        /// </summary>
        public void SetSuperTooltip(IComponent component, SuperTooltipInfo info)
        {
            if (component == null) return;
            BaseItem item = component as BaseItem;
            if (item != null) { item.SuperTooltipText = info?.PlainText; item.OnChanged(); }
        }
    }

    public abstract class ShapeDescriptor { }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
        public RoundRectangleShapeDescriptor(int cornerSize) { CornerSize = cornerSize; }
        internal int CornerSize;
    }

    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>Minimal text-markup helper: drops the &lt;tags&gt; that DotNetBar markup puts in texts.</summary>
    internal static class MarkupText
    {
        public static string Strip(string s)
        {
            if (string.IsNullOrEmpty(s) || s.IndexOf('<') < 0) return s;
            var sb = new System.Text.StringBuilder();
            bool inTag = false; string tag = "";
            foreach (char c in s)
            {
                if (c == '<') { inTag = true; tag = ""; continue; }
                if (inTag)
                {
                    if (c == '>')
                    {
                        inTag = false;
                        string t = tag.Trim().ToLowerInvariant();
                        if (t == "br" || t == "br/" || t == "/p" || t == "/div") sb.Append('\n');
                    }
                    else tag += c;
                    continue;
                }
                sb.Append(c);
            }
            return System.Net.WebUtility.HtmlDecode(sb.ToString());
        }

        /// <summary>First href="..." in the markup, or null.</summary>
        public static string FirstHRef(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            int i = s.IndexOf("href=", StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            i += 5;
            char q = i < s.Length ? s[i] : ' ';
            if (q == '"' || q == '\'') { int j = s.IndexOf(q, i + 1); return j > i ? s.Substring(i + 1, j - i - 1) : null; }
            int k = s.IndexOfAny(new[] { ' ', '>' }, i);
            return k > i ? s.Substring(i, k - i) : s.Substring(i);
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor) { CanvasColor = canvasColor; BaseColor = baseColor; }
        public Color CanvasColor { get; set; }
        public Color BaseColor { get; set; }
        internal static readonly MetroColorGeneratorParameters Default = new MetroColorGeneratorParameters(Color.White, Color.FromArgb(43, 87, 154));
        public static readonly MetroColorGeneratorParameters GrayOrange = new MetroColorGeneratorParameters(Color.FromArgb(230, 230, 230), Color.FromArgb(255, 128, 0));
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public abstract class BaseRenderer { }

    public static class GlobalManager
    {
        public static BaseRenderer Renderer { get; set; } = new Office2007Renderer();
    }

    public class Office2007Renderer : BaseRenderer
    {
        public Office2007ColorTable ColorTable { get; set; } = new Office2007ColorTable();
    }

    public class Office2007ColorTable
    {
        public Office2007ButtonItemColorTableCollection ButtonItemColors { get; } = new Office2007ButtonItemColorTableCollection();
    }

    public class Office2007ButtonItemColorTableCollection : List<Office2007ButtonItemColorTable>
    {
        internal Office2007ButtonItemColorTableCollection()
        {
            // The checked colours follow the Metro accent colour of StyleManager.
            Add(new Office2007ButtonItemColorTable());
        }
    }

    public class Office2007ButtonItemColorTable
    {
        public Office2007ButtonItemStateColorTable Checked { get; set; } = new Office2007ButtonItemStateColorTable(true);
    }

    public class Office2007ButtonItemStateColorTable
    {
        private readonly bool m_accent;
        private Color m_text = Color.Empty;
        internal Office2007ButtonItemStateColorTable(bool accent) { m_accent = accent; Background = new LinearGradientColorTable(accent); }
        public LinearGradientColorTable Background { get; set; }
        public Color Text
        {
            get { return !m_text.IsEmpty ? m_text : (m_accent ? Color.White : SystemColors.ControlText); }
            set { m_text = value; }
        }
    }

    public class LinearGradientColorTable
    {
        private readonly bool m_accent;
        private Color m_start = Color.Empty;
        internal LinearGradientColorTable(bool accent) { m_accent = accent; }
        public Color Start
        {
            get { return !m_start.IsEmpty ? m_start : (m_accent ? StyleManager.MetroColorGeneratorParameters.BaseColor : SystemColors.Control); }
            set { m_start = value; }
        }
    }

    public class SuperTabColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public class SuperTabLinearGradientColorTable
    {
        public Color[] Colors { get; set; }
    }

    public class SuperTabPanelColorTable
    {
        public SuperTabPanelItemColorTable Left { get; set; }
    }

    public class SuperTabPanelItemColorTable
    {
        public Color InnerBorder { get; set; }
    }
}
