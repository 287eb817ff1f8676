// Stand-in for DevComponents DotNetBar: the style objects that designer code reaches through a
// control (x.BackgroundStyle.CornerType = ..., x.Style.BackColor1.Color = ...). Each control creates
// its own in its constructor. They hold plain values; GroupPanel and TabControlPanel paint with
// theirs, the other controls keep them only.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>LabelX/IntegerInput/Slider BackgroundStyle, TextBoxX Border, GroupPanel Style.</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eGradientType BackColorGradientType { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color TextColor { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>ButtonX ColorScheme: the button's colours when idle, under the mouse and pressed.</summary>
    public class ColorScheme
    {
        public Color ItemBackground { get; set; }
        public Color ItemBackground2 { get; set; }
        public Color ItemText { get; set; }
        public Color ItemHotBackground { get; set; }
        public Color ItemHotBackground2 { get; set; }
        public Color ItemHotText { get; set; }
        public Color ItemPressedBackground { get; set; }
        public Color ItemPressedBackground2 { get; set; }
        public Color ItemPressedText { get; set; }
    }

    /// <summary>The small buttons of TextBoxX and IntegerInput; only their tooltip is set.</summary>
    public class InputButtonSettings
    {
        public string Tooltip { get; set; } = "";
    }

    /// <summary>TabControlPanel Style: a gradient background and a border on the chosen sides.</summary>
    public class TabPanelStyle
    {
        public TabColor BackColor1 { get; } = new TabColor();
        public TabColor BackColor2 { get; } = new TabColor();
        public TabColor BorderColor { get; } = new TabColor();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    public class TabColor
    {
        public Color Color { get; set; }
    }
}
