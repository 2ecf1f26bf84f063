/*
 * Drives the dispatch packing-list form through its own handlers, called by reflection in the
 * order that user events would raise them. The steps are: choose an item, load its pending coils,
 * move coils into the list, type gross weights and save. The saved rows are then read back with
 * SQL. The database collection keeps these tests from running alongside the other database test
 * classes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SSTools;
using Xunit;
using static NorsaTra.Tests.Helpers;

namespace NorsaTra.Tests
{
    /// <summary>The dispatch packing list.</summary>
    [Collection("database")]
    public class DispatchTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from freshly loaded
        /// schema and sample rows.
        /// </summary>
        public DispatchTests()
        {
            ResetDatabase();
        }

        static Dispatch_AddMod LoadItem(string item)
        {
            Dispatch_AddMod form = Open<Dispatch_AddMod>("Dispatch Packing List");
            CBBox items = Field<CBBox>(form, "cbBox1");
            // Enter is raised before the text is set and Leave after it, as moving focus through
            // the box would do. button1 then loads the item's pending coils.
            Call(form, "cbBox1_Enter", items, EventArgs.Empty);
            items.Text = item;
            Call(form, "cbBox1_Leave", items, EventArgs.Empty);
            Call(form, "button1_Click", null, EventArgs.Empty);
            return form;
        }

        /// <summary>Moves the pending coil with that id to the list, as a double-click does.</summary>
        static void Move(Dispatch_AddMod form, string wipriId)
        {
            DGV_Second pending = Field<DGV_Second>(form, "dgV_Second1");
            // Column 1 holds the coil id, and Single throws if no pending row has it or more than
            // one does.
            DataGridViewRow row = pending.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == wipriId);
            pending.CurrentCell = row.Cells[6];
            // The cell is set twice, as Helpers.Type does, so the current cell lands on this row
            // under Mono too.
            pending.CurrentCell = row.Cells[6];
            Call(form, "dgV_Second1_DoubleClick", pending, EventArgs.Empty);
        }

        [Fact]
        public void Packing_list_is_saved_and_the_next_number_proposed()
        {
            Dispatch_AddMod form = LoadItem("HR SLIT COIL 100 MM");
            Assert.Equal("1", Field<NTBox>(form, "ntBox1").Text);
            Assert.Equal("3", form.label2.Text);
            DGV_Second pending = Field<DGV_Second>(form, "dgV_Second1");
            Assert.Equal(new[] { "1", "2", "3" }, pending.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            Move(form, "1");
            Move(form, "2");
            // label8 sums the listed weights, 0.9500 + 0.9250 = 1.8750, which are the values saved
            // as dpli_weight below. label11 counts the two listed rows.
            Assert.Equal("1.8750", Field<Label>(form, "label8").Text);
            Assert.Equal("950.75", Field<Label>(form, "label9").Text);
            Assert.Equal("2", Field<Label>(form, "label11").Text);
            Type(Field<DGView>(form, "dgView1"), 0, 17, "1");
            Type(Field<DGView>(form, "dgView1"), 1, 17, "1.05");
            // label13 sums the gross weights typed into column 17: 1 + 1.05 = 2.0500.
            Assert.Equal("2.0500", Field<Label>(form, "label13").Text);
            Field<CTBox>(form, "ctBox1").Text = "SHREE STEELS";
            // The save shows a single box, answered Yes, and its text reports the saved count.
            var texts = Answering(() => Call(form, "button3_Click", null, EventArgs.Empty), DialogResult.Yes);
            Assert.Contains("Your 2 records have been successfully SAVED", texts.Single());
            Assert.Equal("1|SHREE STEELS|" + DateTime.Today.ToString("yyyy-MM-dd"), Scalar("SELECT dpl_no || '|' || dpl_party || '|' || to_char(dpl_dt, 'YYYY-MM-DD') FROM dpl_info"));
            Assert.Equal("1,2|1.0000,1.0500|0.9500,0.9250", Scalar("SELECT string_agg(dpli_wipri_id::text, ',' ORDER BY dpli_srno) || '|' || string_agg(dpli_gross::text, ',' ORDER BY dpli_srno) || '|' || string_agg(dpli_weight::text, ',' ORDER BY dpli_srno) FROM dpl_item JOIN dpl_info ON dpl_id = dpli_dpl_id"));
            Assert.Equal("2", Field<NTBox>(form, "ntBox1").Text);
            Close(form);

            form = LoadItem("HR SLIT COIL 100 MM");
            Assert.Equal("2", Field<NTBox>(form, "ntBox1").Text);
            // Coils 1 and 2 are now dispatched, so only coil 3 is still pending for the item.
            Assert.Equal("3", Field<DGV_Second>(form, "dgV_Second1").Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
            Close(form);
        }

        [Fact]
        public void Stock_type_2_coil_with_only_its_own_id_is_saved()
        {
            Dispatch_AddMod form = LoadItem("HR SLIT COIL 100 MM");
            Move(form, "3");
            // Coil 3 is listed with the Opening stock type, which is the text of
            // Coils_StockType_02.
            Assert.Equal("Opening", Field<DGView>(form, "dgView1").Rows[0].Cells[26].Value);
            var texts = Answering(() => Call(form, "button3_Click", null, EventArgs.Empty), DialogResult.No);
            Assert.Contains("Your 1 records", texts.Single());
            // An opening-stock coil is saved with stock type 2 and with 0 in the wipr id column.
            Assert.Equal("3|2|0", Scalar("SELECT dpli_wipri_id || '|' || dpli_stock_type || '|' || dpli_wipri_wipr_id FROM dpl_item"));
            Close(form);
        }

        [Fact]
        public void Delete_takes_a_row_out_and_an_empty_list_is_refused()
        {
            Dispatch_AddMod form = LoadItem("CR SLIT COIL 50 MM");
            Move(form, "4");
            Call(form, "button2_Click", null, EventArgs.Empty);
            DGView list = Field<DGView>(form, "dgView1");
            Assert.Equal(1, list.Rows.Count);
            list.CurrentCell = list.Rows[0].Cells[6];
            // Pressing Delete on the current list row and confirming with Yes removes the row, and
            // the weight total drops back to 0.
            Answering(() => Call(form, "dgView1_KeyDown", list, new KeyEventArgs(Keys.Delete)), DialogResult.Yes);
            Assert.Equal(0, list.Rows.Count);
            Assert.Equal(0, Convert.ToDouble(Field<Label>(form, "label8").Text));
            // No answers are queued, so any box that button1 shows here is closed with OK. The
            // removed coil 4 is pending again.
            Answering(() => Call(form, "button1_Click", null, EventArgs.Empty));
            Assert.Equal("4", Field<DGV_Second>(form, "dgV_Second1").Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
            var texts = Answering(() => Call(form, "button3_Click", null, EventArgs.Empty), DialogResult.OK);
            // With the list empty, the save is refused and no header row is written.
            Assert.Contains("Entry not found", texts.Single());
            Assert.Equal("0", Scalar("SELECT count(*) FROM dpl_info"));
            Close(form);
        }

        [Fact]
        public void Item_without_pending_coils_says_so()
        {
            // Without this wipr_item row the item has no pending coil, so loading it shows only
            // the Pending Stock message.
            Execute("DELETE FROM wipr_item WHERE wipri_id = 4");
            var texts = Answering(() => Close(LoadItem("CR SLIT COIL 50 MM")), DialogResult.OK);
            Assert.Contains("Pending Stock not found.", texts.Single());
        }
    }
}
