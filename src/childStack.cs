/*
 * Runs a sample-data entry form that pairs balance readings with sample Ids in a three-column
 * grid. A timer copies the balance's current weight into the weight box, and the Id box keeps the
 * latest Id. The button then writes both into the first grid row whose weight cell is still empty.
 * The grid is built in code after the designer layout and placed below the input strip. Its
 * handlers keep column 0 numbered from 1 and stamp column 1 of added rows with the latest Id.
 */
using System;
using System.Windows.Forms;

using System.Drawing;





#region  Referencias

using System.IO; using AL204;
using System.IO.Ports;//Declaración de puertos
using System.Net.NetworkInformation;

//Databases
using System.Data.Odbc;
using System.Data.OleDb;

//Grupo de Controles

using System.Data.SqlClient;//Database MSSQL con lenguaje c#

using System.Runtime.InteropServices;//Para usar libreria .dll


#endregion



namespace AL204
{
    public class childStack : Form
    {
        private MainContainer mc;
        /// <summary>
        /// Static, so every instance shares one grid; each constructor's dgridInit replaces it, and
        /// all handlers read this field rather than their sender.
        /// </summary>
        public static DataGridView dGrid;



        private Button btnBalanza;

        private TextBox txtPeso;
        private TextBox txtId;
        private Label label1;
        private Timer tmr;

        private TableLayoutPanel tlpStack;
        private Panel panelBalanza;
        private TableLayoutPanel tlpStackB;

        /// <summary>
        /// Latest text of the Id box, copied into column 1 of added rows and of each row the button
        /// fills; empty until the box is edited.
        /// </summary>
        private string LastId = "";

        private System.ComponentModel.IContainer components = null;

        public childStack(MainContainer m)
        {
            this.InitializeComponent();
            this.mc = m;
            this.dgridInit();
            // Needs a row at index 0 right after dgridInit, and gives it number 1 before any edit
            // has triggered renumbering.
            dGrid.Rows[0].Cells[0].Value = 1;
        }

        private void btnBalanza_Click(object sender, EventArgs e)
        {
            // First pass fills the first row with no weight yet; Row_Add runs before that row is
            // filled, so a spare row is appended as well.
            int c = dGrid.Rows.Count;
            for (int i = 0; i < c; i++)
            {
                if (dGrid.Rows[i].Cells[2].Value == null)
                {
                    this.Row_Add();
                    dGrid.Rows[i].Cells[2].Value = this.txtPeso.Text;
                    dGrid.Rows[i].Cells[1].Value = this.LastId;
                    return;
                }
            }
            // No empty weight cell was found, so a row is added and the search repeats over the
            // larger count.
            this.Row_Add();
            c = dGrid.Rows.Count;
            for (int i = 0; i < c; i++)
            {
                if (dGrid.Rows[i].Cells[2].Value == null)
                {
                    dGrid.Rows[i].Cells[2].Value = this.txtPeso.Text;
                    dGrid.Rows[i].Cells[1].Value = this.LastId;
                    return;
                }
            }


        }

        private void Row_Add()
        {
            dGrid.Rows.Add();
            // Stamps the last row with LastId, the same thing RowsAdded does for every addition.
            int e = dGrid.Rows.Count;
            dGrid.Rows[e - 1].Cells[1].Value = this.LastId;

        }

        /// <summary>
        /// Renumbers column 0 as 1, 2, 3 after any cell edit; the equality test also stops endless
        /// recursion, since each write to a cell raises this event again.
        /// </summary>
        private void dGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //Asigno número de fila
            int total = dGrid.Rows.Count;

            // Mono raises CellValueChanged even for an equal value, and for the new-row, which keeps
            // no value there, so only the other rows' changed numbers are set.
            for (int i = 0; i < total; i++)
                if (!dGrid.Rows[i].IsNewRow && !Equals(dGrid.Rows[i].Cells[0].Value, i + 1)) dGrid.Rows[i].Cells[0].Value = i + 1;
        }

        private void dGrid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            //Asigno número de fila
            int total = dGrid.Rows.Count;

            // Writes every row with no equality or new-row check, so deleting the second of rows
            // 1, 2, 3, 4 leaves 1, 2, 3.
            for (int i = 0; i < total; i++)
                dGrid.Rows[i].Cells[0].Value = i + 1;
        }

        private void dGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int c = dGrid.Rows.Count;
            // Runs for additions from Row_Add and from the user alike, tagging the last row with
            // LastId.
            dGrid.Rows[c - 1].Cells[1].Value = this.LastId;
        }

        private void txtId_TextChanged(object sender, EventArgs e)
        {
            this.LastId = this.txtId.Text;
            
        }

        private void Resise()
        {
            //get screen resolution (to set buttons anchors)
            int ancho = Screen.GetBounds(new Point(0, 0)).Width;
            // Scales each top-level control from a 1280 by 800 reference with integer division, so
            // X 100 on a 1920-wide screen becomes 100 * 1920 / 1280 = 150 and remainders are
            // dropped.
            int alto = Screen.GetBounds(new Point(0, 0)).Height;

            // recalculate width and height and locations for each controls in the form
            foreach (Control ctl in Controls)
            {
                //set new position of the control
                ctl.Location = new Point(ctl.Location.X * ancho / 1280, ctl.Location.Y * alto / 800);

                //set new width and height
                ctl.Width = ctl.Width * ancho / 1280;
                ctl.Height = ctl.Height * alto / 800;

            }
        }

        private void childStack_Load(object sender, EventArgs e)
        {
            // The balance is handed this form before it is connected on the port from the shared
            // parameters.
            Balance.SetInvoke(this);
            Balance.Connect(classAL202.parametros.BalancePort);

            LenguajeSet();


            tlpStackB.BackColor = classAL202.color;
            tlpStack.BackColor = classAL202.color;

        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            // Polls the balance on every tick of the designer timer, which starts enabled; the
            // text follows Convert.ToString under the current culture.
            this.txtPeso.Text = System.Convert.ToString(Balance.Weight);
        }

        private void LenguajeSet()
        {
            // Two independent checks; any other language keeps the designer's Spanish captions.
            if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
            {
                this.Text = "Introducción de datos de las muestras";

                btnBalanza.Text = "Balanza";

                dGrid.Columns[2].HeaderText = "Peso";

            }
            if (classAL202.parametros.leng == classAL202.Lenguaje.English)
            {
                this.Text = "Samples Data Input";

                btnBalanza.Text = "Balance";

                dGrid.Columns[2].HeaderText = "Weight";
            }
        }

        private void dgridInit()
        {
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();

            col1.HeaderText = "No.";
            col1.Name = "Column1";

            col2.HeaderText = "Id";
            col2.Name = "Column2";

            col3.HeaderText = "Peso";
            col3.Name = "Column3";


            dGrid = new DataGridView();
            dGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGrid.Columns.Add(col1);
            dGrid.Columns.Add(col2);
            dGrid.Columns.Add(col3);


            dGrid.Location = new System.Drawing.Point(0, 78);
            dGrid.Name = "dGrid";
            dGrid.Size = new System.Drawing.Size(293, 397);
            dGrid.TabIndex = 0;
            dGrid.CellValueChanged += new DataGridViewCellEventHandler(dGrid_CellValueChanged);
            dGrid.RowsAdded += new DataGridViewRowsAddedEventHandler(dGrid_RowsAdded);
            dGrid.UserDeletedRow += new DataGridViewRowEventHandler(dGrid_UserDeletedRow);

            dGrid.Dock = DockStyle.Fill;
            dGrid.Columns[0].Width = 50;
            dGrid.Columns[2].Width = 80;
            dGrid.BackgroundColor = classAL202.color;
            

            // Adding to tlpStack afterwards moves the grid, since a control has one parent; it
            // ends in column 0, row 1, the larger lower row below the input strip.
            Controls.Add(dGrid);
            tlpStack.Controls.Add(dGrid, 0, 1);

        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: an outer two-row table whose top cell holds a two-column strip with the
        /// Id and weight panel and the balance button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnBalanza = new System.Windows.Forms.Button();
            this.txtPeso = new System.Windows.Forms.TextBox();
            this.txtId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.tlpStack = new System.Windows.Forms.TableLayoutPanel();
            this.tlpStackB = new System.Windows.Forms.TableLayoutPanel();
            this.panelBalanza = new System.Windows.Forms.Panel();
            this.tlpStack.SuspendLayout();
            this.tlpStackB.SuspendLayout();
            this.panelBalanza.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBalanza
            // 
            this.btnBalanza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBalanza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBalanza.Location = new System.Drawing.Point(246, 3);
            this.btnBalanza.Name = "btnBalanza";
            this.btnBalanza.Size = new System.Drawing.Size(116, 62);
            this.btnBalanza.TabIndex = 1;
            this.btnBalanza.Text = "Balanza";
            this.btnBalanza.UseVisualStyleBackColor = true;
            this.btnBalanza.Click += new System.EventHandler(this.btnBalanza_Click);
            // 
            // txtPeso
            // 
            this.txtPeso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPeso.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPeso.Location = new System.Drawing.Point(30, 31);
            this.txtPeso.Name = "txtPeso";
            this.txtPeso.Size = new System.Drawing.Size(100, 26);
            this.txtPeso.TabIndex = 2;
            this.txtPeso.Text = "0,0000";
            // 
            // txtId
            // 
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtId.Location = new System.Drawing.Point(30, 1);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(100, 26);
            this.txtId.TabIndex = 3;
            this.txtId.TextChanged += new System.EventHandler(this.txtId_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Id";
            // 
            // tmr
            // 
            this.tmr.Enabled = true;
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // tlpStack
            // 
            this.tlpStack.BackColor = System.Drawing.Color.Black;
            this.tlpStack.ColumnCount = 1;
            this.tlpStack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStack.Controls.Add(this.tlpStackB, 0, 0);
            this.tlpStack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStack.Location = new System.Drawing.Point(0, 0);
            this.tlpStack.Name = "tlpStack";
            this.tlpStack.RowCount = 2;
            this.tlpStack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.54637F));
            this.tlpStack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.45364F));
            this.tlpStack.Size = new System.Drawing.Size(371, 399);
            this.tlpStack.TabIndex = 5;
            // 
            // tlpStackB
            // 
            this.tlpStackB.ColumnCount = 2;
            this.tlpStackB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStackB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStackB.Controls.Add(this.btnBalanza, 1, 0);
            this.tlpStackB.Controls.Add(this.panelBalanza, 0, 0);
            this.tlpStackB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStackB.Location = new System.Drawing.Point(3, 3);
            this.tlpStackB.Name = "tlpStackB";
            this.tlpStackB.RowCount = 1;
            this.tlpStackB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStackB.Size = new System.Drawing.Size(365, 68);
            this.tlpStackB.TabIndex = 7;
            // 
            // panelBalanza
            // 
            this.panelBalanza.Controls.Add(this.txtPeso);
            this.panelBalanza.Controls.Add(this.label1);
            this.panelBalanza.Controls.Add(this.txtId);
            this.panelBalanza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBalanza.Location = new System.Drawing.Point(3, 3);
            this.panelBalanza.Name = "panelBalanza";
            this.panelBalanza.Size = new System.Drawing.Size(176, 62);
            this.panelBalanza.TabIndex = 6;
            // 
            // childStack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 399);
            this.ControlBox = false;
            this.Controls.Add(this.tlpStack);
            this.Name = "childStack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Introducción de datos de las Muestras";
            this.Load += new System.EventHandler(this.childStack_Load);
            this.tlpStack.ResumeLayout(false);
            this.tlpStackB.ResumeLayout(false);
            this.panelBalanza.ResumeLayout(false);
            this.panelBalanza.PerformLayout();
            this.ResumeLayout(false);

        }


    }//Fin Clase principal
}
