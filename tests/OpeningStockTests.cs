/*
 * Exercises the opening-stock forms: the entry grid, the register and the modify form opened from
 * a register row. The entry grid lists coils and, on one save, inserts, updates and deletes them.
 * The register filters and deletes coils. Input goes through the forms' own handlers and the
 * grid's editing control, message boxes are answered from queued results, and the saved state is
 * read back with SQL. The sample data holds two opening coils, with ids 1 and 2.
 */
using System.Linq;
using System.Windows.Forms;
using SSTools;
using Xunit;
using static NorsaTra.Tests.Helpers;

namespace NorsaTra.Tests
{
    /// <summary>Opening stock entry, its register and the modify form.</summary>
    [Collection("database")]
    public class OpeningStockTests
    {
        public OpeningStockTests()
        {
            ResetDatabase();
        }

        static void Type(OpStock_RAW_Entry form, int row, int column, string text)
        {
            Helpers.Type(Field<DGView>(form, "dgView1"), row, column, text);
        }

        static int NewCoil(OpStock_RAW_Entry form, string item, string quantity, string coilNo)
        {
            DGView grid = Field<DGView>(form, "dgView1");
            // The new row's index is read before typing. Typing into that row commits it and a
            // fresh new row appears, which is how two calls in a row add two coils.
            int row = grid.NewRowIndex;
            Type(form, row, 1, item);
            Type(form, row, 14, quantity);
            // Coil parts are typed in lower case, and the grid stores them upper-cased: 26l
            // becomes 26L and a becomes A.
            Type(form, row, 16, "26l");
            Type(form, row, 17, coilNo);
            Type(form, row, 18, "a");
            return row;
        }

        [Fact]
        public void Entry_saves_new_coils()
        {
            OpStock_RAW_Entry form = Open<OpStock_RAW_Entry>("Opening Stock Entry");
            Assert.Equal(2, Field<DGView>(form, "dgView1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            NewCoil(form, "HR COIL 2.00 MM", "5", "7");
            NewCoil(form, "CR COIL 1.20 MM", "4.5", "8");
            // The first box, answered Yes, confirms the save. The second, closed with OK, reports
            // the count, so the text checked is at index 1.
            var texts = Answering(() => Call(form, "button1_Click", null, null), DialogResult.Yes, DialogResult.OK);
            // All four grid rows are counted: the two sample coils as well as the two new ones.
            Assert.Contains("Your 4 records have been successfully SAVED", texts[1]);
            Assert.Equal("4", Scalar("SELECT count(*) FROM pur_coils WHERE puric_type = 2"));
            // The new coil is picked out by an id above 1000 and coil number 7. Its quantity is
            // kept with three decimals, and item HR COIL 2.00 MM resolves to code 1.
            Assert.Equal("26L|7|A|5.000|1", Scalar("SELECT puric_coil1 || '|' || puric_coil2 || '|' || puric_coil3 || '|' || puric_quantity || '|' || puric_icode FROM pur_coils WHERE puric_id > 1000 AND puric_coil2 = '7'"));
            Close(form);

            form = Open<OpStock_RAW_Entry>("Opening Stock Entry");
            Assert.Equal(4, Field<DGView>(form, "dgView1").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            Close(form);
        }

        [Fact]
        public void Entry_chooses_an_item_and_formats_the_cells_on_leaving()
        {
            OpStock_RAW_Entry form = Open<OpStock_RAW_Entry>("Opening Stock Entry");
            DGView grid = Field<DGView>(form, "dgView1");
            int row = NewCoil(form, "CR COIL 1.20 MM", "4.5", "007");
            Type(form, row, 11, "1250");
            Type(form, row, 12, "abc");
            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            // Choosing the item fills its code 2, its unit MT and other cells. Cell 24 is compared
            // by its first character only.
            Assert.Equal(new object[] { "2", "MT", "3", "1", "1" }, new[] { cells[2].Value, cells[15].Value, cells[21].Value, cells[23].Value, cells[24].Value.ToString().Substring(0, 1) });
            // Leaving each cell formats it: 1250 becomes 1250.000, the non-numeric abc becomes
            // 0.000 and 4.5 becomes 4.500. The coil parts are upper-cased, and 007 becomes 7.
            Assert.Equal(new object[] { "1250.000", "0.000", "4.500", "26L", "7", "A" }, new[] { cells[11].Value, cells[12].Value, cells[14].Value, cells[16].Value, cells[17].Value, cells[18].Value });
            Close(form);
        }

        [Fact]
        public void Entry_inserts_updates_and_deletes_on_one_save()
        {
            OpStock_RAW_Entry form = Open<OpStock_RAW_Entry>("Opening Stock Entry");
            // A quantity of 0 on sample coil 1 marks that coil for deletion on save, while a new
            // batch on coil 2 makes that row an update.
            Type(form, 0, 14, "0");
            Type(form, 1, 3, "B999");
            NewCoil(form, "HR COIL 2.00 MM", "5", "7");
            var texts = Answering(() => Call(form, "button1_Click", null, null), DialogResult.Yes, DialogResult.OK);
            // The three records are the three grid rows. Afterwards coil 1 is gone and coil 2
            // remains beside the new coil, whose id above 1000 the query shows as 3.
            Assert.Contains("Your 3 records", texts[1]);
            Assert.Equal("2,3", Scalar("SELECT string_agg(CASE WHEN puric_id > 1000 THEN 3 ELSE puric_id END::text, ',' ORDER BY puric_id) FROM pur_coils"));
            Assert.Equal("B999", Scalar("SELECT puric_batch FROM pur_coils WHERE puric_id = 2"));
            Close(form);

            form = Open<OpStock_RAW_Entry>("Opening Stock Entry");
            Type(form, 0, 14, "0");
            Type(form, 1, 14, "0");
            // Zeroing both remaining quantities deletes every coil in one save.
            texts = Answering(() => Call(form, "button1_Click", null, null), DialogResult.Yes, DialogResult.OK);
            Assert.Contains("Your 2 records", texts[1]);
            Assert.Equal("0", Scalar("SELECT count(*) FROM pur_coils"));
            Close(form);
        }

        [Fact]
        public void Entry_without_a_complete_row_says_records_not_found()
        {
            // With both tables empty, the grid's only row gets an item and a quantity but no coil
            // parts.
            Execute("DELETE FROM wipr_item; DELETE FROM pur_coils");
            OpStock_RAW_Entry form = Open<OpStock_RAW_Entry>("Opening Stock Entry");
            DGView grid = Field<DGView>(form, "dgView1");
            int row = grid.Rows.Add();
            Type(form, row, 1, "HR COIL 2.00 MM");
            Type(form, row, 14, "5");
            var texts = Answering(() => Call(form, "button1_Click", null, null), DialogResult.Yes, DialogResult.OK);
            // A row without coil parts is not counted as complete, so nothing is inserted.
            Assert.Contains("Records not found", texts[1]);
            Assert.Equal("0", Scalar("SELECT count(*) FROM pur_coils"));
            Close(form);
        }

        [Fact]
        public void Register_filters_and_clears()
        {
            OpStock_RAW_Register form = Open<OpStock_RAW_Register>("Opening Stock Register");
            DGView grid = Field<DGView>(form, "dgView1");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Admin", grid.Rows[0].Cells[26].Value);
            Assert.Equal("26A1A", grid.Rows[0].Cells[16].Value);
            string[] coil2 = { "cr coil", "B102", "H502", "D", "500", "26B", "2", "B" };
            // Each of the eight filter boxes in turn gets a value that matches only sample coil 2,
            // whose id is in column 20. The grid filters as the text changes, with no button, and
            // clearing the box brings both rows back.
            for (int box = 1; box <= 8; box++)
            {
                CTBox filter = Field<CTBox>(form, "ctBox" + box);
                filter.Text = coil2[box - 1];
                Assert.Equal("2", grid.Rows.Cast<DataGridViewRow>().Single().Cells[20].Value);
                filter.Text = "";
                Assert.Equal(2, grid.Rows.Count);
            }
            Field<CTBox>(form, "ctBox1").Text = "zzz";
            Assert.Equal(0, grid.Rows.Count);
            // button1 clears the filters and reloads the grid, so the zzz filter no longer hides
            // rows.
            Call(form, "button1_Click", null, null);
            Assert.Equal(2, grid.Rows.Count);
            Close(form);
        }

        [Fact]
        public void Register_refuses_to_delete_an_issued_coil_and_deletes_another()
        {
            OpStock_RAW_Register form = Open<OpStock_RAW_Register>("Opening Stock Register");
            DGView grid = Field<DGView>(form, "dgView1");
            grid.CurrentCell = grid.Rows[0].Cells[1];
            // Deleting coil 1 is confirmed once and then refused because the coil has been issued,
            // so the table keeps both coils.
            var texts = Answering(() => Call(form, "dgView1_KeyDown", grid, new KeyEventArgs(Keys.Delete)), DialogResult.Yes, DialogResult.OK);
            Assert.Contains("already been issued", texts[1]);
            Assert.Equal("2", Scalar("SELECT count(*) FROM pur_coils"));

            grid.CurrentCell = grid.Rows[1].Cells[1];
            // Coil 2 needs three Yes answers before the final OK report, four boxes in all. Its
            // grid row is removed along with the database row.
            texts = Answering(() => Call(form, "dgView1_KeyDown", grid, new KeyEventArgs(Keys.Delete)), DialogResult.Yes, DialogResult.Yes, DialogResult.Yes, DialogResult.OK);
            Assert.Equal(4, texts.Count);
            Assert.Contains("successfully DELETED", texts[3]);
            Assert.Equal("1", Scalar("SELECT string_agg(puric_id::text, ',') FROM pur_coils"));
            Assert.Equal(1, grid.Rows.Count);
            Close(form);
        }

        /// <summary>The modify form as the register's Alt+double-click opens it: the coil's three ids in its labels.</summary>
        static OpStock_RAW_Modify Modify(Form register, int row)
        {
            DGView grid = Field<DGView>(register, "dgView1");
            OpStock_RAW_Modify form = new OpStock_RAW_Modify();
            // Sharing the register's main window means Close(register), which disposes that
            // window, disposes this form too.
            form.MdiParent = register.MdiParent;
            form.label1.Text = grid.Rows[row].Cells[20].Value.ToString();
            form.label2.Text = grid.Rows[row].Cells[23].Value.ToString();
            form.label3.Text = grid.Rows[row].Cells[24].Value.ToString();
            form.Show();
            return form;
        }

        [Fact]
        public void Modify_saves_the_coil_and_the_register_shows_it()
        {
            OpStock_RAW_Register register = Open<OpStock_RAW_Register>("Opening Stock Register");
            OpStock_RAW_Modify form = Modify(register, 1);
            Assert.Equal("B102", Field<CTBox>(form, "ctBox1").Text);
            NTBox width = Field<NTBox>(form, "ntBox1");
            width.Text = "1010.5";
            // Leaving the box formats the width to three decimals. For the quantity box,
            // non-numeric text becomes 0.000.
            Call(form, "ntBox1_Leave", width, null);
            Assert.Equal("1010.500", width.Text);
            NTBox quantity = Field<NTBox>(form, "ntBox4");
            quantity.Text = "abc";
            Call(form, "ntBox4_Leave", quantity, null);
            Assert.Equal("0.000", quantity.Text);
            quantity.Text = "8.25";
            Call(form, "ntBox4_Leave", quantity, null);
            Assert.Equal("8.250", quantity.Text);
            Field<CTBox>(form, "ctBox1").Text = "B777";
            // This save shows a single box, so the success text is at index 0.
            var texts = Answering(() => Call(form, "button1_Click", null, null), DialogResult.OK);
            Assert.Contains("successfully SAVED", texts[0]);
            Assert.Equal("B777|1010.500|8.250", Scalar("SELECT puric_batch || '|' || puric_width || '|' || puric_quantity FROM pur_coils WHERE puric_id = 2"));
            // button1 reloads the register, which then shows the new batch in column 3.
            Call(register, "button1_Click", null, null);
            Assert.Equal("B777", Field<DGView>(register, "dgView1").Rows[1].Cells[3].Value);
            Close(register);
        }

        [Fact]
        public void Modify_refuses_a_quantity_of_zero_and_an_unknown_coil()
        {
            OpStock_RAW_Register register = Open<OpStock_RAW_Register>("Opening Stock Register");
            OpStock_RAW_Modify form = Modify(register, 1);
            // A quantity of 0 is refused, and the stored 9.500 of coil 2 is left unchanged.
            Field<NTBox>(form, "ntBox4").Text = "0";
            var texts = Answering(() => Call(form, "button1_Click", null, null), DialogResult.OK);
            Assert.Contains("Quantity not found", texts[0]);
            Assert.Equal("9.500", Scalar("SELECT puric_quantity FROM pur_coils WHERE puric_id = 2"));

            OpStock_RAW_Modify unknown = new OpStock_RAW_Modify();
            unknown.label1.Text = "999";
            // A form with an unknown id and no MDI parent reports Records not found while showing
            // and then disposes itself, so it needs no Close.
            texts = Answering(() => unknown.Show(), DialogResult.OK);
            Assert.Contains("Records not found", texts[0]);
            Assert.True(unknown.IsDisposed);
            Close(register);
        }
    }
}
