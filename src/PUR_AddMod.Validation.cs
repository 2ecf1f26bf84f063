/*
 * Totals the item grid of a purchase entry, shows the tax sums and a rounded grand total, then
 * checks the entry and calls DATA_SAVE only if every check passes. The header amounts in ntBox7
 * and ntBox8 are passed to SET_BasicValue_TO_TaxableValue_WITH_ItemWise before the rows are
 * summed, and four amounts are passed to SET_ItemWise_PerUnitValue after. Each failed check resets
 * the cursor, shows a message, focuses the control at fault and returns.
 */
using System;
using System.Windows.Forms;
using NorsaTra.DataLayer;
using SSTools;
namespace NorsaTra
{
    public partial class PUR_AddMod : Form
    {
        private void button1_Click(object sender, EventArgs e)
        {
            // Every failure branch below resets this to Default before its message.
            Cursor = Cursors.WaitCursor;
            // These calls run before the loop, so any cell values they set are included in the
            // sums.
            SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox7.Text), 40, 39);
            SET_BasicValue_TO_TaxableValue_WITH_ItemWise(Convert.ToDouble(ntBox8.Text), 41, 39);

            // The trailing numbers are the grid column indexes each sum reads.
            double sumQuantity = 0;//30
            double sumTaxable = 0;//42
            double sumInterStateTax = 0;//45
            double sumCentralTax = 0;//47
            double sumStateTax = 0;//49
            double sumCess1 = 0;//51
            double sumCess2 = 0;//53
            double sumTotal = 0;//59

            double quantity = 0;
            double total = 0;
            foreach (DataGridViewRow dr in dgView1.Rows)
            {
                // Both are reset for each row, so a cell that fails to parse leaves 0 and excludes
                // the row instead of reusing the previous row's value.
                quantity = total = 0;
                try
                {
                    if (dr.IsNewRow == false)
                    {
                        // An empty cell has a null Value, so ToString throws and the value stays
                        // 0.
                        try { quantity = Convert.ToDouble(dr.Cells[30].Value.ToString()); }
                        catch { }
                        try { total = Convert.ToDouble(dr.Cells[59].Value.ToString()); }
                        catch { }

                        // A row counts only when cell 5 parses to a positive integer and quantity
                        // and total are both positive; if cell 5 is not an integer, the outer
                        // catch skips the row.
                        if (Convert.ToInt32(dr.Cells[5].Value.ToString()) > 0 && quantity > 0 & total > 0)
                        {
                            sumQuantity += Convert.ToDouble(dr.Cells[30].Value.ToString());
                            // A tax cell that fails to parse adds nothing, but the row still
                            // counts toward the quantity and total sums.
                            try { sumTaxable += Convert.ToDouble(dr.Cells[42].Value.ToString()); } catch { }
                            try { sumInterStateTax += Convert.ToDouble(dr.Cells[45].Value.ToString()); } catch { }
                            try { sumCentralTax += Convert.ToDouble(dr.Cells[47].Value.ToString()); } catch { }
                            try { sumStateTax += Convert.ToDouble(dr.Cells[49].Value.ToString()); } catch { }
                            try { sumCess1 += Convert.ToDouble(dr.Cells[51].Value.ToString()); } catch { }
                            try { sumCess2 += Convert.ToDouble(dr.Cells[53].Value.ToString()); } catch { }
                            sumTotal += Convert.ToDouble(dr.Cells[59].Value.ToString());
                        }
                    }
                }
                catch
                { }
            }
            // The sum leaves out sumQuantity and sumTotal; those two serve only as the
            // "items present" checks further down.
            double grandTotal = sumTaxable + sumCentralTax + sumStateTax + sumInterStateTax + sumCess1 + sumCess2;
            label25.Text = sumTaxable.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label31.Text = sumInterStateTax.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label27.Text = sumCentralTax.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label29.Text = sumStateTax.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label33.Text = sumCess1.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label35.Text = sumCess2.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            // This line is outside the try block below, so text in ntBox10 or ntBox12 that does
            // not convert throws out of the handler.
            grandTotal += Convert.ToDouble(ntBox10.Text) + Convert.ToDouble(ntBox12.Text);
            // The round-off brings the total to a whole number: 1234.56 rounds to 1235, giving
            // roundOff 0.44 and a grand total of 1235; 100.50 rounds away from zero to 101.
            double roundOff = Math.Round((Math.Round(grandTotal, 0,
            MidpointRounding.AwayFromZero) - grandTotal),
            TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero);
            grandTotal += roundOff;
            label19.Text = roundOff.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            label17.Text = grandTotal.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);

            // Each call passes a header amount, two column indexes and column 59, the row total
            // column summed above.
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox10.Text), 70, 71, 59);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox12.Text), 72, 73, 59);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox7.Text), 78, 79, 59);
            SET_ItemWise_PerUnitValue(Convert.ToDouble(ntBox8.Text), 80, 81, 59);

            try
            {
                if (ctBox10.Text.Length == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Purchase bill number not found, So please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); ctBox10.Focus(); return;
                }
                // label17 holds the formatted grand total, so the bill amount must equal it at
                // display precision.
                if (Convert.ToDouble(ntBox4.Text) != Convert.ToDouble(label17.Text))
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Grand total & Purchase bill amount not match, So please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); ntBox4.Focus(); return;
                }
                // Every counted row has a positive quantity, so zero here means no row passed the
                // filter above.
                if (sumQuantity == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Items name, Quantity etc. not found, So please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); dgView1.Focus(); return;
                }
                if (sumTotal == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Grand total not found, So please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); dgView1.Focus(); return;
                }
                // label3 and label18 must parse to nonzero integers; text that does not parse
                // throws and is caught at the end.
                if (Convert.ToInt32(label3.Text) == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check party name & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); cbBox1.Focus(); return;
                }
                if (Convert.ToInt32(ntBox1.Text) == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check GRN / MR Number & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); ntBox1.Focus(); return;
                }
                if (Convert.ToInt32(label18.Text) == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, Please check Nature & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); cbBox2.Focus(); return;
                }
                // The entry is refused when the lookup returns text equal to the entered number.
                if (ntBox1.Text == DataProvider_1Reporting.Get_MRN_Number_From_MRN_Number_inFY(ntBox1.Text, 1))
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("SORRY, This Entry Number already Exist, Please check & try again.", TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error); ntBox1.Focus(); return;
                }

                int MRN_Number_To_SEARCH = Convert.ToInt32(ntBox1.Text);
                int lastNumber = 0;
                // Walks downward from the entered number and stops at the first number whose
                // returned date converts. For example, if 10 and 9 fail and 8 converts, lastNumber
                // ends at 8 and dtPicker6 holds that date. If no number converts, the loop exits
                // at 0.
                for (lastNumber = MRN_Number_To_SEARCH; ; )
                {
                    if (lastNumber < 1) break;
                    try { dtPicker6.Value = Convert.ToDateTime(DataProvider_1Reporting.Get_Last_Date_in_MRN_Info(lastNumber, 1)); break; }
                    catch { }
                    lastNumber -= 1;
                }
                // lastNumber is 0 only when no earlier entry was found, and then the bill's own date
                // stands in, so the date check below passes.
                if (lastNumber == 0)
                {
                    dtPicker6.Value = dtPicker1.Value;
                }
                // Equal dates are allowed, so a bill may share the last entry's date.
                if (dtPicker1.Value >= dtPicker6.Value)
                {
                    DATA_SAVE();
                }
                else
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Please check the date, it is less than the last date." + "\n\nMRN No.  : " + lastNumber.ToString() + "\n" + "MRN Dt.   : " + dtPicker6.Value.ToShortDateString());
                    dtPicker1.Focus(); return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks, the lookups or DATA_SAVE ends up here, and the
                // cursor is reset.
                Cursor = Cursors.Default;
                MessageBox.Show("Catch error....\n\n" + ex.Message, TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
