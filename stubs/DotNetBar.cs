/*
 * Stand-in for DevComponents DotNetBar's numeric editors, which no registry serves. A NumericUpDown
 * underneath edits the value and holds it within MinValue..MaxValue; the style and button members
 * only keep what the designer sets.
 */
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Imitates the library's numeric editors on WinForms NumericUpDown: the int and double
    /// properties cast to and from its decimal Minimum, Maximum, Increment and Value, and the
    /// style, button and mode members only hold assigned values.
    /// </summary>
    public enum eCornerType { Square }

    public enum eShortcut { F2 }
}

namespace DevComponents.Editors
{
    public class ElementStyle
    {
        public string Class { get; set; }
        public DotNetBar.eCornerType CornerType { get; set; }
    }

    public class InputButtonSettings
    {
        public bool Checked { get; set; }
        public DotNetBar.eShortcut Shortcut { get; set; }
    }

    public class NumericInputBase : NumericUpDown
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool FreeTextEntryMode { get; set; }
        public bool ShowUpDown { get; set; }
    }

    public class IntegerInput : NumericInputBase
    {
        public new int Increment { get { return (int)base.Increment; } set { base.Increment = value; } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
    }

    public class DoubleInput : NumericInputBase
    {
        public DoubleInput() { DecimalPlaces = 2; }

        public new double Increment { get { return (double)base.Increment; } set { base.Increment = (decimal)value; } }
        public double MinValue { get { return (double)Minimum; } set { Minimum = (decimal)value; } }
        public double MaxValue { get { return (double)Maximum; } set { Maximum = (decimal)value; } }
        public new double Value { get { return (double)base.Value; } set { base.Value = (decimal)value; } }
    }
}
