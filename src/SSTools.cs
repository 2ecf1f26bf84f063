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
