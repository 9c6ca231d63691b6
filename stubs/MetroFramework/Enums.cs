// Stand-in for the MetroFramework library, written for this project: the enums its forms use.
namespace MetroFramework
{
    /// <summary>Light or dark colours. Default means "not set": the control keeps what it has until a form or manager passes a theme.</summary>
    public enum MetroThemeStyle { Default, Light, Dark }

    /// <summary>The accent colour (see MetroPaint.GetStyleColor). Default is drawn as Blue.</summary>
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }

    public enum MetroLabelSize { ExtraSmall, Small, Medium, Tall }
    public enum MetroLabelWeight { Light, Regular, Bold }
    public enum MetroButtonWeight { Light, Regular, Bold }
    public enum MetroComboBoxSize { Small, Medium, Tall }
    public enum MetroComboBoxWeight { Light, Regular, Bold }
}
