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

        // Mono's CommitEdit raises CellValidating and CellValidated before it stores the edited
        // value in the cell (.NET stores it first), so a CellValidated handler would read the old
        // value and what it wrote would be overwritten. While a cell is edited, CellValidated
        // waits for CellEndEdit, which Mono raises once the value is stored; in the new row, whose
        // cells read empty until Mono adds the next new row, it waits for the CellLeave after that.
        private DataGridViewCellEventArgs editedCellValidated;

        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            if (IsCurrentCellInEditMode)
            {
                editedCellValidated = e;
            }
            else
            {
                base.OnCellValidated(e);
            }
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != NewRowIndex)
            {
                RaiseEditedCellValidated();
            }
            base.OnCellEndEdit(e);
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            RaiseEditedCellValidated();
            base.OnCellLeave(e);
        }

        private void RaiseEditedCellValidated()
        {
            DataGridViewCellEventArgs validated = editedCellValidated;
            editedCellValidated = null;
            if (validated != null)
            {
                base.OnCellValidated(validated);
            }
        }
    }

    public class DGV_Second : DGView
    {
    }
}
