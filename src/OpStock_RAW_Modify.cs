/*
 * Loads one opening-stock coil record by its three key parts, shows its fields for editing, and
 * writes the edited values back with a single SQL UPDATE. The key parts arrive as the Text of the
 * public labels label1 to label3, which the Load handler reads before it queries, so a caller sets
 * them between construction and showing the form. Load fills the boxes from the first returned row
 * and closes the form if no row comes back. The Leave handlers reformat numeric entries as focus
 * moves on, and button1 checks the quantity, builds the UPDATE from the box texts and closes on
 * success. The hidden label4 carries the quantity's digit count from Load to the quantity
 * formatting.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorsaTra.BusinessLayer;
using NorsaTra.DataLayer;
using SSTools;
using DataObject = NorsaTra.BusinessLayer.DataObject;

#endregion

namespace NorsaTra
{
    public class OpStock_RAW_Modify : Form
    {
        /// <summary>
        /// label1, label2 and label3 are hidden at load and used as storage, not display: their
        /// Text is the record key sent to both the lookup query and the UPDATE's WHERE clause.
        /// </summary>
        public Label label1;
        public Label label2;
        public Label label3;
        private IContainer components = null;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private CTBox ctBox1;
        /// <summary>
        /// Hidden holder for the row's puric_digit value, which the quantity formatting at load and
        /// in ntBox4_Leave parses as an integer.
        /// </summary>
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private CTBox ctBox2;
        private Label label8;
        private CTBox ctBox3;
        private Label label9;
        private CTBox ctBox4;
        private Label label10;
        private CTBox ctBox5;
        private Label label11;
        private CTBox ctBox6;
        private Label label12;
        private CTBox ctBox7;
        private Label label13;
        private CTBox ctBox8;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private NTBox ntBox1;
        private NTBox ntBox2;
        private NTBox ntBox3;
        private NTBox ntBox4;
        private CTBox ctBox9;
        private CTBox ctBox10;
        private CTBox ctBox11;
        private CTBox ctBox12;
        private Button button1;

        public OpStock_RAW_Modify()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: Load fills the form, each of the four numeric
        /// boxes reformats itself on Leave, and button1's Click saves. Tab indexes 2 to 19 run the
        /// editable boxes top to bottom, ending on the save button.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (OpStock_RAW_Modify));
            label1 = new Label();
            ctBox1 = new CTBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            ctBox2 = new CTBox();
            label8 = new Label();
            ctBox3 = new CTBox();
            label9 = new Label();
            ctBox4 = new CTBox();
            label10 = new Label();
            ctBox5 = new CTBox();
            label11 = new Label();
            ctBox6 = new CTBox();
            label12 = new Label();
            ctBox7 = new CTBox();
            label13 = new Label();
            ctBox8 = new CTBox();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            ntBox1 = new NTBox();
            ntBox2 = new NTBox();
            ntBox3 = new NTBox();
            ntBox4 = new NTBox();
            button1 = new Button();
            label18 = new Label();
            ctBox9 = new CTBox();
            ctBox10 = new CTBox();
            ctBox11 = new CTBox();
            label19 = new Label();
            ctBox12 = new CTBox();
            label20 = new Label();
            label21 = new Label();
            label22 = new Label();
            SuspendLayout();
            label1.BackColor = SystemColors.Window;
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = SystemColors.WindowText;
            label1.Location = new Point(17, 22);
            label1.Name = "label1";
            label1.Size = new Size(7, 20);
            label1.TabIndex = 275;
            ctBox1.BackColor = Color.White;
            ctBox1.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox1.Location = new Point(108, 57);
            ctBox1.Name = "ctBox1";
            ctBox1.Size = new Size(152, 24);
            ctBox1.TabIndex = 2;
            label2.BackColor = SystemColors.Window;
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = SystemColors.WindowText;
            label2.Location = new Point(25, 22);
            label2.Name = "label2";
            label2.Size = new Size(7, 20);
            label2.TabIndex = 276;
            label3.BackColor = SystemColors.Window;
            label3.BorderStyle = BorderStyle.FixedSingle;
            label3.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = SystemColors.WindowText;
            label3.Location = new Point(33, 22);
            label3.Name = "label3";
            label3.Size = new Size(7, 20);
            label3.TabIndex = 277;
            label4.BackColor = SystemColors.Window;
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = SystemColors.WindowText;
            label4.Location = new Point(41, 22);
            label4.Name = "label4";
            label4.Size = new Size(7, 20);
            label4.TabIndex = 0;
            label5.BackColor = SystemColors.Window;
            label5.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ForeColor = SystemColors.WindowText;
            label5.Location = new Point(108, 2);
            label5.Name = "label5";
            label5.Size = new Size(243, 53);
            label5.TabIndex = 1;
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.ForeColor = SystemColors.Window;
            label6.Location = new Point(12, 59);
            label6.Name = "label6";
            label6.Size = new Size(79, 20);
            label6.TabIndex = 280;
            label6.Text = "Batch No.";
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.ForeColor = SystemColors.Window;
            label7.Location = new Point(12, 84);
            label7.Name = "label7";
            label7.Size = new Size(56, 20);
            label7.TabIndex = 282;
            label7.Text = "H.R.C.";
            ctBox2.BackColor = Color.White;
            ctBox2.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox2.Location = new Point(108, 82);
            ctBox2.Name = "ctBox2";
            ctBox2.Size = new Size(152, 24);
            ctBox2.TabIndex = 3;
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.ForeColor = SystemColors.Window;
            label8.Location = new Point(12, 109);
            label8.Name = "label8";
            label8.Size = new Size(72, 20);
            label8.TabIndex = 284;
            label8.Text = "Heat No.";
            ctBox3.BackColor = Color.White;
            ctBox3.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox3.Location = new Point(108, 107);
            ctBox3.Name = "ctBox3";
            ctBox3.Size = new Size(152, 24);
            ctBox3.TabIndex = 4;
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = SystemColors.Window;
            label9.Location = new Point(12, 134);
            label9.Name = "label9";
            label9.Size = new Size(48, 20);
            label9.TabIndex = 286;
            label9.Text = "Pallet";
            ctBox4.BackColor = Color.White;
            ctBox4.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox4.Location = new Point(108, 132);
            ctBox4.Name = "ctBox4";
            ctBox4.Size = new Size(152, 24);
            ctBox4.TabIndex = 5;
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.ForeColor = SystemColors.Window;
            label10.Location = new Point(12, 159);
            label10.Name = "label10";
            label10.Size = new Size(54, 20);
            label10.TabIndex = 288;
            label10.Text = "Grade";
            ctBox5.BackColor = Color.White;
            ctBox5.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox5.Location = new Point(108, 157);
            ctBox5.Name = "ctBox5";
            ctBox5.Size = new Size(152, 24);
            ctBox5.TabIndex = 6;
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.ForeColor = SystemColors.Window;
            label11.Location = new Point(12, 184);
            label11.Name = "label11";
            label11.Size = new Size(51, 20);
            label11.TabIndex = 290;
            label11.Text = "Finish";
            ctBox6.BackColor = Color.White;
            ctBox6.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox6.Location = new Point(108, 182);
            ctBox6.Name = "ctBox6";
            ctBox6.Size = new Size(152, 24);
            ctBox6.TabIndex = 7;
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.ForeColor = SystemColors.Window;
            label12.Location = new Point(12, 209);
            label12.Name = "label12";
            label12.Size = new Size(56, 20);
            label12.TabIndex = 292;
            label12.Text = "EDGE";
            ctBox7.BackColor = Color.White;
            ctBox7.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox7.Location = new Point(108, 207);
            ctBox7.Name = "ctBox7";
            ctBox7.Size = new Size(152, 24);
            ctBox7.TabIndex = 8;
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.ForeColor = SystemColors.Window;
            label13.Location = new Point(12, 234);
            label13.Name = "label13";
            label13.Size = new Size(57, 20);
            label13.TabIndex = 294;
            label13.Text = "Quality";
            ctBox8.BackColor = Color.White;
            ctBox8.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox8.Location = new Point(108, 232);
            ctBox8.Name = "ctBox8";
            ctBox8.Size = new Size(152, 24);
            ctBox8.TabIndex = 9;
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label14.ForeColor = SystemColors.Window;
            label14.Location = new Point(12, 259);
            label14.Name = "label14";
            label14.Size = new Size(50, 20);
            label14.TabIndex = 296;
            label14.Text = "Width";
            label15.AutoSize = true;
            label15.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label15.ForeColor = SystemColors.Window;
            label15.Location = new Point(12, 284);
            label15.Name = "label15";
            label15.Size = new Size(80, 20);
            label15.TabIndex = 298;
            label15.Text = "Thickness";
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.ForeColor = SystemColors.Window;
            label16.Location = new Point(12, 309);
            label16.Name = "label16";
            label16.Size = new Size(66, 20);
            label16.TabIndex = 300;
            label16.Text = "Slit Size";
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.ForeColor = SystemColors.Window;
            label17.Location = new Point(12, 334);
            label17.Name = "label17";
            label17.Size = new Size(68, 20);
            label17.TabIndex = 302;
            label17.Text = "Quantity";
            ntBox1.AllowSpace = false;
            ntBox1.BackColor = Color.White;
            ntBox1.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntBox1.Location = new Point(108, 257);
            ntBox1.Name = "ntBox1";
            ntBox1.Size = new Size(152, 24);
            ntBox1.TabIndex = 10;
            ntBox1.TextAlign = HorizontalAlignment.Right;
            ntBox1.Leave += ntBox1_Leave;
            ntBox2.AllowSpace = false;
            ntBox2.BackColor = Color.White;
            ntBox2.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntBox2.Location = new Point(108, 282);
            ntBox2.Name = "ntBox2";
            ntBox2.Size = new Size(152, 24);
            ntBox2.TabIndex = 11;
            ntBox2.TextAlign = HorizontalAlignment.Right;
            ntBox2.Leave += ntBox2_Leave;
            ntBox3.AllowSpace = false;
            ntBox3.BackColor = Color.White;
            ntBox3.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntBox3.Location = new Point(108, 307);
            ntBox3.Name = "ntBox3";
            ntBox3.Size = new Size(152, 24);
            ntBox3.TabIndex = 12;
            ntBox3.TextAlign = HorizontalAlignment.Right;
            ntBox3.Leave += ntBox3_Leave;
            ntBox4.AllowSpace = false;
            ntBox4.BackColor = Color.White;
            ntBox4.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ntBox4.Location = new Point(108, 332);
            ntBox4.Name = "ntBox4";
            ntBox4.Size = new Size(152, 24);
            ntBox4.TabIndex = 13;
            ntBox4.TextAlign = HorizontalAlignment.Right;
            ntBox4.Leave += ntBox4_Leave;
            button1.BackgroundImage = (Image) resources.GetObject("button1.BackgroundImage");
            button1.BackgroundImageLayout = ImageLayout.Stretch;
            button1.Font = new Font("Microsoft Sans Serif", 2f, FontStyle.Regular, GraphicsUnit.Point, 0);
            button1.Location = new Point(212, 431);
            button1.Name = "button1";
            button1.Size = new Size(139, 40);
            button1.TabIndex = 19;
            button1.Text = "&a";
            button1.TextAlign = ContentAlignment.BottomRight;
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.ForeColor = SystemColors.Window;
            label18.Location = new Point(1, 452);
            label18.Name = "label18";
            label18.Size = new Size(46, 15);
            label18.TabIndex = 308;
            label18.Text = "Post by";
            ctBox9.BackColor = Color.White;
            ctBox9.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox9.Location = new Point(108, 357);
            ctBox9.Name = "ctBox9";
            ctBox9.Size = new Size(42, 24);
            ctBox9.TabIndex = 15;
            ctBox10.BackColor = Color.White;
            ctBox10.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox10.Location = new Point(153, 357);
            ctBox10.Name = "ctBox10";
            ctBox10.Size = new Size(73, 24);
            ctBox10.TabIndex = 16;
            ctBox11.BackColor = Color.White;
            ctBox11.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox11.Location = new Point(229, 357);
            ctBox11.Name = "ctBox11";
            ctBox11.Size = new Size(31, 24);
            ctBox11.TabIndex = 17;
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.ForeColor = SystemColors.Window;
            label19.Location = new Point(12, 359);
            label19.Name = "label19";
            label19.Size = new Size(74, 20);
            label19.TabIndex = 312;
            label19.Text = "Coil's No.";
            ctBox12.BackColor = Color.White;
            ctBox12.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctBox12.Location = new Point(108, 382);
            ctBox12.Multiline = true;
            ctBox12.Name = "ctBox12";
            ctBox12.Size = new Size(243, 47);
            ctBox12.TabIndex = 18;
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.ForeColor = SystemColors.Window;
            label20.Location = new Point(12, 384);
            label20.Name = "label20";
            label20.Size = new Size(73, 20);
            label20.TabIndex = 314;
            label20.Text = "Remarks";
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.ForeColor = SystemColors.Window;
            label21.Location = new Point(261, 335);
            label21.Name = "label21";
            label21.Size = new Size(34, 18);
            label21.TabIndex = 14;
            label21.Text = "MT.";
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.ForeColor = SystemColors.Window;
            label22.Location = new Point(12, 2);
            label22.Name = "label22";
            label22.Size = new Size(87, 20);
            label22.TabIndex = 315;
            label22.Text = "Item Name";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.MenuHighlight;
            ClientSize = new Size(353, 473);
            Controls.Add(label22);
            Controls.Add(label21);
            Controls.Add(label20);
            Controls.Add(ctBox12);
            Controls.Add(label19);
            Controls.Add(ctBox11);
            Controls.Add(ctBox10);
            Controls.Add(ctBox9);
            Controls.Add(label18);
            Controls.Add(button1);
            Controls.Add(ntBox4);
            Controls.Add(ntBox3);
            Controls.Add(ntBox2);
            Controls.Add(ntBox1);
            Controls.Add(label17);
            Controls.Add(label16);
            Controls.Add(label15);
            Controls.Add(label14);
            Controls.Add(label13);
            Controls.Add(ctBox8);
            Controls.Add(label12);
            Controls.Add(ctBox7);
            Controls.Add(label11);
            Controls.Add(ctBox6);
            Controls.Add(label10);
            Controls.Add(ctBox5);
            Controls.Add(label9);
            Controls.Add(ctBox4);
            Controls.Add(label8);
            Controls.Add(ctBox3);
            Controls.Add(label7);
            Controls.Add(ctBox2);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ctBox1);
            Name = "OpStock_RAW_Modify";
            StartPosition = FormStartPosition.CenterScreen;
            Load += OpStock_RAW_Modify_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private void OpStock_RAW_Modify_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var setting = new TELNOLOR_Setting();
            setting.Form_Setting(this);
            Text = "Modify Opening Stock.";
            // The coil-number boxes stay visible but disabled, and the UPDATE in button1_Click
            // never writes puric_coil1 to puric_coil3, so those values are display-only here.
            label1.Visible = label2.Visible = label3.Visible = label4.Visible = ctBox9.Enabled = ctBox10.Enabled = ctBox11.Enabled = false;
            var dataObject = new DataObject();
            // The key is read from the labels before they are overwritten below, so whatever the
            // caller put in their Text decides which record is fetched.
            dataObject.DO_Puric_ID = label1.Text;
            dataObject.DO_Puric_Pur_ID = label2.Text;
            dataObject.DO_Puric_Puri_ID = label3.Text;
            var dataTable_Data = DataProvider_1Reporting.Get_RAW_OpeningStock_For_Modify(dataObject);
            // Only the first row is used; any further rows returned for the same key are ignored.
            if (dataTable_Data.Rows.Count > 0)
            {
                label1.Text = dataTable_Data.Rows[0]["puric_id"].ToString();
                label2.Text = dataTable_Data.Rows[0]["puric_pur_id"].ToString();
                label3.Text = dataTable_Data.Rows[0]["puric_puri_id"].ToString();
                label5.Text = dataTable_Data.Rows[0]["ITEMS_NAME"].ToString();
                ctBox1.Text = dataTable_Data.Rows[0]["puric_batch"].ToString();
                ctBox2.Text = dataTable_Data.Rows[0]["puric_hrc"].ToString();
                ctBox3.Text = dataTable_Data.Rows[0]["puric_heat"].ToString();
                ctBox4.Text = dataTable_Data.Rows[0]["puric_pallet"].ToString();
                ctBox5.Text = dataTable_Data.Rows[0]["puric_grade"].ToString();
                ctBox6.Text = dataTable_Data.Rows[0]["puric_finish"].ToString();
                ctBox7.Text = dataTable_Data.Rows[0]["puric_edge"].ToString();
                ctBox8.Text = dataTable_Data.Rows[0]["puric_quality"].ToString();
                // Width and thickness are parsed as doubles and rewritten with the shared 3-digit
                // format, the same format ntBox1_Leave and ntBox2_Leave apply, so loaded and
                // edited values look alike.
                ntBox1.Text = Convert.ToDouble(dataTable_Data.Rows[0]["puric_width"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit);
                ntBox2.Text = Convert.ToDouble(dataTable_Data.Rows[0]["puric_thick"].ToString()).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit);
                ntBox3.Text = dataTable_Data.Rows[0]["puric_slitsize"].ToString();
                label4.Text = dataTable_Data.Rows[0]["puric_digit"].ToString();
                // Quantity is formatted with the row's own digit count, which was stored in label4
                // on the line above so ntBox4_Leave can reuse it after edits.
                ntBox4.Text = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(
                    Convert.ToDouble(dataTable_Data.Rows[0]["puric_quantity"].ToString()),
                    Convert.ToInt32(dataTable_Data.Rows[0]["puric_digit"].ToString()));
                ctBox9.Text = dataTable_Data.Rows[0]["puric_coil1"].ToString();
                ctBox10.Text = dataTable_Data.Rows[0]["puric_coil2"].ToString();
                ctBox11.Text = dataTable_Data.Rows[0]["puric_coil3"].ToString();
                ctBox12.Text = dataTable_Data.Rows[0]["puric_remarks"].ToString();
                label21.Text = dataTable_Data.Rows[0]["UNIT_NAME"].ToString();
                // Indexing the row directly and concatenating works even when UID_NAME is null,
                // because string concatenation treats a null or DBNull value as empty text.
                label18.Text = "Post by " + dataTable_Data.Rows[0]["UID_NAME"];
            }
            else
            {
                Cursor = Cursors.Default;
                // With no matching row, the form closes itself right after the message; the cursor
                // reset below still runs because Close does not end this handler.
                MessageBox.Show("SORRY, Records not found, please ceck & try again.", TELNOLOR_MDIParent.Heading_Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null, which the string concatenation in
        /// button1_Click turns into empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(ntBox4.Text) > 0.0)
                {
                    Cursor = Cursors.WaitCursor;
                    var dataObject = new DataObject();
                    dataObject.DO_Puric_ID = label1.Text;
                    dataObject.DO_Puric_Pur_ID = label2.Text;
                    dataObject.DO_Puric_Puri_ID = label3.Text;
                    dataObject.DO_Puric_BatchNo = ctBox1.Text;
                    dataObject.DO_Puric_HRC = ctBox2.Text;
                    dataObject.DO_Puric_HeatNo = ctBox3.Text;
                    dataObject.DO_Puric_Pallet = ctBox4.Text;
                    dataObject.DO_Puric_Grade = ctBox5.Text;
                    dataObject.DO_Puric_Finish = ctBox6.Text;
                    dataObject.DO_Puric_EDGE = ctBox7.Text;
                    dataObject.DO_Puric_Quality = ctBox8.Text;
                    dataObject.DO_Puric_Width = ntBox1.Text;
                    dataObject.DO_Puric_Thickness = ntBox2.Text;
                    dataObject.DO_Puric_SlitSize = ntBox3.Text;
                    dataObject.DO_Puric_Quantity = ntBox4.Text;
                    dataObject.DO_Puric_Remarks = ctBox12.Text;
                    // Every user-entered value passes through SqlText before being placed between
                    // quotes. The WHERE clause matches all three key parts plus puric_type '2', so
                    // a record of another type with the same key is left untouched. The
                    // modification time and the current user code are stamped on the row.
                    dataObject.StringQueries1.Add("UPDATE pur_coils SET" +
                                             "    puric_batch = '" + SqlText(dataObject.DO_Puric_BatchNo) +
                                             "', puric_hrc = '" + SqlText(dataObject.DO_Puric_HRC) + "', puric_heat = '" +
                                             SqlText(dataObject.DO_Puric_HeatNo) +
                                             "', puric_pallet = '" + SqlText(dataObject.DO_Puric_Pallet) + "', puric_grade = '" +
                                             SqlText(dataObject.DO_Puric_Grade) +
                                             "', puric_finish = '" + SqlText(dataObject.DO_Puric_Finish) +
                                             "', puric_edge = '" + SqlText(dataObject.DO_Puric_EDGE) +
                                             "', puric_quality = '" + SqlText(dataObject.DO_Puric_Quality) +
                                             "', puric_width = '" + SqlText(dataObject.DO_Puric_Width) +
                                             "', puric_thick = '" + SqlText(dataObject.DO_Puric_Thickness) +
                                             "', puric_slitsize = '" + SqlText(dataObject.DO_Puric_SlitSize) +
                                             "', puric_quantity = '" + SqlText(dataObject.DO_Puric_Quantity) +
                                             "', puric_mod_dt = '" + TELNOLOR_Setting.GetCD_MMddyyyyTime() +
                                             "', puric_remarks = '" + SqlText(dataObject.DO_Puric_Remarks) + "', puric_uid = '" +
                                             SqlText(TELNOLOR_MDIParent.Coils_User_Code.ToString()) +
                                             "'" +
                                             "  WHERE puric_id = '" + SqlText(dataObject.DO_Puric_ID) +
                                             "'  AND puric_pur_id = '" + SqlText(dataObject.DO_Puric_Pur_ID) +
                                             "'  AND puric_puri_id = '" + SqlText(dataObject.DO_Puric_Puri_ID) +
                                             "' " +
                                             " AND puric_type = '2' ");
                    // The provider returns an empty or null string on success and the error text
                    // otherwise; the cursor is reset before either message box so it does not stay
                    // busy while the dialog waits.
                    var saveError = DataProvider_Insert.Complete_Entry_Execute_With_ShowError(dataObject);
                    Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(saveError))
                    {
                        MessageBox.Show("Your 1 records have been successfully SAVED...! ",
                            TELNOLOR_MDIParent.Heading_Message,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Returning here skips the failure message below; on failure the form
                        // stays open with the edits intact so the user can retry.
                        Close();
                        return;
                    }
                    MessageBox.Show("SORRY, Record not save, Please check & try again. \n\n Error as under : \n" + saveError,
                        TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("SORRY, Quantity not found, Please check & try again.",
                        TELNOLOR_MDIParent.Heading_Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ntBox4.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Catch error....\n\n" + ex.Message, TELNOLOR_MDIParent.Heading_Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Normalises width to the 3-digit format on leaving the box; text that does not parse as a
        /// double, including an empty box, is replaced with 0.000.
        /// </summary>
        private void ntBox1_Leave(object sender, EventArgs e)
        {
            try
            {
                ntBox1.Text = Convert.ToDouble(ntBox1.Text).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit);
            }
            catch
            {
                ntBox1.Text = "0.000";
            }
        }

        /// <summary>
        /// Same normalisation as ntBox1_Leave, applied to thickness.
        /// </summary>
        private void ntBox2_Leave(object sender, EventArgs e)
        {
            try
            {
                ntBox2.Text = Convert.ToDouble(ntBox2.Text).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_3Digit);
            }
            catch
            {
                ntBox2.Text = "0.000";
            }
        }

        /// <summary>
        /// Slit size is parsed as a whole number, so text such as 12.5 fails the parse and is reset
        /// to 0 rather than rounded.
        /// </summary>
        private void ntBox3_Leave(object sender, EventArgs e)
        {
            try
            {
                ntBox3.Text = Convert.ToInt32(ntBox3.Text).ToString(TELNOLOR_MDIParent.Coils_StringRoundof_0Digit);
            }
            catch
            {
                ntBox3.Text = "0";
            }
        }

        /// <summary>
        /// Quantity is reformatted with the digit count held in label4. If either the box text or
        /// label4's text fails to parse, the box falls back to 0.000, which then fails the
        /// greater-than-zero check when saving.
        /// </summary>
        private void ntBox4_Leave(object sender, EventArgs e)
        {
            try
            {
                ntBox4.Text = TELNOLOR_Setting.ItemQuantity_Convert_With_Digit(Convert.ToDouble(ntBox4.Text),
                    Convert.ToInt32(label4.Text));
            }
            catch
            {
                ntBox4.Text = "0.000";
            }
        }
    }
}
