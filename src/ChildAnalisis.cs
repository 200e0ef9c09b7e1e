/*
 * Runs one crucible's analysis on the instrument through a chain of one-shot WinForms timers. It
 * plots circuit pressure on a ZedGraph chart and saves the finished result to an Access table.
 * btnStart_Click takes the first queued sample and CondicionesIniciales starts the blank phase;
 * tmrBlanco then hands off to tmrOffset, which starts sampling and reagent dosing once the pump is
 * free. tmrAnalisis, or the finish button, computes and stores the result, then tmrLimpia,
 * tmrDespresuracion and tmrSosaRW purge the circuit and release the crucible. Pump and crucible
 * ownership is shared with other windows through static flags on classAL202, and tmrWatch, which
 * runs all the time, reacts to them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using System.Data.OleDb;
using System.Reflection;

namespace AL204
{
    /// <summary>
    /// Each instance serves the crucible chosen by Crisol; two open instances coordinate only
    /// through the shared Bomba_busy, crucible busy and over-pressure flags in classAL202.
    /// </summary>
    public class childAnalisis : Form
    {
        private MainContainer mc;
        /// <summary>
        /// Used both as a pause in milliseconds between repeated pump commands and as a pixel gap
        /// in SetSize.
        /// </summary>
        const int DELAY = 10;
        /// <summary>
        /// Data source of the single chart curve; CreateGraph binds it by reference, so Add and
        /// Clear here change what the chart draws at the next Refresh.
        /// </summary>
        public PointPairList valores;

        public double P_actual;
        /// <summary>
        /// 0 selects crucible A and 1 crucible B; it indexes every per-crucible array in classAL202
        /// and must be set by the caller before the form loads, because Load and CreateGraph read
        /// it.
        /// </summary>
        public int Crisol;

        /// <summary>
        /// Counts tmrBombaOFF ticks within one dosing sequence; CondicionesIniciales resets it to
        /// 0.
        /// </summary>
        int Ciclo_sosa;
        const int CICLOS_DOSIFICACION = 3;
        
        /// <summary>
        /// Static, so shared by all instances; Load sets it back to false.
        /// </summary>
        public static bool cerrada;

        string dataPath;
        string ApplDirPath;
        string AplicacionActual;

        /// <summary>
        /// Sample index: it is the x position on the chart and the slot in data_points Presiones;
        /// tmrMuestreoB counts it up during the blank phase and tmrOffset resets it to 0 when timed
        /// sampling starts.
        /// </summary>
        int Counter;
        int Minutos;
        int Segundos;
        /// <summary>
        /// Whole minutes of sampling, from integer division in tmrMuestreo; tmrWatch switches
        /// btnFin to finish once it reaches 5.
        /// </summary>
        double ElapsedMinutes;
        /// <summary>
        /// Sec_blanco and Sec_offset drive the progress bar in tmrSeg, Sec_dosificacion keeps the
        /// pump loop going and hides the countdown, Espera_Bomba makes tmrWatch start dosing when
        /// the pump frees, and Analizando blocks piston raising from the chart.
        /// </summary>
        bool Sec_blanco;
        bool Sec_offset;
        bool Sec_dosificacion;
        bool Espera_Bomba;
        bool Despresuriza;
        bool Analizando;
        bool Limpia;

        bool mouseDown = false;      // inicializar variables
        Point mousePos;

        /// <summary>
        /// Twelve-sample window averaged by P_media; allocated in Load and zeroed at the start of
        /// each run.
        /// </summary>
        double[] buff_circular_presiones;



        //-- Textos en strings ----
        string cabeceraA;
        string cabeceraB;
        string _time;           //titulo grafico :Time,segs
        string _presion;        //titulo grafico :Pressure
        string _curva;          //Nombre de la curva
        string _trestante;      //       Remaining Time: 
        string _analisend;      //       Analysis completed
        string _purgando;       //       Purging through the drain
        string _dosificando;    //       Reagent dosing
        string _cancelar;       //CANCEL  o FINALIZAR  btnFin.Text
        string _esperabomba;    //       Waiting for pump
        string _dataerror;      //       Empty data in first row of the sample table
        string _iderror;        //       Sample has no Id
        string _pesoerror;      //        Error in the input Weight of the sample
        string _result;         //result en el panel_mobil
        string _equilibra;      //equilibrando temperaturas
        string _terminar;       //Terminar
        string _offset;         //Tomando el Offset
        string _despresuriza;   //despresurizando el circuito
        string _nocrisolA;      //No hay crisol
        string _nocrisolB;      //No hay crisol
        string _anacancelado;   //Analisis cancelado
        //-------------------------

        private TableLayoutPanel tlpAnaA;
        private Panel panelGraph;
        private TableLayoutPanel tlpAnaB;
        private ZedGraphControl Graph;
        private Panel panel_mobil;
        private Label lblPeso;
        private Label lblId;
        private Label lblRes;
        private Button btnStart;
        private Button btnFin;
        private Label lblT;
        private ProgressBar pBar;
        private System.Windows.Forms.Timer tmrMuestreo;
        private System.Windows.Forms.Timer tmrPB_dwn;
        private System.Windows.Forms.Timer tmrSeg;
        private System.Windows.Forms.Timer tmrFreno;
        private System.Windows.Forms.Timer tmrSosaFF;
        private System.Windows.Forms.Timer tmrMuestreoB;
        private System.Windows.Forms.Timer tmrSosaRW;
        private System.Windows.Forms.Timer tmrBombaON;
        private System.Windows.Forms.Timer tmrAnalisis;
        private System.Windows.Forms.Timer tmrBombaOFF;
        private System.Windows.Forms.Timer tmrBlanco;
        private System.Windows.Forms.Timer tmrDespresuracion;
        private System.Windows.Forms.Timer tmrOffset;
        private System.Windows.Forms.Timer tmrWatch;
        private System.Windows.Forms.Timer tmrNaOH_FirstTime;
        private System.Windows.Forms.Timer tmrLimpia;
        private System.Windows.Forms.Timer tmrPA_dwn;
        private IContainer components = null;


        #region Constructor
        /// <summary>
        /// valores must exist before Load, since CreateGraph hands it to the curve.
        /// </summary>
        public childAnalisis(MainContainer m)
        {
            InitializeComponent();
            //Creamos la lista de valores
            valores = new PointPairList();
            
           //Always protect this bit because it disables calibration commands
            classAL202.Cmd_buffer[7] = 0;

            //Nos traemos la supercalsse !!!!!!
            this.mc = m;
        }
        #endregion


        #region Loads
        /// <summary>
        /// Captions must be set first because CreateGraph reads _time, _presion and _curva; the
        /// pressure window is allocated here, so P_media and CondicionesIniciales depend on Load
        /// having run.
        /// </summary>
        private void childAnalisis_Load(object sender, System.EventArgs e)
        {
            LenguajeSet();
            buff_circular_presiones = new double[12];
            //Inhabilitar btnFin.
            btnFin.Enabled = false;
            CreateGraph(Graph);
            SetSize();
            cerrada = false;
            dataPath = Application.StartupPath + "\\" + "Resultados";
            ApplDirPath = Application.StartupPath + "\\" + "Config" + "\\" + "Aplicaciones";
            // The application name comes from column 33 of row 0 of the first XML parameter table
            // and is appended to the crucible header to form the window title.
            AplicacionActual = classAL202.XML_params.Tables[0].Rows[0][33].ToString();
            switch (Crisol)
            {
                case 0:
                    this.Text = cabeceraA + AplicacionActual;
                    break;
                case 1:
                    this.Text = cabeceraB + AplicacionActual;
                    break;
            }

            // Pins the result panel to the chart's top-right corner with a 4 pixel margin; the
            // Resize handler repeats this.
            panel_mobil.Left = Graph.Left + Graph.Width - (panel_mobil.Width + 4);
            panel_mobil.Top = Graph.Top + 4;

           // Both layout panels take the shared theme colour in place of the designer's black.
           tlpAnaA.BackColor = classAL202.color;
           tlpAnaB.BackColor = classAL202.color;
        }
        #endregion

        /// <summary>
        /// Places the chart at (5,5), filling the client area less 60 pixels of height, with
        /// btnStart at the left and btnFin at the right, DELAY pixels below the chart.
        /// </summary>
        private void SetSize()
        {
            Graph.Location = new System.Drawing.Point(5, 5);
            Graph.Size = new Size(ClientRectangle.Width - 5, ClientRectangle.Height - 60);
            btnStart.Location = new Point(5, Graph.Height + DELAY);
            btnFin.Location = new Point(Graph.Width - btnFin.Width, Graph.Height + DELAY);
        }

        /// <summary>
        /// Sets the pane titles and adds the pressure curve bound to valores, red for crucible A
        /// and blue otherwise; tmrOffset and Cancelar_analisis call GraphClear first so that only
        /// one curve remains.
        /// </summary>
        private void CreateGraph(ZedGraph.ZedGraphControl zg1)
        {
            Color col;
            if (Crisol == 0)
                col = System.Drawing.Color.Red;
            else
                col = System.Drawing.Color.Blue;

            GraphPane myPane = zg1.GraphPane;

            // Set the GraphPane title
            myPane.Title.Text = DateTime.Now.ToShortDateString();
            myPane.XAxis.Title.Text = _time;
            myPane.YAxis.Title.Text = _presion;

            myPane.XAxis.Type = ZedGraph.AxisType.Linear;

            LineItem myCurve = myPane.AddCurve(_curva, valores, col, SymbolType.None);

            myCurve.Symbol.Size = 2;

            myCurve.Symbol.Fill = new ZedGraph.Fill(Color.Green);

            // Show the x axis grid
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MinorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.Color = Color.LightGray;
            myPane.YAxis.MinorGrid.Color = Color.LightGray;

            // AxisChange recomputes the axis ranges from the current points.
            zg1.AxisChange();
        }

        private void Graph_Load(object sender, EventArgs e)
        {
            CreateGraph(Graph);
        }

        /// <summary>
        /// Runs every Periodo ms during timed sampling: it updates the countdown, records the raw
        /// pressure, shows a running result from the 12-sample average and plots the point. The
        /// arithmetic is integer: with Periodo 250, Counter 500 and Tiempo_analisis 10, elapsed is
        /// 125000/60000 = 2 minutes and remaining is 600 − 125 = 475 s, shown as 07 : 55.
        /// </summary>
        private void tmrMuestreo_Tick(object sender, EventArgs e)
        {
            ElapsedMinutes = (Counter * classAL202.Periodo) / 60000;
            Segundos = classAL202.parametros.Tiempo_analisis*60 - ((Counter * classAL202.Periodo) / 1000);
            Minutos = Segundos / 60;

            Segundos = Segundos % 60;

            // While dosing, lblT keeps the dosing message instead of the countdown.
            if (!Sec_dosificacion)
                lblT.Text = _trestante + string.Format("{0:00}", Minutos) + " : " + string.Format("{0:00}", Segundos);

            P_actual = classAL202.Presiones[Crisol];

            // Stores the raw reading in slot Counter; tmrAnalisis later saves Counter as
            // muestreos, the count that InsertRecordInTableResults serializes.
            classAL202.Analisis.data_points[Crisol].Presiones[Counter] = P_actual;
            // The displayed result uses the moving average rather than the single reading and is
            // then scaled by the time compensation factor.
            classAL202.Analisis.Resultado[Crisol] = classAL202.Resultado(P_media(P_actual),
                                                                    classAL202.Analisis.Temperatura[Crisol],
                                                                    Crisol);
            classAL202.Analisis.Resultado[Crisol] *= classAL202.Compensacion(ElapsedMinutes, P_actual);


            lblRes.Text = string.Format("{0:0.00}", classAL202.Analisis.Resultado[Crisol] ) + "  %";
            // Readings below parametros.Blanco_A show as zero percent; the stored result is left
            // unchanged.
            if (P_actual < classAL202.parametros.Blanco_A) lblRes.Text =  " 0.00 %";

            // Snaps readings within 0.01 of zero to exactly 0 in the shared array, after this tick
            // has already used P_actual.
            if (Math.Abs(classAL202.Presiones[Crisol]) < 0.01) classAL202.Presiones[Crisol] = 0;
            // x is in seconds, Interval/1000 × Counter: 250 ms and Counter 8 give 2.0.
            valores.Add(tmrMuestreo.Interval / 1000d * Counter, P_actual);
            Graph.AxisChange();
            Graph.Refresh();
            Counter++;
        }

        /// <summary>
        /// One-shot end of dosing after Tiempo_dosif_NaOH seconds. Clearing Sec_dosificacion stops
        /// the tmrBombaOFF loop, and command 8 or 10 is sent for the crucible, with Cmd_buffer[1]
        /// set to it afterwards. Command 6 then goes out twice, DELAY ms apart, around releasing
        /// the pump for the other crucible.
        /// </summary>
        private void tmrSosaFF_Tick(object sender, EventArgs e)
        {
            tmrSosaFF.Enabled = false;
            Sec_dosificacion = false;
            switch (Crisol)
            {
                case 0:
                    classAL202.Send_Cmd(8);
                    classAL202.Cmd_buffer[1] = 0;
                    break;
                case 1:
                    classAL202.Send_Cmd(10);
                    classAL202.Cmd_buffer[1] = 1;
                    break;
            }
            classAL202.Send_Cmd(6);
            classAL202.Bomba_busy = false;
            Thread.Sleep(DELAY);
            classAL202.Send_Cmd(6);
        }

        /// <summary>
        /// Last step of the purge chain started by tmrDespresuracion: command 6 twice, pump
        /// released, then command 13 or 15 and the crucible marked free, after which tmrWatch can
        /// enable btnStart again.
        /// </summary>
        private void tmrSosaRW_Tick(object sender, EventArgs e)
        {
            //Option: Transfer to Waste
            tmrSosaRW.Enabled = false;
            classAL202.Send_Cmd(6);
            Thread.Sleep(DELAY);
            classAL202.Send_Cmd(6);

            classAL202.Bomba_busy = false;
            switch (Crisol)
            {
                case 0:
                    classAL202.Send_Cmd(13);
                    classAL202.crisolA_busy = false;
                    break;
                case 1:
                    classAL202.Send_Cmd(15);
                    classAL202.crisolB_busy = false;
                    break;
            }
            lblT.Text = _analisend;
            btnFin.Enabled = false;
        }

        /// <summary>
        /// Fires once after Tiempo_analisis minutes of sampling. Counter becomes the stored sample
        /// count before it is reset, the final pressure is the 12-sample average, and compensation
        /// uses the full configured time rather than ElapsedMinutes. After saving, it starts the
        /// purge chain tmrLimpia, tmrDespresuracion, tmrSosaRW.
        /// </summary>
        private void tmrAnalisis_Tick(object sender, EventArgs e)
        {
            //Acabó.
             
            Analizando = false;
            btnFin.Enabled = false;

            classAL202.Analisis.data_points[Crisol].muestreos = Counter;
            Counter = 0;
            tmrAnalisis.Enabled = false;
            tmrMuestreo.Enabled = false;

            classAL202.Analisis.P[Crisol] = P_media(P_actual);
            classAL202.Analisis.Temperatura[Crisol] = classAL202.Temperaturas[Crisol];
            classAL202.Analisis.Resultado[Crisol] = classAL202.Resultado(classAL202.Analisis.P[Crisol],
                                                                    classAL202.Analisis.Temperatura[Crisol],
                                                                    Crisol);

            classAL202.Analisis.Resultado[Crisol] *= classAL202.Compensacion(classAL202.parametros.Tiempo_analisis, P_actual);

            // Must follow the result calculation, since the insert reads P, Temperatura and
            // Resultado from classAL202.Analisis.
            InsertRecordInTableResults();

            // Actualizar la vista de los resultados del analisis si esta abierta
            childDatos.Actualizar = true;

            switch (Crisol)
            {
                case 0:
                    classAL202.Send_Cmd(19);//Nitrogeno
                    classAL202.Send_Cmd(9);//Todo afuera
                    classAL202.Send_Cmd(12);//bajar piston

                    break;
                case 1:
                    classAL202.Send_Cmd(21);//Nitrogeno
                    classAL202.Send_Cmd(11);//Todo afuera
                    classAL202.Send_Cmd(14);//bajar piston

                    break;
            }
            tmrLimpia.Enabled = true;
            Limpia = true;
            lblT.Text = _purgando;
        }

        /// <summary>
        /// Counts each sample as a quarter second and truncates: Tiempo_analisis 10 and Counter 9
        /// give 10 − 2.25, stored as 7.
        /// </summary>
        private void TiempoRestante()
        {
            Segundos = classAL202.parametros.Tiempo_analisis - (int)((Counter * 0.25));
        }

        /// <summary>
        /// The button's caption selects the action: it reads _cancelar from CondicionesIniciales
        /// until tmrWatch swaps it to _terminar after 5 elapsed minutes.
        /// </summary>
        private void btnFin_Click(object sender, EventArgs e)
        {

            btnFin.Enabled = false;
            Analizando = false;
            // The comparison is against the caption for the current language, so it relies on
            // LenguajeSet having filled _cancelar.
            if (btnFin.Text == _cancelar)
            {
                // El usuario quiere CANCELAR
                Cancelar_analisis(Crisol);

                // Cancelling sends commands 19, 9 and 13 for A or 21, 11 and 15 for B without the
                // purge timers; Cancelar_analisis has already marked the crucible free.
                switch (Crisol)
                {
                    case 0:
                        classAL202.Send_Cmd(19);
                        classAL202.Send_Cmd(9);
                        classAL202.Send_Cmd(13);
                        break;
                    case 1:
                        classAL202.Send_Cmd(21);
                        classAL202.Send_Cmd(11);
                        classAL202.Send_Cmd(15);
                        break;
                }

            }
            else
            {
                // El usuario quiere FINALIZAR
                classAL202.Analisis.data_points[Crisol].muestreos = Counter;
                Counter = 0;
                tmrAnalisis.Enabled = false;
                tmrMuestreo.Enabled = false;
                // Finishing early also stops the blank and offset timers, which tmrAnalisis does
                // not need to do.
                tmrBlanco.Enabled = false;
                tmrOffset.Enabled = false;

                classAL202.Analisis.P[Crisol] = P_media(P_actual);
                classAL202.Analisis.Temperatura[Crisol] = classAL202.Temperaturas[Crisol];

                classAL202.Analisis.Resultado[Crisol] = classAL202.Resultado(classAL202.Analisis.P[Crisol],
                                                                        classAL202.Analisis.Temperatura[Crisol],
                                                                        Crisol);
                // Compensation here uses ElapsedMinutes, the whole minutes actually sampled,
                // instead of the configured analysis time.
                classAL202.Analisis.Resultado[Crisol] *= classAL202.Compensacion(ElapsedMinutes, P_actual);

                InsertRecordInTableResults();

                // Actualizar la vista de los resultados del analisis si esta abierta
                childDatos.Actualizar = true;

                switch (Crisol)
                {
                    case 0:
                        classAL202.Send_Cmd(19);//Nitrogeno
                        classAL202.Send_Cmd(9);//Todo afuera
                        classAL202.Send_Cmd(12);//bajar piston

                        break;
                    case 1:
                        classAL202.Send_Cmd(21);//Nitrogeno
                        classAL202.Send_Cmd(11);//Todo afuera
                        classAL202.Send_Cmd(14);//bajar piston

                        break;
                }
                tmrLimpia.Enabled = true;
                Limpia = true;
                lblT.Text = _purgando;
            }
        }

        /// <summary>
        /// One-shot end of the offset phase. It clears the blank-phase plot, restarts Counter so
        /// that analysis samples begin at x = 0, stores the zero offset, sends command 18 or 20 and
        /// marks the crucible busy. Sampling and dosing start now only if the pump is free;
        /// otherwise Espera_Bomba leaves tmrWatch to start them, so the analysis clock does not run
        /// while waiting.
        /// </summary>
        private void tmrOffset_Tick(object sender, EventArgs e)
        {
            Sec_offset = false;
            Analizando = true;
            tmrOffset.Enabled = false;
            tmrMuestreoB.Enabled = false;
            // GraphClear removes the curve, and CreateGraph adds it again, bound to the emptied
            // valores.
            GraphClear(Graph);
            valores.Clear();
            CreateGraph(Graph);

            Counter = 0; // Aquí reseteamos el contador de tiempo de analisis

            TomarOffset();

            switch (Crisol)
            {
                case 0:
                    classAL202.Send_Cmd(18);
                    classAL202.Cmd_buffer[1] = 0;
                    classAL202.crisolA_busy = true;
                    break;
                case 1:
                    classAL202.Send_Cmd(20);
                    classAL202.Cmd_buffer[1] = 1;
                    classAL202.crisolB_busy = true;
                    break;
            }

            pBar.Visible = false;

            if (!classAL202.Bomba_busy)
            {
                // Bomba libre: Empezar Análisis
                tmrAnalisis.Enabled = true;
                tmrMuestreo.Enabled = true;
                // Command 4 is sent with Cmd_buffer[1] already holding the crucible index;
                // tmrSosaFF will end dosing and tmrNaOH_FirstTime begins the pump loop.
                classAL202.Send_Cmd(4);
                classAL202.Bomba_busy = true;
                tmrSosaFF.Enabled = true;
                tmrNaOH_FirstTime.Enabled = true;
                Sec_dosificacion = true;
                lblT.Text = _dosificando;
            }
            else
            {
                // Bomba ocupada: Esperando
                Espera_Bomba = true;
                lblT.Text = _esperabomba;
            }

        }

        /// <summary>
        /// Writes one row to the Results table holding the sample's id, time, weight, pressure,
        /// temperature, result, crucible letter and sample history. The history is the count
        /// followed by each pressure, each ended with a star: muestreos 2 with pressures 1.5 and 2
        /// gives "2*1.5*2*". Convert.ToString uses the current culture for the decimal separator.
        /// </summary>
        private void InsertRecordInTableResults()
        {
            string histogram;
            string crisol;

            if (Crisol == 0)
                crisol = "A";
            else
                crisol = "B";

            // Linea para guardar los datos en base de datos MDB
            histogram = Convert.ToString(classAL202.Analisis.data_points[Crisol].muestreos) + "*";
            for (int j = 0; j < classAL202.Analisis.data_points[Crisol].muestreos; j++)
            {
                histogram = histogram + Convert.ToString(classAL202.Analisis.data_points[Crisol].Presiones[j]) + "*";
            }
            // Jet OLEDB provider with a relative Data Source, so the file is resolved against the
            // process's current directory.
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Resultados\\datos.mdb;Persist Security Info=True";
            string sql = "Insert Into Results ( Id, Fecha, Peso, Pmax, Temperatura, Resultado, Crisol, Presiones) " +
                         "Values(?, ?, ?, ?, ?, ?, ?, ?)";
            OleDbConnection conn = new OleDbConnection(cs);
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            //insertamos un registro en la tabla Results
            cmd.CommandType = CommandType.Text;
            // OleDb binds ? placeholders by position, not by name, so these AddWithValue calls
            // must stay in the same order as the column list.
            cmd.Parameters.AddWithValue("Id", classAL202.Analisis.MuestraId[Crisol]);
            cmd.Parameters.AddWithValue("Fecha", DateTime.Now);
            cmd.Parameters.AddWithValue("Peso", classAL202.Analisis.Peso[Crisol]);
            cmd.Parameters.AddWithValue("Pmax", classAL202.Analisis.P[Crisol]);
            cmd.Parameters.AddWithValue("Temperatura", classAL202.Analisis.Temperatura[Crisol]);
            cmd.Parameters.AddWithValue("Resultado", classAL202.Analisis.Resultado[Crisol]);
            cmd.Parameters.AddWithValue("Crisol", crisol);
            cmd.Parameters.AddWithValue("Presiones", histogram);

            // finally closes the connection even when Open or ExecuteNonQuery throws; the
            // exception still propagates to the calling timer or click handler.
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Double-clicking the chart raises this crucible's piston, but only outside sampling, at a
        /// pressure below 50, and when that piston is not already rising.
        /// </summary>
        private void Graph_DoubleClick(object sender, EventArgs e)
        {
            if (Analizando) return;
            if (classAL202.Presiones[Crisol] < 50)
            {
                if (!classAL202.Subiendo_A && Crisol == 0)
                    classAL202.SubirPiston(0);

                if (!classAL202.Subiendo_B && Crisol == 1)
                    classAL202.SubirPiston(1);
            }
        }

        /// <summary>
        /// Takes the first row of the shared sample queue in childStack, with the Id in cell 1 and
        /// the weight in cell 2, both cast to string. It rejects a missing cell, an empty Id, an
        /// unparsable weight or a weight of exactly zero, each with a message. A zero weight has
        /// already been written to Analisis.Peso when it is rejected. Only after every check does
        /// it remove the row and start the run.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            string muestraId = (string)childStack.dGrid.Rows[0].Cells[1].Value;
            string muestraPeso = (string)childStack.dGrid.Rows[0].Cells[2].Value;

            if (muestraId == null | muestraPeso == null)
            {
                MessageBox.Show(_dataerror);
                return;
            }

            if (muestraId == "")
            {
                MessageBox.Show(_iderror);
                return;
            }
            try
            {
                // Commas become dots and the en-US culture parses, so "1,25" and "1.25" both give
                // 1.25 whatever the machine's locale.
                classAL202.Analisis.Peso[Crisol] = Convert.ToDouble(muestraPeso.Replace(',', '.'), System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch
            {
                MessageBox.Show(_pesoerror);
                return;
            }

            if (classAL202.Analisis.Peso[Crisol] == 0.0)
            {
                MessageBox.Show(_pesoerror);
                return;
            }
            classAL202.Analisis.MuestraId[Crisol] = muestraId;
            // The row is consumed here, so a later cancel does not put the sample back in the
            // queue.
            childStack.dGrid.Rows.Remove(childStack.dGrid.Rows[0]);
            CondicionesIniciales();

            lblT.Text = _equilibra;

            lblId.Text = muestraId;
            lblPeso.Text = muestraPeso + "   gr";

            // tmrMuestreoB plots raw pressure through the blank and offset phases until tmrOffset
            // stops it.
            tmrMuestreoB.Enabled = true;

        }

        /// <summary>
        /// Records this crucible's current mean input voltage as its zero offset in the shared
        /// parameters; for a Crisol other than 0 or 1 nothing changes.
        /// </summary>
        private void TomarOffset()
        {
            if (Crisol == 0)
                classAL202.parametros.Offset[0] = classAL202.Vin_media[0];
            if (Crisol == 1)
                classAL202.parametros.Offset[1] = classAL202.Vin_media[1];
        }

        /// <summary>
        /// Polls every 100 ms for the whole life of the form. The button checks run in order and
        /// later ones win, so a busy crucible disables btnStart even when the pump is free.
        /// </summary>
        private void tmrWatch_Tick(object sender, EventArgs e)
        {
            //Este timer vigila el estado de la bomba y los crisoles y actua en consecuencia
            //La bomba esta ocupada
            if (classAL202.Bomba_busy)
            {
                btnStart.Enabled = false;
                btnStart.BackColor = Color.Gray;
            }

            //Crisol A esta abierto y la bomba esta libre: habilitar Btn Analisis-A
            if (Crisol == 0 && !classAL202.crisolA_busy & !classAL202.Bomba_busy)
            {
                btnStart.Enabled = true;
                btnStart.BackColor = Color.DarkRed;
            }
            //Crisol B esta abierto y la bomba esta libre: habilitar Btn Analisis-B
            if (Crisol == 1 && !classAL202.crisolB_busy & !classAL202.Bomba_busy)
            {
                btnStart.Enabled = true;
                btnStart.BackColor = Color.DarkRed;
            }

            //Crisol A esta ocupado: deshabilitar Btn Analisis-A
            if (Crisol == 0 && classAL202.crisolA_busy)
            {
                btnStart.Enabled = false;
                btnStart.BackColor = Color.Gray;
            }
            //Crisol B esta ocupado: deshabilitar Btn Analisis-B
            if (Crisol == 1 && classAL202.crisolB_busy)
            {
                btnStart.Enabled = false;
                btnStart.BackColor = Color.Gray;
            }

            //Empezar dosificacion de sosa
            if (Espera_Bomba & !classAL202.Bomba_busy)
            {
                Espera_Bomba = false;
                classAL202.Bomba_busy = true;
                Sec_dosificacion = true;
                tmrAnalisis.Enabled = true;
                tmrMuestreo.Enabled = true;
                classAL202.Cmd_buffer[1] = (byte)Crisol;
                classAL202.Send_Cmd(4);
                tmrSosaFF.Enabled = true;
                tmrNaOH_FirstTime.Enabled = true;
                lblT.Text = _dosificando;
            }


            //---------------Sobrepresion en el crisol OI: cancelar analisis--------------
            if (classAL202.Over_pressure_A & Crisol == 0)
            {
                classAL202.Over_pressure_A = false;
                Cancelar_analisis(0);
            }
            //---------------Sobrepresion en el crisol OD: cancelar analisis--------------
            if (classAL202.Over_pressure_B & Crisol == 1)
            {
                classAL202.Over_pressure_B = false;
                Cancelar_analisis(1);
            }

            //--------------------Terminar: El usuario puede terminar---
            if (ElapsedMinutes >= 5) btnFin.Text = _terminar;


        }

        /// <summary>
        /// One-shot end of the blank phase after Tiempo_blanco seconds. It sends command 13 or 15,
        /// starts the offset phase and saves P_actual as Analisis.P. The progress bar restarts with
        /// a maximum of tmrOffset.Interval/1000, which is 3 steps for 3000 ms.
        /// </summary>
        private void tmrBlanco_Tick(object sender, EventArgs e)
        {
            tmrBlanco.Enabled = false;
            Sec_blanco = false;
            switch (Crisol)
            {
                case 0:
                    classAL202.Send_Cmd(13);
                    classAL202.Cmd_buffer[1] = 0;
                    this.Text = cabeceraA + AplicacionActual;
                    break;
                case 1:
                    classAL202.Send_Cmd(15);
                    classAL202.Cmd_buffer[1] = 1;
                    this.Text = cabeceraB + AplicacionActual;
                    break;
            }
            tmrOffset.Enabled = true;
            Sec_offset = true;
            classAL202.Analisis.P[Crisol] = P_actual;

            lblT.Text = _offset;
            pBar.Value = 0;
            pBar.Maximum = tmrOffset.Interval / 1000;

        }

        /// <summary>
        /// Resets the per-run data, sets the phase durations from classAL202.parametros, lowers the
        /// piston, marks the crucible busy and starts both the blank timer and the piston check.
        /// </summary>
        private void CondicionesIniciales()
        {
            valores.Clear();
            P_actual = 0;
            classAL202.Analisis.data_points[Crisol].muestreos = 0;
            classAL202.Analisis.P[Crisol] = 0;
            classAL202.Analisis.Resultado[Crisol] = 0;
            for (int j = 0; j < buff_circular_presiones.Length; j++) buff_circular_presiones[j] = 0;
            lblRes.Text = _result;
            ElapsedMinutes = 0;
            btnFin.Text = _cancelar;
            btnFin.Enabled = true;
            Counter = 0;
            Ciclo_sosa = 0;

            //Configurar los timers!!!!!
            tmrAnalisis.Interval = classAL202.parametros.Tiempo_analisis * 60 * 1000;
            tmrSosaFF.Interval = (int)classAL202.parametros.Tiempo_dosif_NaOH * 1000;
            // Both sampling timers tick at Periodo, which lets tmrMuestreoB use
            // tmrMuestreo.Interval for its x axis.
            tmrMuestreo.Interval = classAL202.Periodo;
            tmrMuestreoB.Interval = classAL202.Periodo;
            tmrBlanco.Interval = classAL202.parametros.Tiempo_blanco * 1000;
            tmrBombaOFF.Interval = 2000;
            tmrBombaON.Interval = 1500;
            tmrDespresuracion.Interval = 6000;
            tmrLimpia.Interval = 8000;
            tmrNaOH_FirstTime.Interval = 4000;
            tmrOffset.Interval = 3000;
            tmrSosaRW.Interval = 3000;
            tmrWatch.Interval = 100;


            AplicacionActual = classAL202.XML_params.Tables[0].Rows[0][33].ToString();
            switch (Crisol)
            {
                case 0:
                    classAL202.BajarPiston(0);
                    classAL202.Send_Cmd(19);//Nitrogeno
                    classAL202.Cmd_buffer[1] = 0;
                    this.Text = cabeceraA +  AplicacionActual;
                    classAL202.crisolA_busy = true;
                    // tmrPA_dwn keeps its designer interval of 15 s and then checks that the
                    // piston actually closed.
                    tmrPA_dwn.Enabled = true;
                    break;
                case 1:
                    classAL202.BajarPiston(1);
                    classAL202.Send_Cmd(21);//Nitrogeno
                    classAL202.Cmd_buffer[1] = 1;
                    this.Text = cabeceraB + AplicacionActual;
                    classAL202.crisolB_busy = true;
                    tmrPB_dwn.Enabled = true;
                    break;
            }

            tmrBlanco.Enabled = true;
            Sec_blanco = true;
            pBar.Value = 0;
            // The progress bar maximum is the blank time in seconds because tmrSeg adds one step
            // per second, so 120 s gives 120 steps.
            pBar.Maximum = tmrBlanco.Interval / 1000;
            pBar.Visible = true;
        }

        /// <summary>
        /// After 8 s of purging, sends command 13 or 15 and starts the 6 s depressurizing step.
        /// </summary>
        private void tmrLimpia_Tick(object sender, EventArgs e)
        {
            tmrLimpia.Enabled = false;
            Limpia = false;
            switch (Crisol)
            {
                case 0:
                    classAL202.Send_Cmd(13); //Nitrogeno
                    break;
                case 1:
                    classAL202.Send_Cmd(15); //Nitrogeno
                    break;
            }
            tmrDespresuracion.Enabled = true;
            Despresuriza = true;
            lblT.Text = _despresuriza;
        }

        /// <summary>
        /// Disables the sequence timers (tmrWatch and tmrSeg keep running), clears the plot and
        /// marks crucible crisol free. The pump is sent command 6 and released only if this form
        /// was dosing; otherwise Bomba_busy is left unchanged.
        /// </summary>
        private void Cancelar_analisis(int crisol)
        {
            tmrAnalisis.Enabled = false;
            tmrBlanco.Enabled = false;
            tmrLimpia.Enabled = false;
            tmrMuestreo.Enabled = false;
            tmrSosaFF.Enabled = false;
            tmrSosaRW.Enabled = false;
            tmrOffset.Enabled = false;
            tmrMuestreoB.Enabled = false;
            tmrDespresuracion.Enabled = false;
            tmrBombaOFF.Enabled = false;
            tmrBombaON.Enabled = false;
            tmrNaOH_FirstTime.Enabled = false;
            tmrPA_dwn.Enabled = false;
            tmrPB_dwn.Enabled = false;

            GraphClear(Graph);
            valores.Clear();
            CreateGraph(Graph);
            pBar.Visible = false;
            lblT.Text = _anacancelado;
            // A cancelled run no longer blocks raising the piston from the graph.
            Analizando = false;
            Sec_blanco = false;
            Sec_offset = false;
            // Any value other than 0 frees crucible B.
            if (crisol == 0)
                classAL202.crisolA_busy = false;
            else
                classAL202.crisolB_busy = false;
            //extra
            if (Sec_dosificacion)
            {
                Sec_dosificacion = false;
                classAL202.Send_Cmd(6);
                classAL202.Bomba_busy = false;
            }
        }

        /// <summary>
        /// Advances the progress bar by one step each second during the blank and offset phases,
        /// stopping at its maximum.
        /// </summary>
        private void tmrSeg_Tick(object sender, EventArgs e)
        {
            if (Sec_blanco)
            {
                if (pBar.Value < pBar.Maximum) pBar.Value = pBar.Value + 1;
            }
            if (Sec_offset)
            {
                if (pBar.Value < pBar.Maximum) pBar.Value = pBar.Value + 1;
            }
        }

        /// <summary>
        /// Scales every direct child control from a 1280×800 reference to the primary screen,
        /// multiplying before dividing in integers: on 1920×1080 a 200×50 control at (100,100)
        /// moves to (150,135) and becomes 300×67.
        /// </summary>
        private void Resise()
        {
            int PrWidth = Screen.GetBounds(new Point(0, 0)).Width;
            int PrHeight = Screen.GetBounds(new Point(0, 0)).Height;

            foreach (Control ctrl in this.Controls)
            {
                ctrl.Location = new Point(ctrl.Location.X * PrWidth / 1280, ctrl.Location.Y * PrHeight / 800);

                ctrl.Width = ctrl.Width * PrWidth / 1280;
                ctrl.Height = ctrl.Height * PrHeight / 800;
            }
        }

        /// <summary>
        /// Plots the raw shared pressure during the blank and offset phases; nothing is stored in
        /// data_points, and tmrOffset resets Counter before timed sampling.
        /// </summary>
        private void tmrMuestreoB_Tick(object sender, EventArgs e)
        {
            valores.Add(tmrMuestreo.Interval / 1000d * Counter, classAL202.Presiones[Crisol]);
            Counter++;
            Graph.AxisChange();
            Graph.Refresh();
        }

        /// <summary>
        /// Removes every curve from the pane; valores itself is untouched, so callers clear it
        /// separately.
        /// </summary>
        private void GraphClear(ZedGraph.ZedGraphControl zg1)
        {
            GraphPane myPane = zg1.GraphPane;
            myPane.CurveList.Clear();
            zg1.AxisChange();
            zg1.Invalidate();
        }

        /// <summary>
        /// After 1.5 s sends command 6 and hands back to tmrBombaOFF, forming a loop with it.
        /// </summary>
        private void tmrBombaON_Tick(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(6);
            tmrBombaON.Enabled = false;
            tmrBombaOFF.Enabled = true;
        }

        /// <summary>
        /// Each tick, 2 s after it is enabled, counts one cycle. Cycles 1 to 3 send command 4 and
        /// restart tmrBombaON; at cycle 3 both conditions hold, so command 4 goes out twice. At
        /// cycle 4 it is sent once and no timer restarts, which ends the loop. Clearing
        /// Sec_dosificacion ends it earlier.
        /// </summary>
        private void tmrBombaOFF_Tick(object sender, EventArgs e)
        {
            tmrBombaOFF.Enabled = false;
            Ciclo_sosa++;
            if (Ciclo_sosa <= CICLOS_DOSIFICACION && Sec_dosificacion)
            {
                classAL202.Cmd_buffer[1] = (byte)Crisol;
                classAL202.Send_Cmd(4);
                tmrBombaON.Enabled = true;
            }
            if (Ciclo_sosa >= CICLOS_DOSIFICACION && Sec_dosificacion)
            {
                classAL202.Cmd_buffer[1] = (byte)Crisol;
                classAL202.Send_Cmd(4);
            }
        }

        /// <summary>
        /// After 6 s, drains through the pump if it is free: command 5, pump claimed, and tmrSosaRW
        /// to finish. If the pump is busy, it skips that step and frees the crucible directly with
        /// command 13 or 15.
        /// </summary>
        private void tmrDespresuracion_Tick(object sender, EventArgs e)
        {
            tmrDespresuracion.Enabled = false;
            Despresuriza = false;
            if (!classAL202.Bomba_busy)
            {
                classAL202.Cmd_buffer[1] = (byte)Crisol;
                classAL202.Send_Cmd(5);
                classAL202.Bomba_busy = true;
                tmrSosaRW.Enabled = true;
            }
            else
            {
                switch (Crisol)
                {
                    case 0:
                        classAL202.Send_Cmd(13);
                        classAL202.crisolA_busy = false;
                        break;
                    case 1:
                        classAL202.Send_Cmd(15);
                        classAL202.crisolB_busy = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Fires 4 s after dosing starts, sends command 6 and begins the tmrBombaOFF and tmrBombaON
        /// loop.
        /// </summary>
        private void tmrNaOH_FirstTime_Tick(object sender, EventArgs e)
        {
            classAL202.Send_Cmd(6);
            tmrNaOH_FirstTime.Enabled = false;
            tmrBombaOFF.Enabled = true;
        }

        /// <summary>
        /// 15 s after lowering, checks that piston A reports closed; if not, it cancels the run,
        /// tells the user no crucible was found and re-enables btnStart in blue.
        /// </summary>
        private void tmrPA_dwn_Tick(object sender, EventArgs e)
        {
            tmrPA_dwn.Enabled = false;
            if (!classAL202.InstrumentStatus.PistonA_close)
            {
                Cancelar_analisis(0);
                MessageBox.Show(_nocrisolA);
                classAL202.crisolA_busy = false;
                btnStart.Enabled = true;
                btnStart.BackColor = Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Same check for piston B.
        /// </summary>
        private void tmrPB_dwn_Tick(object sender, EventArgs e)
        {
            tmrPB_dwn.Enabled = false;
            if (!classAL202.InstrumentStatus.PistonB_close)
            {
                Cancelar_analisis(1);
                MessageBox.Show(_nocrisolB);
                classAL202.crisolB_busy = false;
                btnStart.Enabled = true;
                btnStart.BackColor = Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Remembers where inside the panel the left button grabbed it.
        /// </summary>
        private void panel_mobil_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                mousePos = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Keeps the grab point under the cursor: the cursor position minus the grab offset is
        /// converted from panel coordinates to screen coordinates and then to this form's client
        /// coordinates.
        /// </summary>
        private void panel_mobil_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                panel_mobil.Location = PointToClient(panel_mobil.PointToScreen(new Point(e.X - mousePos.X, e.Y - mousePos.Y)));
            }
        }

        /// <summary>
        /// Releasing any mouse button ends the drag.
        /// </summary>
        private void panel_mobil_MouseUp(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                mouseDown = false;
            }
        }

        /// <summary>
        /// Shifts the 12-slot window left by one, appends p and returns the plain mean, so each
        /// reading carries 1/12 weight. Slots start at zero, so a first reading of 12.0 averages to
        /// 1.0. tmrAnalisis and btnFin call it once more with the last reading, which pushes that
        /// value into the window a second time.
        /// </summary>
        private double P_media(double p)
        {
            double temp;
            for (int k = 0; k <= 10; k++)
            {
                buff_circular_presiones[k] = buff_circular_presiones[k + 1];
            }
            buff_circular_presiones[11] = p;
            temp = 0;
            for (int k = 0; k <= 11; k++)
            {
                temp += buff_circular_presiones[k];
            }
            temp /= 12;
            return temp;
        }

        #region strings de idioma
        /// <summary>
        /// Fills every caption and message for Spanish or English from parametros.leng; for any
        /// other value the string fields stay null and the designer texts remain.
        /// </summary>
        private void LenguajeSet()
        {
            if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
            {
                cabeceraA = "Proceso de Análisis  en el Crisol A.   Aplicación:  ";
                cabeceraB = "Proceso de Análisis  en el Crisol B.   Aplicación:  ";
                this.btnStart.Text = "ANALIZAR";
                this.btnFin.Text = "CANCELAR";
                this.lblPeso.Text = "Peso";
                this.lblRes.Text = "Resultado";
                this.lblT.Text = "Tiempo Restante:  seg.";

                //---------------
                _time = "Tiempo";
                _presion = "Presión";
                _curva = "Presión en circuito";
                _trestante = "Tiempo restante:  ";
                _analisend = "Análisis finalizado";
                _purgando = "Purgando a través del Desague";
                _dosificando = "Dosificando Reactivo";
                _cancelar = "CANCELAR";
                _esperabomba = "Esperando por Bomba";
                _dataerror = "Faltan datos en la Primera fila de la tabla de entrada";
                _iderror =   "La muestra no tiene Id";
                _pesoerror =" Error en la entrada del Peso de la muestra";
                _result = "Resultado";
                _equilibra = " Equilibrando temperaturas";
                _terminar = "FINALIZAR";
                _offset = "Tomando el Offset";
                _despresuriza = "Despresurizando el circuito";
                _nocrisolA=" No se ha detectado El Crisol A";
                _nocrisolB = " No se ha detectado El Crisol B";
                _anacancelado = "Analisis cancelado";
            }

            if (classAL202.parametros.leng == classAL202.Lenguaje.English)
            {
                cabeceraA =  "Analysis process Crucible A.   Application:  ";
                cabeceraB =  "Analysis process Crucible B.   Application:  ";
                this.btnStart.Text = "ANALYZE";
                this.btnFin.Text = "CANCEL";
                this.lblPeso.Text = "Weight";
                this.lblRes.Text = "Result";
                this.lblT.Text = "Remaining Time:  seg.";

                //---------------
                _time = "Time";
                _presion = "Pressure";
                _curva = "Circuit Pressure";
                _trestante = "Remaining Time:  ";
                _analisend = "Analysis completed";
                _purgando = "Purging through the drain";
                _dosificando = "Reagent dosing";
                _cancelar = "CANCEL";
                _esperabomba = "Waiting for pump";
                _dataerror = "Missing data in the first row of the input table";
                _iderror = "Sample without Id";
                _pesoerror = " Error in the input sample weight";
                _result = "Result";
                _equilibra = " Balancing temperatures";
                _terminar = "FINALIZE";
                _offset = "Reading the Offset";
                _despresuriza = "Depressurizing the circuit";
                _nocrisolA = " No Crucible detected A";
                _nocrisolB = " No Crucible detected B";
                _anacancelado = "Analysis cancelled";
            }
        }
        #endregion

        /// <summary>
        /// Keeps the result panel pinned to the chart's top-right corner, as Load does.
        /// </summary>
        private void childAnalisis_Resize(object sender, EventArgs e)
        {
            
            panel_mobil.Left = Graph.Left + Graph.Width - (panel_mobil.Width + 4);
            panel_mobil.Top = Graph.Top + 4;

        }

        /// <summary>
        /// Disposing components also disposes the timers created with it, which stops their ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer setup. The intervals here are only defaults: CondicionesIniciales overwrites
        /// most of them before each run, while tmrPA_dwn and tmrPB_dwn keep 15 s from here.
        /// tmrWatch and tmrSeg start enabled, and tmrWatch uses the default 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpAnaA = new System.Windows.Forms.TableLayoutPanel();
            this.lblT = new System.Windows.Forms.Label();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.panel_mobil = new System.Windows.Forms.Panel();
            this.lblPeso = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.Graph = new ZedGraph.ZedGraphControl();
            this.tlpAnaB = new System.Windows.Forms.TableLayoutPanel();
            this.btnFin = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.tmrMuestreo = new System.Windows.Forms.Timer(this.components);
            this.tmrPB_dwn = new System.Windows.Forms.Timer(this.components);
            this.tmrSeg = new System.Windows.Forms.Timer(this.components);
            this.tmrFreno = new System.Windows.Forms.Timer(this.components);
            this.tmrSosaFF = new System.Windows.Forms.Timer(this.components);
            this.tmrMuestreoB = new System.Windows.Forms.Timer(this.components);
            this.tmrSosaRW = new System.Windows.Forms.Timer(this.components);
            this.tmrBombaON = new System.Windows.Forms.Timer(this.components);
            this.tmrAnalisis = new System.Windows.Forms.Timer(this.components);
            this.tmrBombaOFF = new System.Windows.Forms.Timer(this.components);
            this.tmrBlanco = new System.Windows.Forms.Timer(this.components);
            this.tmrDespresuracion = new System.Windows.Forms.Timer(this.components);
            this.tmrOffset = new System.Windows.Forms.Timer(this.components);
            this.tmrWatch = new System.Windows.Forms.Timer(this.components);
            this.tmrNaOH_FirstTime = new System.Windows.Forms.Timer(this.components);
            this.tmrLimpia = new System.Windows.Forms.Timer(this.components);
            this.tmrPA_dwn = new System.Windows.Forms.Timer(this.components);
            this.tlpAnaA.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.panel_mobil.SuspendLayout();
            this.tlpAnaB.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpAnaA
            // 
            this.tlpAnaA.AutoSize = true;
            this.tlpAnaA.BackColor = System.Drawing.Color.Black;
            this.tlpAnaA.ColumnCount = 1;
            this.tlpAnaA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAnaA.Controls.Add(this.lblT, 0, 1);
            this.tlpAnaA.Controls.Add(this.panelGraph, 0, 0);
            this.tlpAnaA.Controls.Add(this.tlpAnaB, 0, 2);
            this.tlpAnaA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAnaA.Location = new System.Drawing.Point(0, 0);
            this.tlpAnaA.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpAnaA.Name = "tlpAnaA";
            this.tlpAnaA.RowCount = 3;
            this.tlpAnaA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tlpAnaA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tlpAnaA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlpAnaA.Size = new System.Drawing.Size(561, 459);
            this.tlpAnaA.TabIndex = 0;
            // 
            // lblT
            // 
            this.lblT.AutoSize = true;
            this.lblT.BackColor = System.Drawing.Color.White;
            this.lblT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblT.Location = new System.Drawing.Point(4, 367);
            this.lblT.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblT.Name = "lblT";
            this.lblT.Size = new System.Drawing.Size(205, 26);
            this.lblT.TabIndex = 36;
            this.lblT.Text = "Tiempo Restante, segs";
            // 
            // panelGraph
            // 
            this.panelGraph.Controls.Add(this.pBar);
            this.panelGraph.Controls.Add(this.panel_mobil);
            this.panelGraph.Controls.Add(this.Graph);
            this.panelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraph.Location = new System.Drawing.Point(4, 4);
            this.panelGraph.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(553, 359);
            this.panelGraph.TabIndex = 0;
            // 
            // pBar
            // 
            this.pBar.BackColor = System.Drawing.Color.White;
            this.pBar.ForeColor = System.Drawing.Color.DeepPink;
            this.pBar.Location = new System.Drawing.Point(88, 268);
            this.pBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(268, 28);
            this.pBar.Step = 4;
            this.pBar.TabIndex = 41;
            this.pBar.Visible = false;
            // 
            // panel_mobil
            // 
            this.panel_mobil.BackColor = System.Drawing.Color.White;
            this.panel_mobil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_mobil.Controls.Add(this.lblPeso);
            this.panel_mobil.Controls.Add(this.lblId);
            this.panel_mobil.Controls.Add(this.lblRes);
            this.panel_mobil.Location = new System.Drawing.Point(269, 64);
            this.panel_mobil.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel_mobil.Name = "panel_mobil";
            this.panel_mobil.Size = new System.Drawing.Size(86, 66);
            this.panel_mobil.TabIndex = 40;
            this.panel_mobil.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_mobil_MouseDown);
            this.panel_mobil.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_mobil_MouseMove);
            this.panel_mobil.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_mobil_MouseUp);
            // 
            // lblPeso
            // 
            this.lblPeso.AutoSize = true;
            this.lblPeso.BackColor = System.Drawing.Color.Transparent;
            this.lblPeso.Location = new System.Drawing.Point(5, 23);
            this.lblPeso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPeso.Name = "lblPeso";
            this.lblPeso.Size = new System.Drawing.Size(40, 17);
            this.lblPeso.TabIndex = 40;
            this.lblPeso.Text = "Peso";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.BackColor = System.Drawing.Color.Transparent;
            this.lblId.Location = new System.Drawing.Point(5, 5);
            this.lblId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(19, 17);
            this.lblId.TabIndex = 40;
            this.lblId.Text = "Id";
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.BackColor = System.Drawing.Color.Transparent;
            this.lblRes.Location = new System.Drawing.Point(4, 44);
            this.lblRes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(72, 17);
            this.lblRes.TabIndex = 26;
            this.lblRes.Text = "Resultado";
            // 
            // Graph
            // 
            this.Graph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Graph.Location = new System.Drawing.Point(0, 0);
            this.Graph.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Graph.Name = "Graph";
            this.Graph.ScrollGrace = 0D;
            this.Graph.ScrollMaxX = 0D;
            this.Graph.ScrollMaxY = 0D;
            this.Graph.ScrollMaxY2 = 0D;
            this.Graph.ScrollMinX = 0D;
            this.Graph.ScrollMinY = 0D;
            this.Graph.ScrollMinY2 = 0D;
            this.Graph.Size = new System.Drawing.Size(553, 359);
            this.Graph.TabIndex = 2;
            this.Graph.DoubleClick += new System.EventHandler(this.Graph_DoubleClick);
            // 
            // tlpAnaB
            // 
            this.tlpAnaB.ColumnCount = 2;
            this.tlpAnaB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAnaB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpAnaB.Controls.Add(this.btnFin, 0, 0);
            this.tlpAnaB.Controls.Add(this.btnStart, 0, 0);
            this.tlpAnaB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpAnaB.Location = new System.Drawing.Point(4, 398);
            this.tlpAnaB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpAnaB.Name = "tlpAnaB";
            this.tlpAnaB.RowCount = 1;
            this.tlpAnaB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpAnaB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpAnaB.Size = new System.Drawing.Size(553, 57);
            this.tlpAnaB.TabIndex = 1;
            // 
            // btnFin
            // 
            this.btnFin.AutoSize = true;
            this.btnFin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFin.BackColor = System.Drawing.Color.DarkRed;
            this.btnFin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFin.ForeColor = System.Drawing.Color.White;
            this.btnFin.Location = new System.Drawing.Point(280, 4);
            this.btnFin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnFin.Name = "btnFin";
            this.btnFin.Size = new System.Drawing.Size(269, 49);
            this.btnFin.TabIndex = 39;
            this.btnFin.Text = "FINALIZAR";
            this.btnFin.UseVisualStyleBackColor = false;
            this.btnFin.Click += new System.EventHandler(this.btnFin_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.AutoSize = true;
            this.btnStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStart.BackColor = System.Drawing.Color.DarkRed;
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(4, 4);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(268, 49);
            this.btnStart.TabIndex = 38;
            this.btnStart.Text = "ANALIZAR";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tmrMuestreo
            // 
            this.tmrMuestreo.Interval = 250;
            this.tmrMuestreo.Tick += new System.EventHandler(this.tmrMuestreo_Tick);
            // 
            // tmrPB_dwn
            // 
            this.tmrPB_dwn.Interval = 15000;
            this.tmrPB_dwn.Tick += new System.EventHandler(this.tmrPB_dwn_Tick);
            // 
            // tmrSeg
            // 
            this.tmrSeg.Enabled = true;
            this.tmrSeg.Interval = 1000;
            this.tmrSeg.Tick += new System.EventHandler(this.tmrSeg_Tick);
            // 
            // tmrSosaFF
            // 
            this.tmrSosaFF.Interval = 20000;
            this.tmrSosaFF.Tick += new System.EventHandler(this.tmrSosaFF_Tick);
            // 
            // tmrMuestreoB
            // 
            this.tmrMuestreoB.Interval = 250;
            this.tmrMuestreoB.Tick += new System.EventHandler(this.tmrMuestreoB_Tick);
            // 
            // tmrSosaRW
            // 
            this.tmrSosaRW.Interval = 4000;
            this.tmrSosaRW.Tick += new System.EventHandler(this.tmrSosaRW_Tick);
            // 
            // tmrBombaON
            // 
            this.tmrBombaON.Interval = 1500;
            this.tmrBombaON.Tick += new System.EventHandler(this.tmrBombaON_Tick);
            // 
            // tmrAnalisis
            // 
            this.tmrAnalisis.Interval = 600000;
            this.tmrAnalisis.Tick += new System.EventHandler(this.tmrAnalisis_Tick);
            // 
            // tmrBombaOFF
            // 
            this.tmrBombaOFF.Interval = 2000;
            this.tmrBombaOFF.Tick += new System.EventHandler(this.tmrBombaOFF_Tick);
            // 
            // tmrBlanco
            // 
            this.tmrBlanco.Interval = 120000;
            this.tmrBlanco.Tick += new System.EventHandler(this.tmrBlanco_Tick);
            // 
            // tmrDespresuracion
            // 
            this.tmrDespresuracion.Interval = 6000;
            this.tmrDespresuracion.Tick += new System.EventHandler(this.tmrDespresuracion_Tick);
            // 
            // tmrOffset
            // 
            this.tmrOffset.Interval = 3000;
            this.tmrOffset.Tick += new System.EventHandler(this.tmrOffset_Tick);
            // 
            // tmrWatch
            // 
            this.tmrWatch.Enabled = true;
            this.tmrWatch.Tick += new System.EventHandler(this.tmrWatch_Tick);
            // 
            // tmrNaOH_FirstTime
            // 
            this.tmrNaOH_FirstTime.Interval = 4000;
            this.tmrNaOH_FirstTime.Tick += new System.EventHandler(this.tmrNaOH_FirstTime_Tick);
            // 
            // tmrLimpia
            // 
            this.tmrLimpia.Interval = 8000;
            this.tmrLimpia.Tick += new System.EventHandler(this.tmrLimpia_Tick);
            // 
            // tmrPA_dwn
            // 
            this.tmrPA_dwn.Interval = 15000;
            this.tmrPA_dwn.Tick += new System.EventHandler(this.tmrPA_dwn_Tick);
            // 
            // childAnalisis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(561, 459);
            this.ControlBox = false;
            this.Controls.Add(this.tlpAnaA);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "childAnalisis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "childAnalisis";
            this.Load += new System.EventHandler(this.childAnalisis_Load);
            this.Resize += new System.EventHandler(this.childAnalisis_Resize);
            this.tlpAnaA.ResumeLayout(false);
            this.tlpAnaA.PerformLayout();
            this.panelGraph.ResumeLayout(false);
            this.panel_mobil.ResumeLayout(false);
            this.panel_mobil.PerformLayout();
            this.tlpAnaB.ResumeLayout(false);
            this.tlpAnaB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
