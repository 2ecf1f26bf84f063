using System;
using System.Globalization;
using System.Windows.Forms;

namespace NorsaTra
{
    /// <summary>Common form settings and the text formats that the forms write into SQL.</summary>
    public class TELNOLOR_Setting
    {
        public void Form_Setting(Form form)
        {
            form.KeyPreview = true;
            form.ShowIcon = false;
        }

        /// <summary>The quantity with the unit's decimals and no thousands separator, e.g. 12.5 with 3 gives 12.500.</summary>
        public static string ItemQuantity_Convert_With_Digit(double quantity, int digit)
        {
            return quantity.ToString("F" + digit);
        }

        /// <summary>A date picker's text in the company format as a SQL date (yyyy-MM-dd).</summary>
        public static string YYYYmmDD(string date)
        {
            return DateTime.ParseExact(date, TELNOLOR_MDIParent.Coils_Company_Date_Format, null).ToString("yyyy-MM-dd");
        }

        public static string GetCD_MMddyyyyTime()
        {
            return DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The year-month part of a coil number: two-digit year and the month's letter, e.g. 26L for December 2026.</summary>
        public static string Get_CoilCode(DateTime date)
        {
            return date.ToString("yy", CultureInfo.InvariantCulture) + (char)('A' + date.Month - 1);
        }
    }
}
