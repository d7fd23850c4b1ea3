// Stand-in for DevComponents DotNetBar: the enums the project uses (only the members it needs, plus a default).
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelBorder, PanelText, BarBackground, BarBackground2, BarDockedBorder }
    public enum eStyleBorderType { None, Solid }
    public enum eCornerType { Square, Rounded }
    public enum eStyleTextAlignment { Near, Center }
    public enum eButtonColor { Flat, Orange, OrangeWithBackground }
    public enum eOrientation { Horizontal, Vertical }
    public enum eHotTrackingStyle { Default, Image }
    public enum eBarType { Toolbar, StatusBar }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eCheckBoxPosition { Left, Right }
    public enum eBorderType { None, SingleLine }
}
