namespace NorsaTra
{
    partial class OpStock_RAW_Register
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpStock_RAW_Register));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctBox8 = new SSTools.CTBox();
            this.ctBox7 = new SSTools.CTBox();
            this.button1 = new System.Windows.Forms.Button();
            this.ctBox6 = new SSTools.CTBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ctBox5 = new SSTools.CTBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctBox4 = new SSTools.CTBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctBox2 = new SSTools.CTBox();
            this.ctBox3 = new SSTools.CTBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctBox1 = new SSTools.CTBox();
            this.dgView1 = new SSTools.DGView();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel1.Controls.Add(this.ctBox8);
            this.panel1.Controls.Add(this.ctBox7);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.ctBox6);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ctBox5);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.ctBox4);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ctBox2);
            this.panel1.Controls.Add(this.ctBox3);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ctBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 455);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1266, 50);
            this.panel1.TabIndex = 3;
            // 
            // ctBox8
            // 
            this.ctBox8.BackColor = System.Drawing.Color.White;
            this.ctBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox8.Location = new System.Drawing.Point(1102, 13);
            this.ctBox8.Name = "ctBox8";
            this.ctBox8.Size = new System.Drawing.Size(31, 24);
            this.ctBox8.TabIndex = 287;
            this.ctBox8.TextChanged += new System.EventHandler(this.ctBox8_TextChanged);
            // 
            // ctBox7
            // 
            this.ctBox7.BackColor = System.Drawing.Color.White;
            this.ctBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox7.Location = new System.Drawing.Point(1025, 13);
            this.ctBox7.Name = "ctBox7";
            this.ctBox7.Size = new System.Drawing.Size(74, 24);
            this.ctBox7.TabIndex = 286;
            this.ctBox7.TextChanged += new System.EventHandler(this.ctBox7_TextChanged);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(1213, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(53, 50);
            this.button1.TabIndex = 285;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ctBox6
            // 
            this.ctBox6.BackColor = System.Drawing.Color.White;
            this.ctBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox6.Location = new System.Drawing.Point(983, 13);
            this.ctBox6.Name = "ctBox6";
            this.ctBox6.Size = new System.Drawing.Size(39, 24);
            this.ctBox6.TabIndex = 283;
            this.ctBox6.TextChanged += new System.EventHandler(this.ctBox6_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.Window;
            this.label6.Location = new System.Drawing.Point(921, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 20);
            this.label6.TabIndex = 284;
            this.label6.Text = "Coil No.";
            // 
            // ctBox5
            // 
            this.ctBox5.BackColor = System.Drawing.Color.White;
            this.ctBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox5.Location = new System.Drawing.Point(813, 13);
            this.ctBox5.Name = "ctBox5";
            this.ctBox5.Size = new System.Drawing.Size(74, 24);
            this.ctBox5.TabIndex = 281;
            this.ctBox5.TextChanged += new System.EventHandler(this.ctBox5_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.Window;
            this.label5.Location = new System.Drawing.Point(749, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 20);
            this.label5.TabIndex = 282;
            this.label5.Text = "Slit Size";
            // 
            // ctBox4
            // 
            this.ctBox4.BackColor = System.Drawing.Color.White;
            this.ctBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox4.Location = new System.Drawing.Point(647, 13);
            this.ctBox4.Name = "ctBox4";
            this.ctBox4.Size = new System.Drawing.Size(74, 24);
            this.ctBox4.TabIndex = 279;
            this.ctBox4.TextChanged += new System.EventHandler(this.ctBox4_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.Window;
            this.label4.Location = new System.Drawing.Point(595, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 20);
            this.label4.TabIndex = 280;
            this.label4.Text = "Grade";
            // 
            // ctBox2
            // 
            this.ctBox2.BackColor = System.Drawing.Color.White;
            this.ctBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox2.Location = new System.Drawing.Point(356, 13);
            this.ctBox2.Name = "ctBox2";
            this.ctBox2.Size = new System.Drawing.Size(74, 24);
            this.ctBox2.TabIndex = 274;
            this.ctBox2.TextChanged += new System.EventHandler(this.ctBox2_TextChanged);
            // 
            // ctBox3
            // 
            this.ctBox3.BackColor = System.Drawing.Color.White;
            this.ctBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox3.Location = new System.Drawing.Point(500, 13);
            this.ctBox3.Name = "ctBox3";
            this.ctBox3.Size = new System.Drawing.Size(74, 24);
            this.ctBox3.TabIndex = 276;
            this.ctBox3.TextChanged += new System.EventHandler(this.ctBox3_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 278;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(458, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 20);
            this.label3.TabIndex = 277;
            this.label3.Text = "Heat";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(307, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 275;
            this.label2.Text = "Batch";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(76, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.TabIndex = 273;
            this.label1.Text = "ITEMs";
            // 
            // ctBox1
            // 
            this.ctBox1.BackColor = System.Drawing.Color.White;
            this.ctBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox1.Location = new System.Drawing.Point(132, 13);
            this.ctBox1.Name = "ctBox1";
            this.ctBox1.Size = new System.Drawing.Size(151, 24);
            this.ctBox1.TabIndex = 270;
            this.ctBox1.TextChanged += new System.EventHandler(this.ctBox1_TextChanged);
            // 
            // dgView1
            // 
            this.dgView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgView1.BackgroundColor = System.Drawing.Color.DeepSkyBlue;
            this.dgView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DarkBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgView1.Location = new System.Drawing.Point(24, 6);
            this.dgView1.Name = "dgView1";
            this.dgView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.dgView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgView1.Size = new System.Drawing.Size(839, 443);
            this.dgView1.TabIndex = 0;
            this.dgView1.DoubleClick += new System.EventHandler(this.dgView1_DoubleClick);
            this.dgView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgView1_KeyDown);
            // 
            // reportViewer1
            // 
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = null;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "NorsaTra.PUR_RegisterEntry.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(879, 6);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(375, 443);
            this.reportViewer1.TabIndex = 1;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.reportViewer1);
            this.panel2.Controls.Add(this.dgView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1266, 455);
            this.panel2.TabIndex = 4;
            // 
            // OpStock_RAW_Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1266, 505);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "OpStock_RAW_Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OpStock_RAW_Register_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private SSTools.DGView dgView1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Panel panel2;
        private SSTools.CTBox ctBox1;
        private System.Windows.Forms.Label label3;
        private SSTools.CTBox ctBox3;
        private System.Windows.Forms.Label label2;
        private SSTools.CTBox ctBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SSTools.CTBox ctBox4;
        private System.Windows.Forms.Label label4;
        private SSTools.CTBox ctBox5;
        private System.Windows.Forms.Label label5;
        private SSTools.CTBox ctBox6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private SSTools.CTBox ctBox8;
        private SSTools.CTBox ctBox7;
    }
}
