// Stand-in for DevComponents DotNetBar: style holder objects. They only store values; nothing is drawn from them
// except GroupPanel's use of TextAlignment.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Style bag used by GroupPanel.Style, TextBoxX.Border and DateTimeInput.BackgroundStyle.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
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
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    /// <summary>A colour given either directly or as a colour-scheme part (PanelEx.Style.BackColor1 etc.).</summary>
    public class ItemStyleColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style bag used by PanelEx.Style.</summary>
    public class ItemStyle
    {
        private readonly ItemStyleColor backColor1 = new ItemStyleColor();
        private readonly ItemStyleColor backColor2 = new ItemStyleColor();
        private readonly ItemStyleColor borderColor = new ItemStyleColor();
        private readonly ItemStyleColor foreColor = new ItemStyleColor();

        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get { return backColor1; } }
        public ItemStyleColor BackColor2 { get { return backColor2; } }
        public ItemStyleColor BorderColor { get { return borderColor; } }
        public ItemStyleColor ForeColor { get { return foreColor; } }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }
}
