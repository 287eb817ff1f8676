// Stand-in for DevComponents DotNetBar: the enums the project's designer code sets, with the
// values it uses. They only choose a look; see ElementStyle and the controls for what each one
// changes here.
using System;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square, Rounded }

    [Flags]
    public enum eBorderSide { Left = 1, Right = 2, Top = 4, Bottom = 8 }

    public enum eBorderType { SingleLine = 1 }

    public enum eButtonColor { OrangeWithBackground, Flat, Magenta, BlueOrb, Orange, Office2007WithBackground }

    public enum eDotNetBarStyle { StyleManagerControlled, Metro, Windows7, Office2010, OfficeXP }

    public enum eColorSchemePart { PanelBorder = 1 }

    public enum eGradientType { Radial = 1 }

    public enum eStyleBorderType { Solid = 1 }

    public enum eStyleTextAlignment { Near, Center }
}
