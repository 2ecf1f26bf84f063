/*
 * Fills the current row of the main grid dgView1 from the selected row of dgV_Second1. It also
 * spreads an amount across dgView1's item rows in proportion to a base column, then recomputes
 * each row's taxable value, taxes and line total, along with the summary labels. A row takes part
 * in a spread only when its cell 5 parses to a positive integer and its base cell parses to a
 * positive number. Both spread methods round each share but the last and give the last eligible
 * row the remainder, so the written shares add up to the amount. Only the second spread method
 * goes on to refresh the tax columns and labels.
 */
using System;
using System.Windows.Forms;
using SSTools;

namespace NorsaTra
{
    public partial class PUR_AddMod : Form
    {
        private void dgV_Second1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Either copies the current dgV_Second1 row into the current dgView1 row or blanks that
        /// row, then hands control back to dgView1. Both grids must have a current row, because
        /// CurrentRow is read without a null check.
        /// </summary>
        private void Get_Stock_From_PO()
        {
            // The copy happens only when source cells 1 and 2 both convert to integers above zero.
            // Convert.ToInt32 turns a null cell into 0, so an empty source goes to the blanking
            // branch. Text that is not a whole number, such as 1.5, throws, since nothing here
            // catches it.
            if (Convert.ToInt32(this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[1].Value) > 0 && Convert.ToInt32(this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[2].Value) > 0)
            {
                // Each copied value goes through ToString, so a null source cell stops the copy
                // with an exception partway, leaving the row half filled. Source maps to target as
                // 1 to 6, 2 to 7, 5 to 10 onto 19 to 24, 11 to 8, and 12 to 14 onto 16 to 18. Then
                // 16, 17, 18, 19, 20, 21 and 22 go to 29, 30, 32, 34, 36, 38 and 42.
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[6].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[1].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[7].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[2].Value.ToString();
                // Source cell 18 is recorded in LBox_ID_Tracker and is also copied into target
                // cell 32 further down. The entry is appended with no check for an existing one,
                // so picking the same source row twice lists it twice. The blanking branch does
                // not remove entries.
                this.LBox_ID_Tracker.Items.Add(this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[18].Value.ToString());
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[19].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[5].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[20].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[6].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[21].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[7].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[22].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[8].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[23].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[9].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[24].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[10].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[8].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[11].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[16].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[12].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[17].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[13].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[18].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[14].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[29].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[16].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[30].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[17].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[32].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[18].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[34].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[19].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[36].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[20].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[38].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[21].Value.ToString();
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[42].Value = this.dgV_Second1.Rows[this.dgV_Second1.CurrentRow.Index].Cells[22].Value.ToString();
            }
            else
            {
                // The blanking branch resets exactly the cells the copy branch fills. Cells 6 and
                // 7 become empty strings through the chained assignment, and the seventeen figure
                // cells become 0.00, so no value from an earlier pick stays in the row.
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[7].Value = this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[6].Value = "";
                string zeroAmount = "0.00";
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[42].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[38].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[36].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[34].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[32].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[30].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[29].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[18].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[17].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[16].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[8].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[24].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[23].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[22].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[21].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[20].Value = zeroAmount;
                this.dgView1.Rows[this.dgView1.CurrentRow.Index].Cells[19].Value = zeroAmount;
            }
            // Whichever branch ran, panel3 is hidden and panel2 shown, panel1 and the main grid
            // are enabled again, and focus goes back to dgView1.
            this.panel3.Visible = false;
            this.panel2.Visible = true;
            this.panel1.Enabled = true;
            this.dgView1.Enabled = true;
            this.dgView1.Focus();
        }

        /// <summary>
        /// Spreads VAL_AMOUNT across eligible rows in proportion to each row's value in column
        /// onAMTcell. The common rate VAL_AMOUNT / total base goes into column RAT_CELLS and the
        /// row's share into column AMT_CELLS. One pass totals the base, and a second pass writes.
        /// Rate cells receive the raw double, while share cells receive formatted strings.
        /// </summary>
        private void SET_ItemWise_PerUnitValue(
          double VAL_AMOUNT,
          int RAT_CELLS,
          int AMT_CELLS,
          int onAMTcell)
        {
            // counter marks the first row in the two-row case and counts down the remaining rows
            // in the three-or-more case. firstAmount and allocatedSum hold the shown shares that
            // the last row's remainder is taken from.
            int counter = 0;
            double perUnitRate = 0.0;
            double firstAmount = 0.0;
            int itemId = 0;
            double rowAmount = 0.0;
            int rowCount = 0;
            double totalBase = 0.0;
            // The first pass totals the base column over eligible rows and counts them. A null or
            // unparsable cell throws inside a try, and the catch turns it into 0, so a row with
            // empty cells simply drops out.
            foreach (DataGridViewRow row in this.dgView1.Rows)
            {
                try
                {
                    itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                }
                catch
                {
                    itemId = 0;
                }
                try
                {
                    rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                }
                catch
                {
                    rowAmount = 0.0;
                }
                if (itemId > 0 && rowAmount > 0.0)
                {
                    // The base is parsed again from the cell; it is the same number already held
                    // in rowAmount.
                    totalBase += Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                    ++rowCount;
                }
            }
            // Only a positive amount is spread. Zero or a negative amount takes the final branch,
            // which puts "0" in both cells of each eligible row.
            if (VAL_AMOUNT > 0.0)
            {
                // Clears what the counting pass left in these variables. counter must start at 0
                // here so the two-row branch treats the first eligible row as the one to round.
                counter = itemId = 0;
                rowAmount = firstAmount = perUnitRate = 0.0;
                if (rowCount > 1)
                {
                    // With two rows, the first row's rounded share is read back as firstAmount and
                    // the second row gets VAL_AMOUNT - firstAmount. For example, 100 over bases 200
                    // and 100 gives 66.67 and 33.33.
                    if (rowCount == 2)
                    {
                        perUnitRate = VAL_AMOUNT / totalBase;
                        foreach (DataGridViewRow row in this.dgView1.Rows)
                        {
                            try
                            {
                                itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                itemId = 0;
                            }
                            try
                            {
                                rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                rowAmount = 0.0;
                            }
                            if (itemId > 0 && rowAmount > 0.0)
                            {
                                if (counter == 0)
                                {
                                    row.Cells[RAT_CELLS].Value = perUnitRate;
                                    // Rounds half away from zero to the digit count in
                                    // TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, then
                                    // formats with Coils_StringRoundof_2Digit. The same pair is
                                    // used for every rounded figure in this file.
                                    row.Cells[AMT_CELLS].Value = Math.Round(rowAmount * perUnitRate, TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                    // The first share is read back from the formatted cell. The
                                    // remainder given to the second row is therefore taken from
                                    // the figure actually shown, and the two shown figures add up
                                    // to VAL_AMOUNT.
                                    firstAmount = Convert.ToDouble(row.Cells[AMT_CELLS].Value.ToString());
                                    ++counter;
                                }
                                else
                                {
                                    row.Cells[RAT_CELLS].Value = perUnitRate;
                                    row.Cells[AMT_CELLS].Value = (VAL_AMOUNT - firstAmount).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                }
                            }
                        }
                    }
                    else
                    {
                        // For three or more rows, counter counts down from rowCount by one per
                        // rounded row, so it reaches 1 exactly on the last eligible row. That row
                        // takes VAL_AMOUNT minus the shares already written. For example, 100 over
                        // three equal bases gives 33.33, 33.33 and then 33.34 for the last row,
                        // when rounding keeps two digits.
                        counter = rowCount;
                        double allocatedSum = 0.0;
                        perUnitRate = VAL_AMOUNT / totalBase;
                        foreach (DataGridViewRow row in this.dgView1.Rows)
                        {
                            try
                            {
                                itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                itemId = 0;
                            }
                            try
                            {
                                rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                rowAmount = 0.0;
                            }
                            if (itemId > 0 && rowAmount > 0.0)
                            {
                                if (counter == 1)
                                {
                                    row.Cells[RAT_CELLS].Value = perUnitRate;
                                    // The last row's share is not passed through Math.Round; only
                                    // the format string shapes how the remainder is shown.
                                    row.Cells[AMT_CELLS].Value = (VAL_AMOUNT - allocatedSum).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                }
                                else
                                {
                                    row.Cells[RAT_CELLS].Value = perUnitRate;
                                    row.Cells[AMT_CELLS].Value = Math.Round(rowAmount * perUnitRate, TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                    // The running sum adds the shown, rounded figures, so the
                                    // final remainder makes the column add up to VAL_AMOUNT.
                                    allocatedSum += Convert.ToDouble(row.Cells[AMT_CELLS].Value);
                                    --counter;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With exactly one eligible row, that row takes the whole amount, and the
                    // rate cell gets VAL_AMOUNT / totalBase as with more rows. With no eligible rows,
                    // nothing is written.
                    if (rowCount != 0)
                    {
                        foreach (DataGridViewRow row in this.dgView1.Rows)
                        {
                            try
                            {
                                itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                itemId = 0;
                            }
                            try
                            {
                                rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                rowAmount = 0.0;
                            }
                            if (itemId > 0 && rowAmount > 0.0)
                            {
                                row.Cells[RAT_CELLS].Value = VAL_AMOUNT / totalBase;
                                row.Cells[AMT_CELLS].Value = VAL_AMOUNT.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                            }
                        }
                    }
                }
            }
            else
            {
                // With no positive amount, eligible rows get "0" in both the amount and rate
                // cells, and all other rows are left as they are.
                foreach (DataGridViewRow row in this.dgView1.Rows)
                {
                    try
                    {
                        itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                    }
                    catch
                    {
                        itemId = 0;
                    }
                    try
                    {
                        rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                    }
                    catch
                    {
                        rowAmount = 0.0;
                    }
                    if (itemId > 0 && rowAmount > 0.0)
                    {
                        row.Cells[AMT_CELLS].Value = row.Cells[RAT_CELLS].Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same proportional spread of VAL_AMOUNT over eligible rows by column
        /// onAMTcell as SET_ItemWise_PerUnitValue, but writes only the share into column CELLS and
        /// stores no rate. It then recomputes each line's taxable value, taxes and total and
        /// refreshes the summary labels. The new shares reach those totals only if CELLS is one of
        /// cells 39, 40 or 41, from which the taxable value is built.
        /// </summary>
        private void SET_BasicValue_TO_TaxableValue_WITH_ItemWise(
          double VAL_AMOUNT,
          int CELLS,
          int onAMTcell)
        {
            int counter = 0;
            double perUnitRate = 0.0;
            double firstAmount = 0.0;
            int itemId = 0;
            double rowAmount = 0.0;
            int rowCount = 0;
            double totalBase = 0.0;
            // The counting pass works as in the rate version: unparsable or null cells count as 0,
            // so those rows add nothing to totalBase or rowCount.
            foreach (DataGridViewRow row in this.dgView1.Rows)
            {
                try
                {
                    itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                }
                catch
                {
                    itemId = 0;
                }
                try
                {
                    rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                }
                catch
                {
                    rowAmount = 0.0;
                }
                if (itemId > 0 && rowAmount > 0.0)
                {
                    totalBase += Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                    ++rowCount;
                }
            }
            if (VAL_AMOUNT > 0.0)
            {
                // Clears what the counting pass left behind; counter must be 0 here for the
                // two-row branch.
                counter = itemId = 0;
                rowAmount = firstAmount = perUnitRate = 0.0;
                if (rowCount > 1)
                {
                    // With two rows, the first is rounded and the second takes the remainder. For
                    // example, 50 over bases 30 and 10 gives a rate of 1.25 and shares of 37.50
                    // and 12.50.
                    if (rowCount == 2)
                    {
                        perUnitRate = VAL_AMOUNT / totalBase;
                        foreach (DataGridViewRow row in this.dgView1.Rows)
                        {
                            try
                            {
                                itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                itemId = 0;
                            }
                            try
                            {
                                rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                rowAmount = 0.0;
                            }
                            if (itemId > 0 && rowAmount > 0.0)
                            {
                                if (counter == 0)
                                {
                                    row.Cells[CELLS].Value = Math.Round(rowAmount * perUnitRate, TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                    firstAmount = Convert.ToDouble(row.Cells[CELLS].Value.ToString());
                                    ++counter;
                                }
                                else
                                    row.Cells[CELLS].Value = (VAL_AMOUNT - firstAmount).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                            }
                        }
                    }
                    else
                    {
                        // Counts down to the last eligible row as in the rate version. With 10
                        // over bases 1, 1 and 1, rows get 3.33, 3.33 and 3.34 when rounding keeps
                        // two digits.
                        counter = rowCount;
                        double allocatedSum = 0.0;
                        perUnitRate = VAL_AMOUNT / totalBase;
                        foreach (DataGridViewRow row in this.dgView1.Rows)
                        {
                            try
                            {
                                itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                itemId = 0;
                            }
                            try
                            {
                                rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                rowAmount = 0.0;
                            }
                            if (itemId > 0 && rowAmount > 0.0)
                            {
                                if (counter == 1)
                                    row.Cells[CELLS].Value = (VAL_AMOUNT - allocatedSum).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                else
                                {
                                    row.Cells[CELLS].Value = Math.Round(rowAmount * perUnitRate, TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                                    allocatedSum += Convert.ToDouble(row.Cells[CELLS].Value);
                                    --counter;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A single eligible row takes all of VAL_AMOUNT. With none, nothing is
                    // written, but the totals below are still recomputed.
                    if (rowCount != 0)
                    {
                        foreach (DataGridViewRow row in this.dgView1.Rows)
                        {
                            try
                            {
                                itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                            }
                            catch
                            {
                                itemId = 0;
                            }
                            try
                            {
                                rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                            }
                            catch
                            {
                                rowAmount = 0.0;
                            }
                            if (itemId > 0 && rowAmount > 0.0)
                                row.Cells[CELLS].Value = VAL_AMOUNT.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                        }
                    }
                }
            }
            else
            {
                // A zero or negative amount writes "0" into CELLS on eligible rows and leaves
                // other rows untouched.
                foreach (DataGridViewRow row in this.dgView1.Rows)
                {
                    try
                    {
                        itemId = Convert.ToInt32(row.Cells[5].Value.ToString());
                    }
                    catch
                    {
                        itemId = 0;
                    }
                    try
                    {
                        rowAmount = Convert.ToDouble(row.Cells[onAMTcell].Value.ToString());
                    }
                    catch
                    {
                        rowAmount = 0.0;
                    }
                    if (itemId > 0 && rowAmount > 0.0)
                        row.Cells[CELLS].Value = "0";
                }
            }
            // This stage runs whatever the spread did. It recomputes each line from its own cells
            // and sums the results for the labels.
            double sumTaxable = 0.0;
            double sumInterStateTax = 0.0;
            double sumCentralTax = 0.0;
            double sumStateTax = 0.0;
            double sumCess1 = 0.0;
            double sumCess2 = 0.0;
            double sumTotal = 0.0;
            foreach (DataGridViewRow row in this.dgView1.Rows)
            {
                try
                {
                    // A line is recomputed only if cell 5 is a positive integer and cell 39 is
                    // positive; this test uses cell 39, not onAMTcell. A null cell 5 or 39 throws
                    // before anything is written. The empty outer catch then skips the row, which
                    // keeps its old figures and adds nothing to the sums.
                    if (Convert.ToInt32(row.Cells[5].Value.ToString()) > 0 && Convert.ToDouble(row.Cells[39].Value.ToString()) > 0.0)
                    {
                        row.Cells[42].Value = (Convert.ToDouble(row.Cells[39].Value) + Convert.ToDouble(row.Cells[40].Value) - Convert.ToDouble(row.Cells[41].Value)).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                        try
                        {
                            // When PartyState_Code equals the company's state code, cell 45 is
                            // zeroed and cells 47 and 49 both get the taxable value times the
                            // percentage in cell 46. Otherwise 47 and 49 are zeroed and cell 45
                            // gets the taxable value times the percentage in cell 44. For a
                            // taxable value of 1030 and 9 in cell 46, cells 47 and 49 each become
                            // 92.70.
                            if (this.PartyState_Code == TELNOLOR_MDIParent.Coils_Company_StateCode)
                            {
                                row.Cells[45].Value = "0";
                                row.Cells[47].Value = row.Cells[49].Value = Math.Round(Convert.ToDouble(row.Cells[42].Value) * Convert.ToDouble(row.Cells[46].Value) / 100.0, TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                            }
                            else
                            {
                                row.Cells[47].Value = row.Cells[49].Value = "0";
                                row.Cells[45].Value = Math.Round(Convert.ToDouble(row.Cells[42].Value) * Convert.ToDouble(row.Cells[44].Value) / 100.0, TELNOLOR_MDIParent.Coils_RoudofInvoiceValue2Digit, MidpointRounding.AwayFromZero).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                            }
                        }
                        catch
                        {
                            // If a rate cell fails to parse, all three tax cells fall back to "0",
                            // so the line total below counts only the taxable value.
                            row.Cells[49].Value = row.Cells[47].Value = "0";
                            row.Cells[45].Value = "0";
                        }
                        // These four cells are always cleared here, so the two CESS columns
                        // always add zero to the line total and to their summary sums.
                        row.Cells[53].Value = row.Cells[51].Value = row.Cells[50].Value = row.Cells[52].Value = "0";
                        // The line total adds the taxable value, all three taxes and the two CESS
                        // columns. It is read back from the formatted cells, so it is the sum of
                        // the rounded figures shown on screen.
                        row.Cells[59].Value = (Convert.ToDouble(row.Cells[42].Value) + Convert.ToDouble(row.Cells[45].Value) + Convert.ToDouble(row.Cells[47].Value) + Convert.ToDouble(row.Cells[49].Value) + Convert.ToDouble(row.Cells[51].Value) + Convert.ToDouble(row.Cells[53].Value)).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
                        // The sums read back the formatted cells, so each label equals the sum of
                        // the figures shown in its column.
                        sumTaxable += Convert.ToDouble(row.Cells[42].Value);
                        sumInterStateTax += Convert.ToDouble(row.Cells[45].Value);
                        sumCentralTax += Convert.ToDouble(row.Cells[47].Value);
                        sumStateTax += Convert.ToDouble(row.Cells[49].Value);
                        sumCess1 += Convert.ToDouble(row.Cells[51].Value);
                        sumCess2 += Convert.ToDouble(row.Cells[53].Value);
                        sumTotal += Convert.ToDouble(row.Cells[59].Value);
                    }
                }
                catch
                {
                }
            }
            // Label 25 shows the taxable sum, label 31 the cell 45 tax, and labels 27 and 29 the
            // cell 47 and cell 49 taxes. Labels 33 and 35 show the two CESS columns, each
            // formatted like the cells.
            this.label25.Text = sumTaxable.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            this.label31.Text = sumInterStateTax.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            this.label27.Text = sumCentralTax.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            this.label29.Text = sumStateTax.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            this.label33.Text = sumCess1.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            this.label35.Text = sumCess2.ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
            this.label17.Text = (sumTotal + Convert.ToDouble(this.ntBox10.Text) + Convert.ToDouble(this.ntBox12.Text)).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_2Digit);
        }
    }
}
