/*
 * Shows a read-only grid of rows from the Results table of an Access database, limited to dates
 * from two days before today to one day after. On Load the form sets that date window, fills the
 * grid through LeerTableResults, then applies column widths, number formats, sort modes, a
 * newest-first sort and localized headers. A timer that starts enabled checks the static
 * Actualizar flag on every tick. When the flag is true, the timer recomputes the window, reloads
 * the data and applies the same layout again.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AL204 {
    public class childDatos : Form {
        /// <summary>
        /// Static, so it can be read without an instance of the form; Load sets it to false.
        /// </summary>
        public static bool cerrada = true;
        /// <summary>
        /// Static request flag read on each timer tick; the tick clears it before reloading, so one
        /// request gives one reload.
        /// </summary>
        public static bool Actualizar;
        private DataGridView gridResults;
        private System.ComponentModel.IContainer components = null;
        DataSet ds;
        private System.Windows.Forms.Timer tmrUpdate;
        /// <summary>
        /// Offsets from DateTime.Today: if today is the 10th, desde is the 8th and hasta the 11th,
        /// both at midnight.
        /// </summary>
        private TimeSpan dias_antes;
        private TimeSpan dias_despues;
        private DateTime desde;
        private DateTime hasta;

        public childDatos() {
            InitializeComponent();
        }

        private void childDatos_Load(object sender, EventArgs e) {
            
            cerrada = false;
            dias_antes = new System.TimeSpan(2,0,0,0);
            dias_despues = new System.TimeSpan(1,0,0,0);
            desde = DateTime.Today-dias_antes;
            hasta = DateTime.Today+dias_despues;
            gridResults.Rows.Clear();
            this.LeerTableResults();
            // Column indices follow the SELECT order: 0 Id, 1 Fecha, 2 Peso, 3 Pmax, 4
            // Temperatura, 5 Resultado, 6 Crisol, 7 Presiones, and the last one is hidden.
            this.gridResults.Columns[0].Width = 130;
            this.gridResults.Columns[1].Width = 140;
            this.gridResults.Columns[2].Width = 80;
            this.gridResults.Columns[3].Width = 80;
            this.gridResults.Columns[4].Width = 90;
            this.gridResults.Columns[5].Width = 80;
            this.gridResults.Columns[6].Width = 80;
            this.gridResults.Columns[7].Visible = false;
            // Peso is shown with four decimals, while Pmax, Temperatura and Resultado are shown
            // with two.
            this.gridResults.Columns[2].DefaultCellStyle.Format = "0.0000";
            this.gridResults.Columns[3].DefaultCellStyle.Format = "0.00";
            this.gridResults.Columns[4].DefaultCellStyle.Format = "0.00";
            this.gridResults.Columns[5].DefaultCellStyle.Format = "0.00";
            this.gridResults.Font = new Font(this.gridResults.Font, FontStyle.Bold);
            this.gridResults.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
            this.gridResults.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            this.gridResults.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            this.gridResults.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
            this.gridResults.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
            this.gridResults.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;
            // Descending on Fecha puts the newest analysis at the top.
            this.gridResults.Sort(this.gridResults.Columns[1],ListSortDirection.Descending);
            this.gridResults.ScrollBars = ScrollBars.Vertical;
            this.gridResults.Refresh();
            LenguajeSet();
        }

        /// <summary>
        /// Each call builds a new DataSet and binds its table as the grid's DataSource, which
        /// regenerates the columns, so callers must reapply the layout afterwards. OleDb binds ?
        /// placeholders by position, so the first parameter added (desde) fills the lower BETWEEN
        /// bound and the second (hasta) fills the upper one, whatever their names. BETWEEN includes
        /// both bounds.
        /// </summary>
        private void LeerTableResults() {
            DataTable t;
            // The relative Data Source is resolved against the process's current working
            // directory.
            string connString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Resultados\datos.mdb;Persist Security Info=True";
            string query = ("SELECT        Id, Fecha, Peso , Pmax, Temperatura, Resultado,Crisol, Presiones\r\nFROM       Results WHERE Fecha BETWEEN ? AND ? ");
            var connection = new System.Data.OleDb.OleDbConnection(connString);
            System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(query, connection);
            adapter.SelectCommand.Parameters.Add("@Fecha", System.Data.OleDb.OleDbType.DBDate, 1).Value = desde;
            adapter.SelectCommand.Parameters.Add("@Fecha", System.Data.OleDb.OleDbType.DBDate, 1).Value = hasta;
            ds = new System.Data.DataSet();
            // FillSchema loads column types and keys from the source before Fill adds the rows.
            adapter.FillSchema(ds, SchemaType.Source, "Tabla");
            adapter.Fill(ds, "Tabla");
            t = ds.Tables["Tabla"];
            connection.Close();
            gridResults.DataSource = t;
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the grid can be updated here
        /// directly.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e) {
            if (Actualizar) {
                Actualizar = false;
                desde = DateTime.Today - dias_antes;
                hasta = DateTime.Today + dias_despues;
                LeerTableResults();

                // The new DataSource brings new columns, so Load's widths, hidden column, formats
                // and headers are applied again.
                this.gridResults.Columns[0].Width = 130;
                this.gridResults.Columns[1].Width = 140;
                this.gridResults.Columns[2].Width = 80;
                this.gridResults.Columns[3].Width = 80;
                this.gridResults.Columns[4].Width = 90;
                this.gridResults.Columns[5].Width = 80;
                this.gridResults.Columns[6].Width = 80;
                this.gridResults.Columns[7].Visible = false;
                this.gridResults.Columns[2].DefaultCellStyle.Format = "0.0000";
                this.gridResults.Columns[3].DefaultCellStyle.Format = "0.00";
                this.gridResults.Columns[4].DefaultCellStyle.Format = "0.00";
                this.gridResults.Columns[5].DefaultCellStyle.Format = "0.00";
                LenguajeSet();
                this.gridResults.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
                this.gridResults.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
                this.gridResults.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
                this.gridResults.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
                this.gridResults.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                this.gridResults.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;
                this.gridResults.Sort(this.gridResults.Columns[1], ListSortDirection.Descending);
                this.gridResults.Refresh();
            }
        }

        /// <summary>
        /// Scales each control from a 1280×800 design to the screen containing point (0,0). The
        /// code multiplies before it divides, so X = 640 on a 1920-wide screen becomes
        /// 640*1920/1280 = 960.
        /// </summary>
        private void Resise() {
            int w = Screen.GetBounds(new Point(0, 0)).Width;
            int h = Screen.GetBounds(new Point(0, 0)).Height;
            foreach (Control ctr in this.Controls) {
                ctr.Location = new Point(ctr.Location.X * w / 1280,ctr.Location.Y * h /800);
                ctr.Width = ctr.Width * w / 1280;
                ctr.Height = ctr.Height * h / 800;
            }
        }

        /// <summary>
        /// Only Español and English are handled. Any other value leaves the designer title and the
        /// database column names as headers. Column 0 (Id) keeps its field name in every case.
        /// </summary>
        private void LenguajeSet() {
            if (classAL202.parametros.leng == classAL202.Lenguaje.Español) {
                this.Text = "Últimos análisis realizados";
                gridResults.Columns[1].HeaderText = "Fecha";
                gridResults.Columns[2].HeaderText = "Peso";
                gridResults.Columns[3].HeaderText = "Pmax.";
                gridResults.Columns[4].HeaderText = "Temperatura";
                gridResults.Columns[5].HeaderText = "Resultado";
                gridResults.Columns[6].HeaderText = "Crisol";
            }
            if (classAL202.parametros.leng == classAL202.Lenguaje.English) {
                this.Text = "Last Analysis";
                gridResults.Columns[1].HeaderText = "Date";
                gridResults.Columns[2].HeaderText = "Weight";
                gridResults.Columns[3].HeaderText = "Pmax.";
                gridResults.Columns[4].HeaderText = "Temperature";
                gridResults.Columns[5].HeaderText = "Results";
                gridResults.Columns[6].HeaderText = "Crucible";
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposing the components container also disposes the timer, which was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Docks the read-only grid to fill the form, enables the timer and wires its Tick handler.
        /// It also wires the Load handler that performs the first query.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gridResults = new System.Windows.Forms.DataGridView();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).BeginInit();
            this.SuspendLayout();
            // 
            // gridResults
            // 
            this.gridResults.AllowUserToDeleteRows = false;
            this.gridResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridResults.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResults.Location = new System.Drawing.Point(0, 0);
            this.gridResults.Margin = new System.Windows.Forms.Padding(4);
            this.gridResults.Name = "gridResults";
            this.gridResults.ReadOnly = true;
            this.gridResults.RowHeadersWidth = 30;
            this.gridResults.Size = new System.Drawing.Size(1150, 326);
            this.gridResults.TabIndex = 10;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // childDatos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 326);
            this.ControlBox = false;
            this.Controls.Add(this.gridResults);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "childDatos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ULTIMOS ANALISIS REALIZADOS";
            this.Load += new System.EventHandler(this.childDatos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridResults)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
