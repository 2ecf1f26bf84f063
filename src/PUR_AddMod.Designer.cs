using System.Drawing;
using System.Windows.Forms;
using SSTools;

namespace NorsaTra
{
    partial class PUR_AddMod
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panel1 = new Panel { Dock = DockStyle.Top, Height = 252, BackColor = SystemColors.HotTrack };
            this.panel3 = new Panel { Dock = DockStyle.Top, Height = 150 };
            this.panel2 = new Panel { Dock = DockStyle.Fill };
            this.dgV_Second3 = new DGV_Second { Dock = DockStyle.Fill, RowHeadersVisible = false };
            this.dgView1 = new DGView { Dock = DockStyle.Top, Height = 200, RowHeadersVisible = false };
            this.dgV_Second1 = new DGV_Second { Dock = DockStyle.Fill, RowHeadersVisible = false };
            this.dgV_Second2 = new DGV_Second();
            this.panel3.Controls.Add(this.dgV_Second3);
            this.panel2.Controls.Add(this.dgV_Second1);
            this.panel2.Controls.Add(this.dgView1);
            this.panel2.Controls.Add(this.dgV_Second2);

            Place(this.ntBox1 = new NTBox(), "GRN / MRN No.", 0, 0);
            Place(this.dtPicker1 = new DTPicker(), "Date", 1, 0);
            Place(this.cbBox1 = new CBBox(), "Party", 2, 0);
            Place(this.cbBox2 = new CBBox { DropDownStyle = ComboBoxStyle.DropDownList }, "Nature", 3, 0);
            Place(this.ctBox10 = new CTBox(), "Bill No.", 0, 1);
            Place(this.dtPicker2 = new DTPicker(), "Bill Date", 1, 1);
            Place(this.ntBox4 = new NTBox(), "Bill Amount", 2, 1);
            Place(this.ctBox11 = new CTBox(), "Remarks", 3, 1);
            Place(this.ctBox1 = new CTBox(), "E-way Bill No.", 0, 2);
            Place(this.dtPicker3 = new DTPicker(), "E-way Bill Dt.", 1, 2);
            Place(this.ctBox4 = new CTBox(), "E-Invoice No.", 2, 2);
            Place(this.dtPicker4 = new DTPicker(), "E-Invoice Dt.", 3, 2);
            Place(this.ctBox8 = new CTBox(), "SAP Ref. No.", 0, 3);
            Place(this.ctBox12 = new CTBox(), "Order No.", 1, 3);
            Place(this.ctBox9 = new CTBox(), "DO / WO No.", 2, 3);
            Place(this.ctBox5 = new CTBox(), "Carrier", 3, 3);
            Place(this.ctBox6 = new CTBox(), "Bilty No.", 0, 4);
            Place(this.dtPicker5 = new DTPicker(), "Bilty Dt.", 1, 4);
            Place(this.ctBox7 = new CTBox(), "Vehicle", 2, 4);
            Place(this.ntBox7 = new NTBox(), "Addition", 0, 5);
            Place(this.ctBox2 = new CTBox(), "Addition for", 1, 5);
            Place(this.ntBox8 = new NTBox(), "Discount", 2, 5);
            Place(this.ctBox3 = new CTBox(), "Discount for", 3, 5);
            Place(this.ntBox9 = new NTBox(), "TCS-c Rate", 0, 6);
            Place(this.ntBox10 = new NTBox(), "TCS-c Value", 1, 6);
            Place(this.ntBox11 = new NTBox(), "TCS-h Rate", 2, 6);
            Place(this.ntBox12 = new NTBox(), "TCS-h Value", 3, 6);
            Place(this.label25 = Total(), "Taxable", 0, 7);
            Place(this.label31 = Total(), "I-GST", 1, 7);
            Place(this.label27 = Total(), "C-GST", 2, 7);
            Place(this.label29 = Total(), "S-GST", 3, 7);
            Place(this.label33 = Total(), "CESS1", 0, 8);
            Place(this.label35 = Total(), "CESS2", 1, 8);
            Place(this.label19 = Total(), "Round off", 2, 8);
            Place(this.label17 = Total(), "Grand Total", 3, 8);
            // hidden: the mode, the party code, the nature code and the last receipt's date
            this.label1 = new Label();
            this.label3 = new Label { Text = "0" };
            this.label18 = new Label { Text = "0" };
            this.dtPicker6 = new DTPicker();
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.label3, this.label18, this.dtPicker6 });
            this.button1 = new Button { Text = "&Save", Location = new Point(1165, 5), Size = new Size(95, 100), BackColor = SystemColors.Control };
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel1.Controls.Add(this.button1);

            this.ntBox1.Leave += new System.EventHandler(this.ntBox1_Leave);
            this.cbBox1.Enter += new System.EventHandler(this.cbBox1_Enter);
            this.cbBox1.SelectedIndexChanged += new System.EventHandler(this.cbBox1_SelectedIndexChanged);
            this.cbBox2.SelectedIndexChanged += new System.EventHandler(this.cbBox2_SelectedIndexChanged);
            this.dgV_Second3.DoubleClick += new System.EventHandler(this.dgV_Second3_DoubleClick);
            this.dgV_Second3.KeyDown += new KeyEventHandler(this.dgV_Second3_KeyDown);
            this.dgView1.CellValidated += new DataGridViewCellEventHandler(this.dgView1_CellValidated);
            this.dgV_Second1.CellValueChanged += new DataGridViewCellEventHandler(this.dgV_Second1_CellValueChanged);
            this.dgV_Second1.KeyDown += new KeyEventHandler(this.dgV_Second1_KeyDown);

            this.ClientSize = new Size(1266, 760);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "PUR_AddMod";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.PUR_AddMod_Load);
            this.ResumeLayout(false);
        }

        /// <summary>Puts a control with its caption on panel1, in one of four columns and nine rows.</summary>
        private void Place(Control control, string caption, int column, int row)
        {
            int x = 5 + column * 290, y = 5 + row * 27;
            this.panel1.Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(100, 20), ForeColor = Color.White });
            control.Location = new Point(x + 100, y);
            control.Size = new Size(180, 24);
            this.panel1.Controls.Add(control);
        }

        private static Label Total()
        {
            return new Label { Text = "0.00", BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleRight };
        }

        public Label label1;
        private Label label3, label17, label18, label19, label25, label27, label29, label31, label33, label35;
        private NTBox ntBox1, ntBox4, ntBox7, ntBox8, ntBox9, ntBox10, ntBox11, ntBox12;
        private CTBox ctBox1, ctBox2, ctBox3, ctBox4, ctBox5, ctBox6, ctBox7, ctBox8, ctBox9, ctBox10, ctBox11, ctBox12;
        private DTPicker dtPicker1, dtPicker2, dtPicker3, dtPicker4, dtPicker5, dtPicker6;
        private CBBox cbBox1, cbBox2;
        private DGView dgView1;
        private DGV_Second dgV_Second1, dgV_Second2, dgV_Second3;
        private Panel panel1, panel2, panel3;
        private Button button1;
    }
}
