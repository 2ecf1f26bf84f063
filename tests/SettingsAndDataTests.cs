/*
 * Runs xUnit checks on the main MDI window, the TELNOLOR_Setting text helpers, the financial-year
 * dates, and the data layer's batch execute and number series. xUnit builds a new instance per
 * test, so ResetDatabase in the constructor gives every test the same starting rows, and the
 * shared "database" collection keeps its tests from running in parallel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NorsaTra.DataLayer;
using Xunit;
using static NorsaTra.Tests.Helpers;
using DataObject = NorsaTra.BusinessLayer.DataObject;

namespace NorsaTra.Tests
{
    /// <summary>The start, the text rules of TELNOLOR_Setting, and the data layer's transaction and number series.</summary>
    [Collection("database")]
    public class SettingsAndDataTests
    {
        public SettingsAndDataTests()
        {
            ResetDatabase();
        }

        [Fact]
        public void Main_window_offers_the_four_forms()
        {
            PUR_AddMod form = Open<PUR_AddMod>("Purchase Entry");
            TELNOLOR_MDIParent main = (TELNOLOR_MDIParent)form.MdiParent;
            Assert.True(main.IsMdiContainer);
            Assert.Equal(new[] { "Opening Stock Entry", "Opening Stock Register", "Purchase Entry", "Dispatch Packing List" },
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            Assert.Equal(TELNOLOR_MDIParent.Coils_Entry_ADD, form.label1.Text);
            Close(form);
        }

        [Fact]
        public void Setting_formats_quantities_dates_and_coil_codes()
        {
            Assert.Equal("1234567.500", TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(1234567.5, 3));
            // With zero digits, 12.5 must come back as 13, so a half rounds up rather than to the
            // even 12.
            Assert.Equal("13", TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(12.5, 0));
            Assert.Equal("2027-03-31", TELNOLOR_Setting.YYYYmmDD("31/03/2027"));
            // The text is read as day/month/year, so 31 in the month place throws.
            Assert.Throws<FormatException>(() => TELNOLOR_Setting.YYYYmmDD("03/31/2027"));
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d$", TELNOLOR_Setting.GetCD_MMddyyyyTime());
            // The code is the two-digit year plus a month letter, with January as A, so December
            // 2026 gives 26L.
            Assert.Equal("26L", TELNOLOR_Setting.Get_CoilCode(new DateTime(2026, 12, 14)));
            Assert.Equal("27A", TELNOLOR_Setting.Get_CoilCode(new DateTime(2027, 1, 1)));
        }

        [Fact]
        public void Financial_year_runs_from_April_to_March_around_today()
        {
            DateTime start = TELNOLOR_MDIParent.Coils_Date_Financial_Starting, end = TELNOLOR_MDIParent.Coils_Date_Financial_Ending;
            Assert.Equal(new[] { 4, 1, 3, 31 }, new[] { start.Month, start.Day, end.Month, end.Day });
            Assert.Equal(start.Year + 1, end.Year);
            Assert.InRange(DateTime.Today, start, end);
        }

        [Fact]
        public void Entry_execute_keeps_nothing_when_one_statement_fails()
        {
            DataObject DO = new DataObject();
            DO.StringQueries1.Add("DELETE FROM wipr_item");
            DO.StringQueries1.Add("INSERT INTO units (unit_code, unit_name) VALUES (9, 'BOX')");
            // Unit code 1 already exists after the reset, so this statement fails and must undo
            // the earlier two: wipr_item keeps its 4 rows and no unit 9 appears.
            DO.StringQueries1.Add("INSERT INTO units (unit_code, unit_name) VALUES (1, 'DUPLICATE')");
            string error = DataProvider_Insert.Complete_Entry_Execute_With_ShowError(DO);
            Assert.Contains("duplicate key", error);
            Assert.Equal("4|0", Scalar("SELECT (SELECT count(*) FROM wipr_item) || '|' || (SELECT count(*) FROM units WHERE unit_code = 9)"));
            DO.StringQueries1.RemoveAt(2);
            // Without the failing statement, the same batch returns an empty string and commits
            // everything.
            Assert.Equal("", DataProvider_Insert.Complete_Entry_Execute_With_ShowError(DO));
            Assert.Equal("0|1", Scalar("SELECT (SELECT count(*) FROM wipr_item) || '|' || (SELECT count(*) FROM units WHERE unit_code = 9)"));
        }

        [Fact]
        public void Number_series_never_hands_out_a_number_twice()
        {
            // Each PV call moves that series on by one, and the NEW series yields 1.
            Assert.Equal(new[] { "1001", "1002", "1" }, new[] { DataProvider_Insert.Get_CJBP_Number("PV"), DataProvider_Insert.Get_CJBP_Number("PV"), DataProvider_Insert.Get_CJBP_Number("NEW") });
        }
    }
}
