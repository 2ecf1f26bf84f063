/*
 * Builds the maximized MDI main window, whose menu opens four entry forms as child windows. The
 * class also holds static settings that the forms share, and several of them are read once from
 * appSettings when the class is first used. The financial-year bounds are computed from today's
 * date at that same moment, so they stay fixed for the life of the process.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace NorsaTra
{
    /// <summary>The main window: opens the entry forms as MDI children and holds the settings they read.</summary>
    public class TELNOLOR_MDIParent : Form
    {
        public static string Heading_Message = "NorsaTra";
        /// <summary>
        /// Convert.ToInt32 turns a missing key (null) into 0, but a non-numeric value throws when
        /// the class is initialized.
        /// </summary>
        public static int Coils_User_Code = Convert.ToInt32(ConfigurationManager.AppSettings["Coils_User_Code"]);
        public static string Coils_Company_StateCode = ConfigurationManager.AppSettings["Coils_Company_StateCode"];
        /// <summary>
        /// A missing key gives false, and any text other than true or false throws.
        /// </summary>
        public static bool Coils_Purchase_PRN = Convert.ToBoolean(ConfigurationManager.AppSettings["Coils_Purchase_PRN"]);
        public static int Coils_Company_Item_BARCode = Convert.ToInt32(ConfigurationManager.AppSettings["Coils_Company_Item_BARCode"]);
        public static string Coils_Company_Date_Format = "dd/MM/yyyy";
        // The financial year runs from 1 April to 31 March.
        public static DateTime Coils_Date_Financial_Starting = new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
        /// <summary>
        /// The end is the day before the next start, so a start of 1 April 2025 gives an end of 31
        /// March 2026.
        /// </summary>
        public static DateTime Coils_Date_Financial_Ending = Coils_Date_Financial_Starting.AddYears(1).AddDays(-1);
        public static string Coils_Entry_ADD = "ADD";
        public static string Coils_StockType_02 = "Opening";
        public static int Coils_RoudofInvoiceValue2Digit = 2;
        public static string Coils_StringRoundof_0Digit = "0";
        public static string Coils_StringRoundof_2Digit = "0.00";
        public static string Coils_StringRoundof_3Digit = "0.000";
        public static string Coils_StringRoundof_4Digit = "0.0000";
        public static string Deleting_Small_Message = "Are you sure you want to delete this record ?";
        public static string Coils_Delete_Repeat_Question = "Deleted records cannot be restored. Delete it anyway ?";

        public TELNOLOR_MDIParent()
        {
            IsMdiContainer = true;
            Text = Heading_Message;
            ClientSize = new System.Drawing.Size(1300, 820);
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Opening Stock Entry", null, (s, e) => Open(new OpStock_RAW_Entry()));
            menu.Items.Add("Opening Stock Register", null, (s, e) => Open(new OpStock_RAW_Register()));
            // The purchase form gets Coils_Entry_ADD in label1 before Show, so the value is
            // already set when the form loads.
            menu.Items.Add("Purchase Entry", null, (s, e) => { PUR_AddMod form = new PUR_AddMod(); form.label1.Text = Coils_Entry_ADD; Open(form); });
            menu.Items.Add("Dispatch Packing List", null, (s, e) => Open(new Dispatch_AddMod()));
            // Helpers.Open finds menu entries through MainMenuStrip, so the menu is registered
            // here as well as being added to Controls.
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        private void Open(Form form)
        {
            // MdiParent must be set before Show for the form to open inside this window and to
            // appear in MdiChildren.
            form.MdiParent = this;
            form.Show();
        }
    }
}
