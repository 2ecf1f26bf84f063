/*
 * Builds a purchase receipt from a party's pending purchase-order coil lines. Choosing a party
 * fills dgV_Second3 with its pending lines, except those whose coil id is already in the hidden
 * tracker list. Double-click or Enter on a line calls Take_PO_Line, which finds or adds the
 * matching item row in dgView1, raises its coil count and quantity, adds the coil to both coil
 * grids and removes the line from the pending list. Edits to quantity or rate recompute the row's
 * values, and edits in dgV_Second1 are copied cell for cell to dgV_Second2. Print_MRN_Receipt
 * sends the item grid to the printer as fixed-width text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NorsaTra.DataLayer;
using SSTools;
using DataObject = NorsaTra.BusinessLayer.DataObject;

namespace NorsaTra
{
    /// <summary>
    /// Purchase receipt (GRN / MRN) against purchase orders: the party's pending order lines are
    /// taken into the item grid (dgView1) and the coil grids (dgV_Second1, shown, and dgV_Second2,
    /// the copy DATA_SAVE reads).
    /// </summary>
    public partial class PUR_AddMod : Form
    {
        /// <summary>
        /// Serial counters for item rows and coil rows; they only increase, so removed or
        /// re-entered lines never reuse a number.
        /// </summary>
        int SaleItems_SRNo = 0, SaleItems_SRNo2 = 0;
        string PDF_LocationPath = "", IMG_LocationPath = "";
        bool DirectOpen = false;
        /// <summary>
        /// Set from the chosen party; the name and address appear only on the printed receipt.
        /// </summary>
        string PartyState_Code = "", PARTY_NAME = "", PARTY_ADDRS = "";
        // Never shown: the POic ids of the order lines already on this receipt.
        private ListBox LBox_ID_Tracker = new ListBox();

        public PUR_AddMod()
        {
            InitializeComponent();
        }

        private void PUR_AddMod_Load(object sender, EventArgs e)
        {
            // label3 holds the party code and label18 the nature code; both stay hidden and only
            // carry values.
            label1.Visible = label3.Visible = label18.Visible = dtPicker6.Visible = false;
            TELNOLOR_Setting setting = new TELNOLOR_Setting();
            setting.Form_Setting(this);
            this.Text = "New entry for Purchase (GRN / MRN).";
            foreach (DTPicker picker in new[] { dtPicker1, dtPicker2, dtPicker3, dtPicker4, dtPicker5, dtPicker6 })
            {
                picker.CustomFormat = TELNOLOR_MDIParent.Coils_Company_Date_Format;
                picker.Format = DateTimePickerFormat.Custom;
            }
            ntBox4.Text = ntBox7.Text = ntBox8.Text = ntBox9.Text = ntBox10.Text = ntBox11.Text = ntBox12.Text = "0";
            cbBox2.DisplayMember = "pn_name";
            cbBox2.ValueMember = "pn_code";
            // a blank first row, as the party box has, so that no nature is chosen until the user chooses one
            DataTable natures = DataProvider_1Reporting.Get_Purchase_Nature();
            natures.Rows.InsertAt(natures.NewRow(), 0);
            cbBox2.DataSource = natures;
            Load_Setting_dgView();
            Load_Setting_dgV_Second();
            Load_Setting_dgV_Second3();
            ntBox1.Focus();
        }

        private void cbBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank row inserted at load, so "0" means no nature has been chosen.
            label18.Text = cbBox2.SelectedIndex > 0 ? cbBox2.SelectedValue.ToString() : "0";
        }

        /// <summary>The chosen party: its code, state, name and address, and its pending order lines in dgV_Second3.</summary>
        private void cbBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast gives null when nothing is selected, and the method then leaves the
            // previous party's values in place.
            DataRowView party = cbBox1.SelectedItem as DataRowView;
            if (party == null)
            {
                return;
            }
            // A party without a code is queried as "0".
            label3.Text = party.Row.IsNull("pi_code") ? "0" : party["pi_code"].ToString();
            PartyState_Code = party["pi_state_code"].ToString();
            PARTY_NAME = party["pi_name"].ToString();
            PARTY_ADDRS = party["pi_address"].ToString();
            // Clearing first means a new party's lines replace the old ones instead of being
            // appended to them.
            dgV_Second3.Rows.Clear();
            // SR numbers only the lines shown, so lines that are already taken leave no gaps.
            int SR = 1;
            foreach (DataRow dr in DataProvider_1Reporting.Get_Pending_POCoils_Of_Party(label3.Text).Rows)
            {
                // Skips coil lines already taken, so choosing the party again does not offer them
                // twice.
                if (!LBox_ID_Tracker.Items.Contains(dr["poic_id"].ToString()))
                {
                    // Take_PO_Line reads these cells by position, so the order matters: 6 quality,
                    // 7 width, 8 thickness, 9 slit size, 10 quantity, 11 order id, 12 order-item
                    // id, 13 coil id.
                    dgV_Second3.Rows.Add(SR++, "", dr["ii_name"].ToString(), dr["poi_icode"].ToString(), dr["po_no"].ToString(),
                        Convert.ToDateTime(dr["po_dt"]).ToString(TELNOLOR_MDIParent.Coils_Company_Date_Format), dr["poic_quality"].ToString(),
                        Convert.ToDouble(dr["poic_width"]).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit),
                        Convert.ToDouble(dr["poic_thick"]).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit), dr["poic_slitsize"].ToString(),
                        Convert.ToDouble(dr["poic_qty"]).ToString(), dr["po_id"].ToString(), dr["poi_id"].ToString(), dr["poic_id"].ToString());
                }
            }
        }

        private void dgV_Second3_DoubleClick(object sender, EventArgs e)
        {
            Take_PO_Line();
        }

        private void dgV_Second3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Take_PO_Line();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Puts the current order line on the receipt: its item's row in dgView1 (one row per item
        /// and order line, counting coils and quantity) and a coil row in dgV_Second1 and dgV_Second2.
        /// </summary>
        private void Take_PO_Line()
        {
            // CurrentRow is null when the grid is empty, and then nothing is taken.
            DataGridViewRow line = dgV_Second3.CurrentRow;
            if (line == null)
            {
                return;
            }
            // the lines are the chosen party's; Load_Setting_dgView sets the state back to the company's after a save
            PartyState_Code = ((DataRowView)cbBox1.SelectedItem)["pi_state_code"].ToString();
            DataObject DO = new DataObject();
            DO.DO_ItemInfo_Name = line.Cells[2].Value.ToString();
            // Uses the first item whose name matches the line's item name.
            DataRow item = DataProvider_1Reporting.Get_Item_Info_From_Item_Name_For_MRN(DO).Rows[0];
            string iCode = item["ii_code"].ToString();
            DataGridViewRow itemRow = null;
            // Item rows are keyed by item code and order-item id, so two order lines of the same
            // item get separate rows; if several rows match, the last one is kept.
            foreach (DataGridViewRow row in dgView1.Rows)
            {
                if (!row.IsNewRow && Equals(row.Cells[5].Value, iCode) && Equals(row.Cells[85].Value, line.Cells[12].Value))
                {
                    itemRow = row;
                }
            }
            if (itemRow == null)
            {
                // The name is added to the combo column's Items first because a combo cell holding
                // a value that is missing from Items raises a DataError.
                DataGridViewComboBoxColumn names = (DataGridViewComboBoxColumn)dgView1.Columns[4];
                if (!names.Items.Contains(DO.DO_ItemInfo_Name))
                {
                    names.Items.Add(DO.DO_ItemInfo_Name);
                }
                itemRow = dgView1.Rows[dgView1.Rows.Add()];
                itemRow.Cells[0].Value = ++SaleItems_SRNo;
                itemRow.Cells[4].Value = DO.DO_ItemInfo_Name;
                itemRow.Cells[5].Value = iCode;
                itemRow.Cells[8].Value = item["ITEM_DIGIT"].ToString();
                itemRow.Cells[9].Value = item["ii_per_box"].ToString();
                itemRow.Cells[16].Value = line.Cells[7].Value;
                itemRow.Cells[17].Value = line.Cells[8].Value;
                itemRow.Cells[19].Value = line.Cells[6].Value;
                itemRow.Cells[20].Value = line.Cells[9].Value;
                // Count and quantity start at 0 so that the increments below count this first coil
                // as well.
                itemRow.Cells[21].Value = "0";
                itemRow.Cells[30].Value = "0";
                itemRow.Cells[31].Value = item["ITEM_UNIT"].ToString();
                itemRow.Cells[32].Value = item["ii_unit_itm"].ToString();
                itemRow.Cells[38].Value = "0.00";
                itemRow.Cells[44].Value = item["ii_igst"].ToString();
                itemRow.Cells[46].Value = item["ii_cgst"].ToString();
                itemRow.Cells[48].Value = item["ii_sgst"].ToString();
                itemRow.Cells[83].Value = item["ii_hsn"].ToString();
                itemRow.Cells[84].Value = line.Cells[11].Value;
                itemRow.Cells[85].Value = line.Cells[12].Value;
                // Column 86 keeps the coil id of the first coil that created the row.
                itemRow.Cells[86].Value = line.Cells[13].Value;
            }
            // One more coil per line taken: a second coil of the same order item turns 1 into 2.
            itemRow.Cells[21].Value = (Convert.ToInt32(itemRow.Cells[21].Value) + 1).ToString();
            // The line's quantity is added and passed with the item's digit count from cell 8; an
            // existing 2.5 plus a line of 3.25 is passed as 5.75.
            itemRow.Cells[30].Value = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(itemRow.Cells[30].Value) + Convert.ToDouble(line.Cells[10].Value), Convert.ToInt32(itemRow.Cells[8].Value));
            // Coil row: 0 coil serial, 1 the item row's serial that links it to dgView1, 2 item
            // code, blank cells for entry, 10 to 14 quality, width, thickness, slit size and
            // quantity, 16 to 18 the order, order-item and coil ids.
            object[] coil = { ++SaleItems_SRNo2, itemRow.Cells[0].Value, iCode, "", "", "", "", "", "", "", line.Cells[6].Value, line.Cells[7].Value, line.Cells[8].Value,
                line.Cells[9].Value, line.Cells[10].Value, "", line.Cells[11].Value, line.Cells[12].Value, line.Cells[13].Value, "" };
            dgV_Second1.Rows.Add(coil);
            // The same values go to both grids at the same time, so row indexes match;
            // dgV_Second1_CellValueChanged depends on this.
            dgV_Second2.Rows.Add(coil);
            LBox_ID_Tracker.Items.Add(line.Cells[13].Value.ToString());
            // The remaining lines keep their SR numbers.
            dgV_Second3.Rows.Remove(line);
            dgView1.ReadOnly = false;
            dgView1.Enabled = true;
            SET_BasicValue(itemRow);
        }

        private void dgView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Only the quantity (30) and rate (38) columns feed the basic value.
            if (e.ColumnIndex == 30 || e.ColumnIndex == 38)
            {
                SET_BasicValue(dgView1.Rows[e.RowIndex]);
            }
        }

        /// <summary>Basic value (39) = quantity (30) x rate (38), then the addition, discount, taxes and totals again.</summary>
        private void SET_BasicValue(DataGridViewRow row)
        {
            try
            {
                // If the invoice rounding setting is 2, quantity 3 at rate 10.125 gives 30.375,
                // which rounds away from zero to 30.38.
                row.Cells[39].Value = Math.Round(Convert.ToDouble(row.Cells[30].Value) * Convert.ToDouble(row.Cells[38].Value), TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                // These two calls read column 39, so they must run after it is set; they write
                // columns 40 and 41 from the figures in ntBox7 and ntBox8.
                SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox7.Text), 40, 39);
                SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox8.Text), 41, 39);
            }
            catch
            {
                // Any conversion failure, such as a rate that is not a number, resets the rate,
                // and the basic value is left as it was.
                row.Cells[38].Value = "0.00";
            }
        }

        /// <summary>Carries an edit of a coil row (batch, heat, coil number ...) to its copy in dgV_Second2.</summary>
        private void dgV_Second1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The check skips the header row (-1) and any row that dgV_Second2 does not have.
            if (e.RowIndex >= 0 && e.RowIndex < dgV_Second2.Rows.Count)
            {
                // The copy relies on both grids using the same column order.
                dgV_Second2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dgV_Second1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
        }

        /// <summary>Prints the saved receipt on the default printer.</summary>
        private void Print_MRN_Receipt()
        {
            // Header lines, then a column header whose widths match the format used for each item
            // line.
            List<string> lines = new List<string>
            {
                TELNOLOR_MDIParent.Heading_Message + "  -  Goods Receipt (GRN / MRN)",
                "GRN / MRN No. : " + ntBox1.Text + "    Date : " + dtPicker1.Text,
                "Party : " + PARTY_NAME,
                "        " + PARTY_ADDRS,
                "Bill No. : " + ctBox10.Text + "    Bill Date : " + dtPicker2.Text,
                "",
                string.Format("{0,-20}{1,10}{2,9}{3,11}{4,9}{5,9}{6,9}{7,11}", "Item", "Quantity", "Rate", "Taxable", "I-GST", "C-GST", "S-GST", "Total")
            };
            foreach (DataGridViewRow row in dgView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Columns 42, 45, 47, 49 and 59 are printed under Taxable, I-GST, C-GST, S-GST
                    // and Total.
                    lines.Add(string.Format("{0,-20}{1,10}{2,9}{3,11}{4,9}{5,9}{6,9}{7,11}", row.Cells[4].Value, row.Cells[30].Value, row.Cells[38].Value,
                        row.Cells[42].Value, row.Cells[45].Value, row.Cells[47].Value, row.Cells[49].Value, row.Cells[59].Value));
                }
            }
            lines.Add("");
            lines.Add("Grand Total : " + label17.Text);
            PrintDocument document = new PrintDocument();
            document.DocumentName = "GRN " + ntBox1.Text;
            document.PrintPage += (s, e) =>
            {
                // Mono's printer Graphics prints a unit as a point, where MarginBounds counts hundredths of an inch;
                // 7 pt, or smaller where the page's Graphics measures a line wider than the margins
                if (Type.GetType("Mono.Runtime") != null)
                {
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }
                float size = 7;
                using (Font probe = new Font(FontFamily.GenericMonospace, 7))
                {
                    foreach (string text in lines)
                    {
                        // If the widest line measures 700 units and the margins are 650 wide, size
                        // becomes 7 × 650 / 700 = 6.5.
                        size = Math.Min(size, 7 * e.MarginBounds.Width / e.Graphics.MeasureString(text, probe).Width);
                    }
                }
                using (Font font = new Font(FontFamily.GenericMonospace, size))
                {
                    float y = e.MarginBounds.Top;
                    foreach (string text in lines)
                    {
                        e.Graphics.DrawString(text, font, Brushes.Black, e.MarginBounds.Left, y);
                        // Each line moves down by the font's height on this Graphics, so rows stay
                        // spaced evenly whatever size was chosen.
                        y += font.GetHeight(e.Graphics);
                    }
                }
            };
            // Printing errors, such as no printer being available, are reported in a message box
            // and are not passed to the caller.
            try
            {
                document.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("SORRY, the receipt was not printed.\n\n" + ex.Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
