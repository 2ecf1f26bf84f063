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
    }

    public class DGV_Second : DataGridView
    {
    }
}
