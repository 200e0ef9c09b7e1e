/*
 * Runs a calibration screen that fits a cubic curve turning measured pressure into concentration,
 * using stored measurement results the user picks. On load it binds rows of the Results table of
 * an Access database to a grid, shows the stored coefficients, and snapshots the shared
 * calibration state in classAL202 so a discard can restore it. The first press of btnLin reads the
 * selected rows and the standard value, builds temperature-corrected pressure/concentration pairs
 * plus a blank point, sorts them, fits the cubic with alglib and plots it; the button then
 * switches to its apply state. A second press copies the coefficients into classAL202.parametros
 * and its XML table and writes that to disk, while btnCancel restores the snapshot instead. A
 * timer polls the grid selection to enable btnLin.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Data.OleDb;
using System.Data.Sql;
using System.Globalization;

namespace AL204
{
    public partial class linFrm : Form
    {
        /// <summary>
        /// Snapshot of the calibration state, taken in linFrm_Load and written back by
        /// btnCancel_Click. Its members are static, so the struct is never instantiated and one
        /// snapshot is shared by every linFrm.
        /// </summary>
        private struct OldParameters
        {
            public static double Coeff_calibracion_A;
            public static double Coeff_calibracion_B;
            public static double[] Coeficientes;
            
            public struct LinPoints
            {
                public static double[] presiones;
                public static double[] concs;
                public static int n;
            }
        }

        /// <summary>
        /// Parallel arrays: presiones[i] and ConcReal[i] form one calibration point. The 40 slots
        /// exceed the 16 points that btnLin_Click allows.
        /// </summary>
        private struct ParesOrdenados //pares ordenados
        {
            public double[] presiones;
            public double[] ConcReal;
        }

        ParesOrdenados pares = new ParesOrdenados();
        ParesOrdenados p = new ParesOrdenados();

        /// <summary>
        /// Set to false in linFrm_Load and to true in linFrm_FormClosed, so it tells whether a
        /// linFrm is open; being static, it can be read without an instance.
        /// </summary>
        public static bool cerrada = true;

        PointPairList puntos;
        private string configPath;

        double[] Abscisas;
        double[] Ordenadas;
        /// <summary>
        /// Number of points in pares, counting the blank added by ReadPatronesFromTable; the fit,
        /// the stored LinPoints and the plot read only this many entries.
        /// </summary>
        int Puntos;
        double dValor_Patron;
        /// <summary>
        /// Fitted coefficients from the highest power down: concentration = P1·x³ + P2·x² + P3·x +
        /// P4, where x is the pressure above the blank.
        /// </summary>
        double P1,P2,P3,P4;
        double RMS;

        /// <summary>
        /// valores_1 holds the measured points and valores_2 the fitted curve. ZedGraph keeps these
        /// list objects, so clearing or filling them changes what the graph draws.
        /// </summary>
        private PointPairList valores_1;
        private PointPairList valores_2;

        /// <summary>
        /// Display strings set by LenguajeSet. _linealizar and _aplicar are also compared with
        /// btnLin.Text to decide which of its two steps a click performs.
        /// </summary>
        private string _linealizar, _aplicar, _title, _presion, _concentracion, _curva, _puntos, msg1, msg2, msg3;
        

        /// <summary>
        /// Allocates the working buffers; the OldParameters arrays allocated here are replaced by
        /// the snapshot taken in linFrm_Load.
        /// </summary>
        public linFrm()
        {
            InitializeComponent();

            valores_2 = new PointPairList();
            puntos = new PointPairList();
            Abscisas = new double[30];
            Ordenadas = new double[30];
                         
            pares.ConcReal = new double[40];
            pares.presiones = new double[40];
            p.ConcReal = new double[40];
            p.presiones = new double[40];
            valores_1 = new PointPairList();
            valores_2 = new PointPairList();

            OldParameters.Coeficientes = new double[8];
            OldParameters.LinPoints.concs = new double[40];
            OldParameters.LinPoints.presiones = new double[40];
        }

        /// <summary>
        /// Order matters: LeerTableResults must bind the table before the column indices below
        /// exist, and LenguajeSet runs last because it sets _linealizar, which btnLin_Click
        /// compares with the button text.
        /// </summary>
        private void linFrm_Load(object sender, EventArgs e)
        {
            configPath = Application.StartupPath + "\\Config";
          
            cerrada = false;

            Grafico.PointValueEvent += new ZedGraphControl.PointValueHandler(MyPointValueHandler);
            
            valores_2.Clear();
            puntos.Clear();
            GraphClear(Grafico);

            LeerTableResults();

            // Indices follow the SELECT list in LeerTableResults: 1 Fecha, 2 Peso, 3 Pmax, 4
            // Temperatura, 5 Resultado, 6 Presiones.
            dataGridViewPatrones.Columns[6].Visible = false; //deberia ser la ultima 
            dataGridViewPatrones.Columns[1].Width = 130;
            dataGridViewPatrones.Columns[2].Width = 90;
            dataGridViewPatrones.Columns[3].Width = 90;
            dataGridViewPatrones.Columns[4].Width = 80;
            dataGridViewPatrones.Columns[5].Width = 80;
            dataGridViewPatrones.RowHeadersWidth = 30;
            dataGridViewPatrones.Columns[2].DefaultCellStyle.Format = "0.0000";
            dataGridViewPatrones.Columns[3].DefaultCellStyle.Format = "0.0000";
            dataGridViewPatrones.Columns[4].DefaultCellStyle.Format = "0.0000";
            dataGridViewPatrones.Columns[5].DefaultCellStyle.Format = "0.0000";
            dataGridViewPatrones.Font = new Font(dataGridViewPatrones.Font, FontStyle.Bold);

            dataGridViewPatrones.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewPatrones.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewPatrones.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewPatrones.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridViewPatrones.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;            
            // Newest results come first, sorted by the date column.
            dataGridViewPatrones.Sort(dataGridViewPatrones.Columns[1], ListSortDirection.Descending);

            if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
            {
                dGridCoefs.Columns[0].HeaderText = "Coeficientes";
                dGridCoefs.Columns[1].HeaderText = "Polinomio cúbico";
            }

            if (classAL202.parametros.leng == classAL202.Lenguaje.English)
            {
                dGridCoefs.Columns[0].HeaderText = "Coefficients";
                dGridCoefs.Columns[1].HeaderText = "cubic Polynomial";
            }


            dGridCoefs.Columns[0].Width = 90;
            dGridCoefs.Columns[1].Width = 280;
            dGridCoefs.Font = new Font(dGridCoefs.Font, FontStyle.Bold);
            // Five rows: four coefficients and the RMS error. dGridCoef_Update writes to these
            // fixed row positions, so the rows must exist before any fit.
            DataGridViewRow row0 = new DataGridViewRow();
            DataGridViewRow row1 = new DataGridViewRow();
            DataGridViewRow row2 = new DataGridViewRow();
            DataGridViewRow row3 = new DataGridViewRow();
            DataGridViewRow row4 = new DataGridViewRow();
            
            dGridCoefs.Rows.Add(row0);
            dGridCoefs.Rows.Add(row1);
            dGridCoefs.Rows.Add(row2);
            dGridCoefs.Rows.Add(row3);
            dGridCoefs.Rows.Add(row4);

            // Labels name the power of each term: the row labelled P3 holds Coeficientes[0], the
            // cubic coefficient, and the row labelled P0 holds the constant.
            dGridCoefs.Rows[0].Cells[0].Value = "P3";
            dGridCoefs.Rows[1].Cells[0].Value = "P2";
            dGridCoefs.Rows[2].Cells[0].Value = "P1";
            dGridCoefs.Rows[3].Cells[0].Value = "P0";
            dGridCoefs.Rows[4].Cells[0].Value = "RMS";

            dGridCoefs.Rows[0].Cells[1].Value = classAL202.parametros.Coeficientes[0];
            dGridCoefs.Rows[1].Cells[1].Value = classAL202.parametros.Coeficientes[1];
            dGridCoefs.Rows[2].Cells[1].Value = classAL202.parametros.Coeficientes[2];
            dGridCoefs.Rows[3].Cells[1].Value = classAL202.parametros.Coeficientes[3];
            dGridCoefs.Rows[4].Cells[1].Value = classAL202.parametros.Cubic_RMS;

            
            // Snapshot for btnCancel_Click. The LinPoints arrays are cloned because btnLin_Click
            // overwrites parametros.LinPoints element by element; Coeficientes is assigned by
            // reference, so the snapshot and parametros share that array.
            OldParameters.Coeff_calibracion_A = classAL202.parametros.Coeff_calibracion_A;
            OldParameters.Coeff_calibracion_B = classAL202.parametros.Coeff_calibracion_B;
            OldParameters.Coeficientes = classAL202.parametros.Coeficientes;            
            OldParameters.LinPoints.concs = (double[])classAL202.parametros.LinPoints.concs.Clone();
            OldParameters.LinPoints.presiones = (double[])classAL202.parametros.LinPoints.presiones.Clone();
            OldParameters.LinPoints.n = classAL202.parametros.LinPoints.n;          
            
             LenguajeSet();
        }

        
            /// <summary>
            /// Toggles the graph between its designer size and filling the client area, with a
            /// width of 500 as the switch: at the designer width of 421 the first call enlarges it,
            /// and the next call restores 420 by 440.
            /// </summary>
            private void SetSize()
            {
                if (Grafico.Width < 500)
                {
                    // Leave a small margin around the outside of the control
                    Grafico.Location = new System.Drawing.Point(10, 10);

                    // Increase the size of the ZedGraph control
                    Grafico.Size = new System.Drawing.Size(ClientRectangle.Width - 20,
                                                ClientRectangle.Height - 20);
                    Grafico.BringToFront();
                }
                else
                {
                    Grafico.Location = new System.Drawing.Point(12, 12);
                    Grafico.Size = new System.Drawing.Size(420, 440);
                    Grafico.Show();
                }
            }

        //Create Graph
            private void CreateGraph(ZedGraphControl zg1)
            {
                // Adds curves without removing existing ones, so callers clear the pane first, as
                // btnLin_Click does through GraphClear before Graficar. AxisChange rescales the
                // axes to the new data.
                GraphPane myPane = zg1.GraphPane;

                myPane.Title.Text = _title;                
                myPane.XAxis.Title.Text = _presion;
                myPane.YAxis.Title.Text = _concentracion;

                Grafico.IsShowPointValues = true;

                LineItem line1 = myPane.AddCurve("Cubic", valores_2, Color.Red, SymbolType.None);
                LineItem line2 = myPane.AddCurve(_puntos, valores_1,Color.Transparent, SymbolType.Circle);
                line2.Symbol.Border.Color = Color.Black;

                myPane.XAxis.MajorGrid.IsVisible = true;
                myPane.XAxis.MinorGrid.IsVisible = true;
                myPane.YAxis.MajorGrid.IsVisible = true;
                myPane.YAxis.MinorGrid.IsVisible = true;
                myPane.XAxis.MajorGrid.Color = Color.LightGray;
                myPane.XAxis.MinorGrid.Color = Color.LightGray;
                myPane.YAxis.MajorGrid.Color = Color.LightGray;
                myPane.YAxis.MinorGrid.Color = Color.LightGray;

                zg1.AxisChange();
            }

            private void Graph_Load(object sender, EventArgs e)
            {
                CreateGraph(Grafico);         
            }

            /// <summary>
            /// Removes the curves only; the point lists keep their contents, and Invalidate queues
            /// a repaint.
            /// </summary>
            private void GraphClear(ZedGraphControl zg1)
            {
                GraphPane myPane = zg1.GraphPane;
                myPane.CurveList.Clear();
                zg1.AxisChange();
                zg1.Invalidate();
            }

            /// <summary>
            /// Tooltip of a point of the graph: its pressure and concentration.
            /// </summary>
            private string MyPointValueHandler(ZedGraphControl control, GraphPane pane, CurveItem curve, int iPt)
            {
                PointPair pt = curve[iPt];
                return _presion + ": " + pt.X.ToString("0.00") + "   " + _concentracion + ": " + pt.Y.ToString("0.0000");
            }

            /// <summary>
            /// Each double click switches the graph between normal and enlarged size; see SetSize.
            /// </summary>
            private void Grafico_MouseDoubleClick(object sender, MouseEventArgs e)
            {
                SetSize();
            }

            private void linFrm_FormClosed(object sender, FormClosedEventArgs e)
            {
                cerrada = true;
            }

            /// <summary>
            /// Double clicking the form background closes it, which also sets cerrada through
            /// linFrm_FormClosed.
            /// </summary>
            private void linFrm_DoubleClick(object sender, EventArgs e)
            {
                this.Close();
            }
          
        /// <summary>
        /// Polls every 300 ms. btnLin is enabled only with two or more selected rows, which
        /// together with the blank gives at least three points. The same check applies while the
        /// button shows the apply text.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            if (dataGridViewPatrones.SelectedRows.Count > 1) btnLin.Enabled = true; else btnLin.Enabled = false;

        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills pares from the selected grid rows, one point per row, then places the blank after
        /// them at index Count: concentration 0 at pressure Blanco_A. Cells 2, 3 and 4 hold weight,
        /// pressure and temperature, and the (double) casts require those cells to hold boxed
        /// doubles.
        /// </summary>
        private void ReadPatronesFromTable()
        {
            double T;
            DataGridViewSelectedRowCollection rowCollection = dataGridViewPatrones.SelectedRows;
            Puntos = rowCollection.Count + 1;

            for (int Fila=0; Fila < rowCollection.Count; Fila++)
            {
                T = (double)rowCollection[Fila].Cells[4].Value;
                // Temperature correction of the pressure: both branches scale it by 1 - (T -
                // T0)·kT. With T0 = 20, kT = 0.01 and T = 25, a pressure of 100 becomes 95; at T =
                // 15 it becomes 105.
                if (T >= classAL202.Termicos.T0)
                    pares.presiones[Fila] = (double)rowCollection[Fila].Cells[3].Value * (1 - (T - classAL202.Termicos.T0) * classAL202.Termicos.kT);
                else
                    pares.presiones[Fila] = (double)rowCollection[Fila].Cells[3].Value * (1 + (classAL202.Termicos.T0 - T) * classAL202.Termicos.kT);

                // Real concentration of the standard is the entered standard value times the row's
                // weight, so dValor_Patron must be parsed before this runs.
                pares.ConcReal[Fila] = dValor_Patron * Convert.ToDouble(rowCollection[Fila].Cells[2].Value);
            }
            pares.ConcReal[rowCollection.Count] = 0;
            pares.presiones[rowCollection.Count] = classAL202.parametros.Blanco_A;
            
        }

        /// <summary>
        /// Loads results newer than 10000 days before today (240000 hours / 24) into the grid.
        /// FillSchema before Fill gives the DataTable the source column types, so grid cells carry
        /// typed values rather than strings.
        /// </summary>
        private void LeerTableResults()
        {
            DataSet DtSet;
            DataTable DtTable;

            TimeSpan ts = new TimeSpan(240000, 0, 0);
            DateTime Dtfrom = DateTime.Today;
            Dtfrom = Dtfrom - ts;
            // see http://msdn.microsoft.com/en-us/library/ch92fbc1(v=vs.85).aspx
            Dtfrom = DateTime.Parse(Dtfrom.ToString());

            DateTime Dtto = DateTime.Today;
            Dtto = DateTime.Parse(Dtto.ToString());
            

          // The relative Data Source is resolved against the process's current directory, not
          // against configPath.
          string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Resultados\\datos.mdb;Persist Security Info=True";
                        
            string SQL = @"SELECT        Id, Fecha, Peso , Pmax   , Temperatura, Resultado, Presiones
FROM       Results WHERE Fecha > ? ";

            OleDbConnection con = new OleDbConnection(connection);
            OleDbDataAdapter da = new OleDbDataAdapter(SQL, con);
            // OLE DB binds ? placeholders by position, so the parameter name plays no part; this
            // single parameter fills the single ?.
            da.SelectCommand.Parameters.Add("@Fecha", OleDbType.DBDate, 1).Value = Dtfrom;
           
            DtSet = new DataSet();
            da.FillSchema(DtSet, SchemaType.Source, "Tabla");
            da.Fill(DtSet, "Tabla");

            DtTable = DtSet.Tables["Tabla"];
            con.Close();

            dataGridViewPatrones.DataSource = DtTable;
        }

        /// <summary>
        /// Sorts the first puntos pairs by ascending pressure and swaps both arrays together, so
        /// each concentration stays with its pressure. For pressures 30, 10, 20 the passes give 10,
        /// 30, 20 and then 10, 20, 30.
        /// </summary>
        private void OrdenarPares(int puntos)
        {
            double P, Conc;
            for (int i = 0; i < puntos-1; i++)
            {
                for (int n = i + 1; n < puntos; n++)
                {
                    if (pares.presiones[n] < pares.presiones[i])
                    {
                        Conc = pares.ConcReal[n];
                        P = pares.presiones[n];
                        pares.ConcReal[n] = pares.ConcReal[i];
                        pares.presiones[n] = pares.presiones[i];
                        pares.ConcReal[i] = Conc;
                        pares.presiones[i] = P;
                    }
                }
            }
        }

        /// <summary>
        /// Plots the points and the fitted polynomial evaluated only at those same pressures, so
        /// the curve is a polyline through Puntos points. It uses pares.presiones as stored,
        /// without adding Blanco_A back.
        /// </summary>
        private void Graficar_puntos_()
        {
            valores_2.Clear();
            puntos.Clear();

            GraphPane myPane = Grafico.GraphPane;
            myPane.Title.Text = _title;  
            myPane.XAxis.Title.Text = _presion;
            myPane.YAxis.Title.Text = _concentracion;

            GraphClear(Grafico);

            Grafico.IsShowPointValues = true;

            for (int i = 0; i < Puntos; i++)
            {                
                puntos.Add(pares.presiones[i], pares.ConcReal[i]);
                valores_2.Add(pares.presiones[i], P1 * Math.Pow(pares.presiones[i] , 3)
                                                + P2 * Math.Pow(pares.presiones[i] , 2)
                                                + P3 * pares.presiones[i] + P4);
            }
            LineItem line1 = myPane.AddCurve(_curva, valores_2, Color.Blue, SymbolType.Circle);            
            line1.Symbol.Type = SymbolType.None;
            line1.Line.Width = 2;

            LineItem line2 = myPane.AddCurve(_puntos, puntos, Color.Transparent, SymbolType.Circle);
            line2.Symbol.Border.Color = Color.Black;
            
            Grafico.AxisChange();
            Grafico.Refresh();

        }
        /// <summary>
        /// Fills valores_2 with the fitted curve and valores_1 with the points, both shifted back
        /// to absolute pressure by adding Blanco_A. It then draws them and calls SetSize, which
        /// toggles the graph's size.
        /// </summary>
        private void Graficar()
        {
            double Conc = 0;
            double P = 0;
            double increm  = 1;

            // The polynomial takes pressure relative to the blank, so each value is plotted at P +
            // Blanco_A, from the blank on. 1300 steps of 1 set the curve's extent.
            for (int i = 0; i < 1300; i++)
            {
                Conc = P1 * Math.Pow(P, 3) + P2 * Math.Pow(P, 2) + P3 * P + P4;
                valores_2.Add(P + classAL202.parametros.Blanco_A, Conc);
                P += increm;
            }

            // Index 0 is skipped and the point (Blanco_A, 0) is added in its place; after sorting,
            // index 0 holds the lowest pressure.
            valores_1.Add(classAL202.parametros.Blanco_A, 0);
            for (int i = 1; i < Puntos; i++)
            {
                Conc = pares.ConcReal[i];
                P = pares.presiones[i] +classAL202.parametros.Blanco_A;
                valores_1.Add(P, Conc);
            }

            CreateGraph(Grafico);
            SetSize();
        }
        /// <summary>
        /// A two-step button chosen by its text. With the linearize text it fits and previews a new
        /// curve and changes parametros.LinPoints and Coeff_calibracion_A at once; with the apply
        /// text it stores the coefficients and writes them to disk.
        /// </summary>
        private void btnLin_Click(object sender, EventArgs e)
        {
            if (btnLin.Text == _linealizar)
            {
                if (txtPatron.Text == "")
                {
                    MessageBox.Show(msg1);
                }
                else
                {
                    try
                    {
                        // Commas become points and the text is parsed as en-US, so "1,5" and "1.5"
                        // both give 1.5, while "1,000.5" becomes "1.000.5", fails and shows msg2.
                        dValor_Patron = Convert.ToDouble(txtPatron.Text.Replace(',', '.'), CultureInfo.CreateSpecificCulture("en-US"));
                    }
                    catch
                    {
                        MessageBox.Show(msg2);
                        return;
                    }

                    // The blank adds one point, so the limit of 16 allows at most 15 selected
                    // standards, as msg3 states. It is checked before the points are read into
                    // their 40-slot arrays.
                    if (dataGridViewPatrones.SelectedRows.Count + 1 > 16)
                    {
                        MessageBox.Show(msg3);
                        return;
                    }

                    ReadPatronesFromTable();

                    classAL202.parametros.Coeff_calibracion_A = 1;
                    configPath = Application.StartupPath + "\\Config";

                    // Sorting runs on absolute pressures, then the blank pressure is subtracted
                    // from every point, so the blank itself becomes x = 0 with concentration 0.
                    OrdenarPares(Puntos);
                    for (int i = 0; i < Puntos; i++)
                        pares.presiones[i] = pares.presiones[i] - classAL202.parametros.Blanco_A;

                    alglib.polynomialfitreport cubic;
                    alglib.barycentricinterpolant bary;
                    double[] pows;
                    int info;
                    // polynomialfit with 4 basis functions gives a least-squares cubic, and
                    // polynomialbar2pow returns its power-basis coefficients with the constant at
                    // pows[0]. With fewer than three points the stored coefficients and RMS are
                    // reused.
                    if (Puntos >= 3)
                    {
                        alglib.polynomialfit(pares.presiones, pares.ConcReal, Puntos, 4, out info, out bary, out cubic);
                        alglib.polynomialbar2pow(bary, out pows);
                        P1 = pows[3];
                        P2 = pows[2];
                        P3 = pows[1];
                        P4 = pows[0];
                        RMS = cubic.rmserror;
                    }
                    else
                    {
                        P1 = classAL202.parametros.Coeficientes[0];
                        P2 = classAL202.parametros.Coeficientes[1];
                        P3 = classAL202.parametros.Coeficientes[2];
                        P4 = classAL202.parametros.Coeficientes[3];
                        RMS = classAL202.parametros.Cubic_RMS;
                    }

                    // LinPoints receives the blank-relative pressures. These writes happen before
                    // apply, and btnCancel_Click restores them from the snapshot.
                    classAL202.parametros.LinPoints.n = Puntos;
                    for (int i = 0; i < Puntos; i++)
                    {
                        classAL202.parametros.LinPoints.concs[i] = pares.ConcReal[i];
                        classAL202.parametros.LinPoints.presiones[i] = pares.presiones[i];
                    }

                    dGridCoef_Update();

                    // The lists are cleared and the old curves removed before Graficar, because
                    // CreateGraph only adds curves.
                    valores_1.Clear();
                    valores_2.Clear();
                    GraphClear(Grafico);
                    Graficar();

                    btnLin.Text = _aplicar;
                    btnCancel.Visible = true;
                }
            }
            else
            {
                // Copies the previewed fit into parametros and into row 0 of the XML parameter
                // table, columns 11 to 15. It then writes the table to Config\Aplicaciones under
                // the name held in column 33, and only after that calls Read_params_from_disk on
                // the same folder.
                classAL202.parametros.Coeficientes[0] = P1;
                classAL202.parametros.Coeficientes[1] = P2;
                classAL202.parametros.Coeficientes[2] = P3;
                classAL202.parametros.Coeficientes[3] = P4;
                classAL202.parametros.Cubic_RMS = RMS;

                classAL202.XML_params.Tables[0].Rows[0][11] =P1;
                classAL202.XML_params.Tables[0].Rows[0][12] = P2;
                classAL202.XML_params.Tables[0].Rows[0][13] =P3;
                classAL202.XML_params.Tables[0].Rows[0][14] =P4;
                classAL202.XML_params.Tables[0].Rows[0][15] = RMS;

                string fileName = classAL202.XML_params.Tables[0].Rows[0][33].ToString();
                classAL202.XML_params.WriteXml(configPath +"\\Aplicaciones\\"+fileName+ ".xml");
               
                classAL202.Read_params_from_disk(configPath + "\\Aplicaciones");
                
                // Back to the linearize state; btnLin stays disabled until the timer sees two or
                // more selected rows again.
                dataGridViewPatrones.ClearSelection();
                btnCancel.Visible = false;
                btnLin.Text = _linealizar;
            }
        }

        /// <summary>
        /// Discards a preview by writing back the snapshot taken in linFrm_Load and returning
        /// btnLin to its linearize state.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            dataGridViewPatrones.ClearSelection();

            btnCancel.Visible = false;
            btnLin.Text = _linealizar;
            classAL202.parametros.Coeff_calibracion_A = OldParameters.Coeff_calibracion_A;
            classAL202.parametros.Coeficientes= OldParameters.Coeficientes;            
            classAL202.parametros.LinPoints.concs = (double[])OldParameters.LinPoints.concs.Clone();
            classAL202.parametros.LinPoints.presiones = (double[])OldParameters.LinPoints.presiones.Clone();
            classAL202.parametros.LinPoints.n = OldParameters.LinPoints.n;
        }


        /// <summary>
        /// Writes P1 to P4 and RMS into the five rows created in linFrm_Load, highest power first.
        /// </summary>
        private void dGridCoef_Update()
        {
            dGridCoefs.Rows[0].Cells[1].Value = P1;
            dGridCoefs.Rows[1].Cells[1].Value = P2;
            dGridCoefs.Rows[2].Cells[1].Value = P3;
            dGridCoefs.Rows[3].Cells[1].Value = P4;
            dGridCoefs.Rows[4].Cells[1].Value = RMS;
        }

        /// <summary>
        /// Sets the display strings for the two handled languages; any other value of leng changes
        /// nothing. msg3 states the same limit of 15 standards that btnLin_Click enforces.
        /// </summary>
        private void LenguajeSet()
        {
            if (classAL202.parametros.leng ==classAL202.Lenguaje.Español)
            {
                this.Text = "Formulario de Linealización del Equipo";
                label1.Text = "Valor del Patrón";
                _linealizar = "Linealizar";
                btnLin.Text = _linealizar;
                _aplicar = "Aplicar";
                btnCancel.Text = "Descartar";
                _title = "Curva de Linealización";
                _presion = "Presión, mBares";
                _concentracion = "Concentración Al, %";
                _curva = "Curva";
                _puntos = "Puntos";
                msg3 = "No se puede linearizar con más de 15 patrones ";
                msg2 = "Error de datos en el valor del Patrón";
                msg1 = "Introduzca el valor del Patrón";
                dataGridViewPatrones.Columns[1].HeaderText = "Fecha";
                dataGridViewPatrones.Columns[2].HeaderText = "Peso";
                dataGridViewPatrones.Columns[3].HeaderText = "Presion";
                dataGridViewPatrones.Columns[4].HeaderText = "Temperatura";
                dataGridViewPatrones.Columns[5].HeaderText = "Resultado";
            }
            if (classAL202.parametros.leng == classAL202.Lenguaje.English)
            {
                this.Text = "Linearization Form";
                label1.Text = "Standard Value";
                _linealizar = "Linearize";
                btnLin.Text = _linealizar;
                _aplicar = "Apply";
                btnCancel.Text = "Discard";
                _title = "Linearization Curve";
                _presion = "Pressure, mBars";
                _concentracion = "Al Concentration, %";
                _curva = "Curve";
                _puntos = "Points";
                msg3 = "The number of Standards must  be less than 16 ";
                msg2 = "Data Input Error";
                msg1 = "Enter a Standard Value";
                dataGridViewPatrones.Columns[1].HeaderText = "Date";
                dataGridViewPatrones.Columns[2].HeaderText = "Weight";
                dataGridViewPatrones.Columns[3].HeaderText = "Pmax";
                dataGridViewPatrones.Columns[4].HeaderText = "Temperature";
                dataGridViewPatrones.Columns[5].HeaderText = "Result";
            }
        }

    }
}
