using System.Windows.Forms;
using SSTools;
using Xunit;
using static NorsaTra.Tests.Helpers;

namespace NorsaTra.Tests
{
    [Collection("database")]
    public class OpeningStockTests
    {
        public OpeningStockTests()
        {
            ResetDatabase();
        }

        [Fact]
        public void Entry_lists_the_opening_stock()
        {
            using (OpStock_RAW_Entry form = new OpStock_RAW_Entry())
            {
                form.Show();
                DGView grid = Field<DGView>(form, "dgView1");
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                System.Console.WriteLine(string.Join("|", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DataGridViewCell>(grid.Rows[0].Cells), c => c.Value + "")));
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("1", grid.Rows[0].Cells[0].Value + "");
                Assert.Equal("1", grid.Rows[0].Cells[2].Value + "");
            }
        }
    }
}
