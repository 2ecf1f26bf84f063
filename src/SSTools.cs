using System;
using System.Windows.Forms;

namespace SSTools
{
    /// <summary>Text box for free text.</summary>
    public class CTBox : TextBox
    {
    }

    /// <summary>Text box for numbers; the forms convert and check its text themselves.</summary>
    public class NTBox : TextBox
    {
        public bool AllowSpace { get; set; }
    }

    public class CBBox : ComboBox
    {
    }

    public class DTPicker : DateTimePicker
    {
        // Text as the .NET picker reads and writes it, which Mono's does not: the value in the
        // picker's format, and any date text of the culture parsed back.
        public override string Text
        {
            get { return Format == DateTimePickerFormat.Custom ? Value.ToString(CustomFormat) : base.Text; }
            set { Value = DateTime.Parse(value); }
        }
    }

    public class DGView : DataGridView
    {
        // Mono paints no cell text under a Raised cell border or after AutoResizeRows, so the
        // grid keeps its default border and its row heights.
        public new DataGridViewCellBorderStyle CellBorderStyle { get; set; }

        public new void AutoResizeRows()
        {
        }
    }

    public class DGV_Second : DGView
    {
    }
}
