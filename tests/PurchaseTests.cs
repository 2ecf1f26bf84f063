/*
 * Exercises the purchase receipt form against pending purchase-order lines. The Receipt helper
 * picks a party, pulls order lines into the item grid, types a rate, numbers the coils and fills
 * the bill fields so that a save can go through. The tests then check the computed grid values and
 * the rows written to pur_info, pur_item and pur_coils. They also cover the tax split between
 * same-state and other-state parties, the spreading of additions and discounts, and each refusal
 * the save can give.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SSTools;
using Xunit;
using static NorsaTra.Tests.Helpers;

namespace NorsaTra.Tests
{
    /// <summary>The purchase receipt (GRN / MRN) against purchase orders.</summary>
    [Collection("database")]
    public class PurchaseTests
    {
        public PurchaseTests()
        {
            ResetDatabase();
        }

        /// <summary>Opens the receipt, chooses the party and the nature (none for null) and takes its order lines (all or lineCount) at the rate, as double-clicks and typing do.</summary>
        static PUR_AddMod Receipt(string party, string rate, int lineCount = int.MaxValue, string nature = "RAW MATERIAL")
        {
            PUR_AddMod form = Open<PUR_AddMod>("Purchase Entry");
            CBBox parties = Field<CBBox>(form, "cbBox1");
            // Enter loads the party list, so it is raised before the party is searched for.
            Call(form, "cbBox1_Enter", parties, EventArgs.Empty);
            parties.SelectedIndex = parties.FindStringExact(party);
            DGV_Second lines = Field<DGV_Second>(form, "dgV_Second3");
            // Each double-click moves the first order line out of this grid, so row 0 is taken
            // again each time. Rows.Count is tested first, so lineCount drops only while lines
            // remain, and the default int.MaxValue takes every line.
            while (lines.Rows.Count > 0 && lineCount-- > 0)
            {
                lines.CurrentCell = lines.Rows[0].Cells[0];
                lines.CurrentCell = lines.Rows[0].Cells[0];
                Call(form, "dgV_Second3_DoubleClick", lines, EventArgs.Empty);
            }
            DGView items = Field<DGView>(form, "dgView1");
            foreach (DataGridViewRow row in items.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
            {
                Type(items, row.Index, 38, rate);
            }
            DGV_Second coils = Field<DGV_Second>(form, "dgV_Second1");
            foreach (DataGridViewRow row in coils.Rows)
            {
                // Coil numbers 1, 2 and so on are written straight into column 15, and they are
                // saved as puric_coil2.
                row.Cells[15].Value = (row.Index + 1).ToString();
            }
            if (nature != null)
            {
                CBBox natures = Field<CBBox>(form, "cbBox2");
                natures.SelectedIndex = natures.FindStringExact(nature);
            }
            Field<CTBox>(form, "ctBox10").Text = "INV-7";
            // The bill amount is copied from the grand total label, so the two match on save.
            Field<NTBox>(form, "ntBox4").Text = Field<Label>(form, "label17").Text;
            return form;
        }

        static string Save(PUR_AddMod form, params DialogResult[] answers)
        {
            return Answering(() => Call(form, "button1_Click", null, EventArgs.Empty), answers).FirstOrDefault();
        }

        [Fact]
        public void Receipt_is_saved_and_the_next_number_proposed()
        {
            PUR_AddMod form = Receipt("SHREE STEELS", "50000");
            Assert.Equal("1", Field<NTBox>(form, "ntBox1").Text);
            DataGridViewRow item = Field<DGView>(form, "dgView1").Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
            // 20.250 at a rate of 50000 gives 1012500.00 in column 39.
            Assert.Equal(new object[] { "1", "2", "20.250", "1012500.00", "7208" }, new[] { item.Cells[5].Value, item.Cells[21].Value, item.Cells[30].Value, item.Cells[39].Value, item.Cells[83].Value });
            // The grand total adds 9% CGST and 9% SGST to 1012500: 1012500 + 91125 + 91125 =
            // 1194750.00, matching the tax values saved below.
            Assert.Equal("1194750.00", Field<Label>(form, "label17").Text);
            // Answering Yes to the add-more question keeps the form open for the next receipt,
            // whose number 2 is checked below.
            Assert.Contains("add more new records", Save(form, DialogResult.Yes));
            Assert.Equal("1|1|INV-7|1194750.00|1", Scalar("SELECT pur_mrn_no || '|' || pur_pcode || '|' || pur_pbill_no || '|' || pur_grand_total || '|' || pur_ncode FROM pur_info"));
            Assert.Equal("1|20.250|1012500|91125|91125|0", Scalar("SELECT puri_icode || '|' || puri_qty || '|' || puri_taxa || '|' || puri_cgv || '|' || puri_sgv || '|' || puri_igv FROM pur_item JOIN pur_info ON pur_id = puri_pur_id"));
            // Both order coils, 111 and 112, are received with the typed numbers and with today's
            // coil code from Get_CoilCode.
            Assert.Equal("111,112|1,2|" + TELNOLOR_Setting.Get_CoilCode(DateTime.Today), Scalar("SELECT string_agg(puric_poic_id::text, ',' ORDER BY puric_sr) || '|' || string_agg(puric_coil2, ',' ORDER BY puric_sr) || '|' || min(puric_coil1) FROM pur_coils JOIN pur_item ON puri_id = puric_puri_id AND puri_pur_id = puric_pur_id WHERE puric_type = 1"));
            Assert.Equal("2", Field<NTBox>(form, "ntBox1").Text);
            Assert.Empty(DataLayer.DataProvider_1Reporting.Get_Pending_POCoils_Of_Party("1").Rows);
            Close(form);
        }

        [Fact]
        public void TCS_on_a_single_line_is_saved_per_unit_of_its_value()
        {
            PUR_AddMod form = Receipt("SHREE STEELS", "1000");
            Field<NTBox>(form, "ntBox10").Text = "238.95";
            Field<NTBox>(form, "ntBox4").Text = "24134.00";
            Assert.Contains("add more new records", Save(form, DialogResult.Yes));
            // At rate 1000 the line is worth 20250, plus 18% GST gives 23895, and 238.95 / 23895
            // gives the 0.0100 saved per unit. The bill amount 24134.00 is 23895 + 238.95 rounded.
            Assert.Equal("0.0100|238.95", Scalar("SELECT round(puri_tcsc_punit, 4) || '|' || puri_tcsc_value FROM pur_item"));
            Close(form);
        }

        [Fact]
        public void Party_of_another_state_pays_IGST()
        {
            PUR_AddMod form = Receipt("MUMBAI METALS", "1000");
            DataGridViewRow item = Field<DGView>(form, "dgView1").Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow);
            // For the other-state party the whole 18% of 15250, which is 2745.00, falls in column
            // 45, while columns 47 and 49 stay 0. The grand total is 15250 + 2745 = 17995.00.
            Assert.Equal(new object[] { "15250.00", "2745.00", "0", "0" }, new[] { item.Cells[42].Value, item.Cells[45].Value, item.Cells[47].Value, item.Cells[49].Value });
            Assert.Equal("17995.00", Field<Label>(form, "label17").Text);
            Close(form);
        }

        [Fact]
        public void Line_taken_after_add_more_is_taxed_by_its_party()
        {
            PUR_AddMod form = Receipt("MUMBAI METALS", "1000", 1);
            Assert.Contains("add more new records", Save(form, DialogResult.Yes));
            DGV_Second lines = Field<DGV_Second>(form, "dgV_Second3");
            lines.CurrentCell = lines.Rows[0].Cells[0];
            // After the add-more save, the remaining order line is taken into the emptied item
            // grid. Its tax still follows the party: 18% of 7250 = 1305.00 in column 45.
            Call(form, "dgV_Second3_DoubleClick", lines, EventArgs.Empty);
            DGView items = Field<DGView>(form, "dgView1");
            Type(items, 0, 38, "1000");
            Assert.Equal(new object[] { "1305.00", "0", "0" }, new[] { items.Rows[0].Cells[45].Value, items.Rows[0].Cells[47].Value, items.Rows[0].Cells[49].Value });
            Close(form);
        }

        [Fact]
        public void Addition_and_discount_are_spread_with_the_remainder_on_the_last_row()
        {
            PUR_AddMod form = Receipt("SHREE STEELS", "0");
            DGView items = Field<DGView>(form, "dgView1");
            foreach (double[] bases in new[] { new[] { 200.0, 100 }, new[] { 100.0, 100, 100 } })
            {
                // The grid is refilled by hand with one row per base value in column 39, replacing
                // the order lines.
                items.Rows.Clear();
                foreach (double value in bases)
                {
                    DataGridViewRow row = items.Rows[items.Rows.Add()];
                    row.Cells[5].Value = "1";
                    row.Cells[39].Value = value.ToString();
                }
                Field<NTBox>(form, "ntBox7").Text = "100";
                Field<NTBox>(form, "ntBox8").Text = "10";
                // Saving spreads the 100 addition in ntBox7 and the 10 discount in ntBox8 over the
                // rows in proportion to their values. The save's message box is closed with OK.
                Save(form, DialogResult.OK);
                var added = items.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[40].Value).ToArray();
                var less = items.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[41].Value).ToArray();
                if (bases.Length == 2)
                {
                    // Bases of 200 and 100 share the 100 as 66.67 and 33.33 and the 10 as 6.67 and
                    // 3.33, so row 0 totals 200 + 66.67 − 6.67 = 260.00.
                    Assert.Equal(new object[] { "66.67", "33.33" }, added);
                    Assert.Equal(new object[] { "6.67", "3.33" }, less);
                    Assert.Equal("260.00", items.Rows[0].Cells[42].Value);
                }
                else
                {
                    // Three equal shares round to 33.33, and the last row takes the remainder,
                    // 33.34, so the parts add up to exactly 100. The discount splits the same way,
                    // with 3.34 last.
                    Assert.Equal(new object[] { "33.33", "33.33", "33.34" }, added);
                    Assert.Equal(new object[] { "3.33", "3.33", "3.34" }, less);
                }
            }
            Close(form);
        }

        [Fact]
        public void Save_refuses_an_incomplete_or_wrong_bill()
        {
            // An existing receipt number 1 dated today makes the form propose 2. It also gives the
            // last date that the new receipt may not precede.
            Execute("INSERT INTO pur_info (pur_id, pur_type, pur_mrn_no, pur_mrn_dt, pur_pcode, pur_ncode) VALUES (1, 1, 1, current_date, 2, 1)");
            PUR_AddMod form = Receipt("SHREE STEELS", "100", nature: null);
            NTBox number = Field<NTBox>(form, "ntBox1");
            Assert.Equal("2", number.Text);
            number.Text = "1";
            // Leaving the number box with a number already in use warns and puts the proposed 2
            // back.
            Assert.Contains("already Exist", Answering(() => Call(form, "ntBox1_Leave", number, EventArgs.Empty), DialogResult.OK).Single());
            Assert.Equal("2", number.Text);

            // Each case spoils one field, expects the save's message, and then mends the field
            // before the next case.
            Action<Action, Action, string> refused = (spoil, mend, message) =>
            {
                spoil();
                Assert.Contains(message, Save(form, DialogResult.OK));
                mend();
            };
            CTBox bill = Field<CTBox>(form, "ctBox10");
            // The nature stays unchosen (nature: null) through the first three cases, yet each
            // case gets its own message, so those checks run before the nature check.
            refused(() => bill.Text = "", () => bill.Text = "INV-7", "bill number not found");
            NTBox amount = Field<NTBox>(form, "ntBox4");
            refused(() => amount.Text = "1", () => amount.Text = Field<Label>(form, "label17").Text, "Grand total & Purchase bill amount not match");
            Label party = Field<Label>(form, "label3");
            refused(() => party.Text = "0", () => party.Text = "1", "check party name");
            CBBox nature = Field<CBBox>(form, "cbBox2");
            refused(() => { }, () => nature.SelectedIndex = nature.FindStringExact("RAW MATERIAL"), "check Nature");
            refused(() => number.Text = "1", () => number.Text = "2", "already Exist");
            DTPicker date = Field<DTPicker>(form, "dtPicker1");
            // A date before the existing receipt's date is refused.
            refused(() => date.Value = DateTime.Today.AddDays(-1), () => date.Value = DateTime.Today, "less than the last date");

            DGV_Second coils = Field<DGV_Second>(form, "dgV_Second1");
            coils.Rows[1].Cells[15].Value = "";
            // An empty coil number in the second coil row is refused, and no receipt beyond the
            // inserted one is written.
            Assert.Contains("error in slit section", Save(form, DialogResult.OK));
            Assert.Equal("1", Scalar("SELECT count(*) FROM pur_info"));
            Close(form);
        }
    }
}
