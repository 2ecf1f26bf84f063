namespace NorsaTra
{
    partial class OpStock_RAW_Entry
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpStock_RAW_Entry));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.TELNOLOR_DataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TELNOLOR_DataSet = new TELNOLOR_DataSet();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtPicker1 = new SSTools.DTPicker();
            this.ctBox1 = new SSTools.CTBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.dgView1 = new SSTools.DGView();
            ((System.ComponentModel.ISupportInitialize)(this.TELNOLOR_DataTableBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TELNOLOR_DataSet)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).BeginInit();
            this.SuspendLayout();
            // 
            // TELNOLOR_DataTableBindingSource
            // 
            this.TELNOLOR_DataTableBindingSource.DataMember = "TELNOLOR_DataTable";
            this.TELNOLOR_DataTableBindingSource.DataSource = this.TELNOLOR_DataSet;
            // 
            // TELNOLOR_DataSet
            // 
            this.TELNOLOR_DataSet.DataSetName = "TELNOLOR_DataSet";
            this.TELNOLOR_DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel2.Controls.Add(this.dtPicker1);
            this.panel2.Controls.Add(this.ctBox1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 423);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1266, 82);
            this.panel2.TabIndex = 0;
            // 
            // dtPicker1
            // 
            this.dtPicker1.BackColor = System.Drawing.Color.White;
            this.dtPicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPicker1.Location = new System.Drawing.Point(943, 19);
            this.dtPicker1.Name = "dtPicker1";
            this.dtPicker1.Size = new System.Drawing.Size(27, 24);
            this.dtPicker1.TabIndex = 273;
            // 
            // ctBox1
            // 
            this.ctBox1.BackColor = System.Drawing.Color.White;
            this.ctBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctBox1.Location = new System.Drawing.Point(3, 20);
            this.ctBox1.Multiline = true;
            this.ctBox1.Name = "ctBox1";
            this.ctBox1.Size = new System.Drawing.Size(918, 59);
            this.ctBox1.TabIndex = 269;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 17);
            this.label3.TabIndex = 272;
            this.label3.Text = "Remarks / Notes :";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(927, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 29);
            this.label4.TabIndex = 271;
            this.label4.Text = "0.00";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(976, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 24);
            this.label2.TabIndex = 268;
            this.label2.Text = "Quantity";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(927, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 24);
            this.label1.TabIndex = 267;
            this.label1.Text = "Not use";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(1109, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(157, 82);
            this.button1.TabIndex = 18;
            this.button1.Text = "&a";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            this.dgView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgView1.Location = new System.Drawing.Point(0, 0);
            this.dgView1.Name = "dgView1";
            this.dgView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.dgView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgView1.Size = new System.Drawing.Size(1266, 421);
            this.dgView1.TabIndex = 1;
            this.dgView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView1_CellEnter);
            this.dgView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgView1_CellValidated);
            this.dgView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgView1_DataError);
            this.dgView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgView1_EditingControlShowing);
            this.dgView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgView1_KeyDown);
            // 
            // OpStock_RAW_Entry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1266, 505);
            this.Controls.Add(this.dgView1);
            this.Controls.Add(this.panel2);
            this.Name = "OpStock_RAW_Entry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OpStock_RAW_Entry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TELNOLOR_DataTableBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TELNOLOR_DataSet)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private SSTools.DGView dgView1;
        private System.Windows.Forms.BindingSource TELNOLOR_DataTableBindingSource;
        private TELNOLOR_DataSet TELNOLOR_DataSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private SSTools.CTBox ctBox1;
        private System.Windows.Forms.Label label2;
        private SSTools.DTPicker dtPicker1;
    }
}
