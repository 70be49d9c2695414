/*
 * A Windows Forms screen that reconciles charges from a spreadsheet against charges recorded in an
 * Oracle view. When it opens, it looks up charges that have no transaction id. It asks an HTTP API
 * for each id and writes the results out as UPDATE statements. The first button loads a
 * spreadsheet into one grid, and the second loads recorded rows for a date range into another. The
 * third compares the transaction numbers in those two grids and lists what each side lacks.
 * ExecuteNonQuery and the transaction methods share one connection and a nesting counter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Conciliacion.Zunify;

namespace Conciliacion
{
    /// <summary>
    /// Holds the reconciliation form and the helpers it calls from its constructor and button
    /// handlers.
    /// </summary>
    public class FrmZunify : Form 
    {
        /// <summary>
        /// Field initializers run before the constructor body. A missing CONSOLIDADO entry makes
        /// the indexer return null, so the form fails to construct here.
        /// </summary>
        private string vConexion = System.Configuration.ConfigurationManager.ConnectionStrings["CONSOLIDADO"].ConnectionString;
        public OracleConnection cnn;
        public OracleDataAdapter adpSelect;
        public OracleDataAdapter adpPagingSelect;
        /// <summary>
        /// The single open transaction on cnn. It stays null whenever transactionLevel is zero.
        /// </summary>
        private OracleTransaction activeTrans;
        /// <summary>
        /// Counts nested BeginTransaction calls. Only the step from 0 to 1 starts a transaction,
        /// and only the step back to 0 commits or rolls it back.
        /// </summary>
        private int transactionLevel = 0;
        /// <summary>
        /// Spreadsheet reader used by mCargarGridAExcel.
        /// </summary>
        ConexionExcelZunify vConExcel = new ConexionExcelZunify();


        #region FormularioDiseno
        private GroupBox groupBox1;
        private Button btnCArch;
        private DataGridView dGVProv;
        private GroupBox groupBox2;
        private Button btnTransReg;
        private Label label2;
        private DateTimePicker dTPHst;
        private Label label1;
        private DateTimePicker dTPDia;
        private DataGridView dGVTrasReg;
        private GroupBox groupBox3;
        private Button btnDiferencias;
        private DataGridView dGVFaltante;
        private DataGridViewTextBoxColumn Nombre_comercio;
        private DataGridViewTextBoxColumn Fecha_final;
        private DataGridViewTextBoxColumn Tipo_serv_pub;
        private DataGridViewTextBoxColumn Tipo_tx;
        private DataGridViewTextBoxColumn Monto;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn FECHAD;
        private DataGridViewTextBoxColumn Falta;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// The query helpers below clear dGVTrasReg, so InitializeComponent must run first or they
        /// would touch a null grid.
        /// </summary>
        public FrmZunify()
        {
            //Disenho
            InitializeComponent();
            //
            cnn = new OracleConnection();
            cnn.ConnectionString = vConexion;
            adpSelect = new OracleDataAdapter();
            adpSelect.SelectCommand = new OracleCommand();
            adpSelect.SelectCommand.Connection = cnn;

            // The database queries and every API call run synchronously here, so the window
            // appears only after all lookups finish.
            List<CargoTransaccionId> cargosSinTransaccion = GetListOfTransactionsWithoutTransactionId();
            List<string> datosApi = GetApiInfoZunify();

            // Both parameter positions are read below, so at least two parameter rows are needed
            // before any call is made.
            if (cargosSinTransaccion.Count > 0 && datosApi.Count > 1)
            {
                foreach (var item in cargosSinTransaccion)
                {
                    // The rows come ordered by PARAMETER: ZWHA is sent as the Authorization header
                    // and ZWHD is the base URL.
                    ZunifyRespuesta response = GetCodesZunifyAPI(datosApi[1], datosApi[0], item.Cargo);
                    // A failed lookup leaves TransaccionId null, and the update writer turns that
                    // null into an empty quoted string.
                    if (response.success)
                    {
                        item.TransaccionId = response.data["transactionId"];
                    }
                }

                // Every charge is passed on, including those whose lookup failed.
                UpdateIDsTransacctionIntoBrateto(cargosSinTransaccion);
            }
            else if (cargosSinTransaccion.Count == 0 || cargosSinTransaccion == null)
            {
                MessageBox.Show("No se encontraron transacciones sin id de transaccion para procesar");
            }
            else if (datosApi.Count < 2 || datosApi == null)
            {
                MessageBox.Show("No se encontraron los datos del api para obtener los id de transaccion");
            }
        }

        /// <summary>
        /// These three properties expose the shared connection and adapter through the data
        /// interfaces. Callers that use them share the transaction state below.
        /// </summary>
        public IDbCommand SingleCommand
        {
            get
            {
                return adpSelect.SelectCommand;
            }
        }

        public IDbConnection Connection
        {
            get
            {
                return cnn;
            }
        }
        public IDataAdapter SelectAdapter
        {
            get
            {
                return adpSelect;
            }
        }


        /// <summary>
        /// Only replaces the SQL text on the shared select command. The returned string is always
        /// empty.
        /// </summary>
        public string SetSelectCommand(string sql)
        {
            adpSelect.SelectCommand.CommandText = sql;
            return "";
        }

        /// <summary>
        /// Each call brackets one statement with BeginTransaction and Commit. If an outer
        /// BeginTransaction is already active, that Commit only lowers the level, so the statement
        /// joins the outer transaction. Errors roll back one level and are rethrown as a plain
        /// Exception carrying only the message.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            int vSalida = 0;

            try
            {
                BeginTransaction();
                SingleCommand.CommandText = sql;
                // The command is enlisted in the active transaction, which is the one held by the
                // shared connection.
                SingleCommand.Transaction = activeTrans;
                vSalida = SingleCommand.ExecuteNonQuery();
                Commit();
            }
            catch (Exception e)
            {
                Rollback();
                throw new Exception(e.Message);
            }

            return vSalida;
        }
        // This function will cause a transaction to begin (for the first call only). 
        // Subsequent calls will not have any affect until the level returns back to zero
        public void BeginTransaction()
        {
            // Tests the Open flag bitwise and opens the shared connection lazily on first use.
            if ((cnn.State & ConnectionState.Open) == 0)
                cnn.Open();

            // Post-increment compares the old value. With three nested calls the level goes 0, 1,
            // 2, 3, and only the first call creates a transaction; three Commits then bring it to
            // 2, 1, 0 and commit on the third.
            if ((transactionLevel++ == 0) && (activeTrans == null))
            {
                activeTrans = cnn.BeginTransaction();
            }
        }

        // Call the Commit method to commit the transaction. The transaction
        // will be committed only when the nesting level returns to zero.
        public void Commit()
        {
            if (--transactionLevel == 0 && activeTrans != null)
            {
                // This local shadows the field, but it is the connection the transaction was
                // started on.
                OracleConnection cnn = activeTrans.Connection;
                activeTrans.Commit();

                // Closing after the outermost commit means the connection is not held open between
                // statements.
                if ((cnn.State & ConnectionState.Open) != 0)
                    cnn.Close();

                // Cleared so the next outermost BeginTransaction creates a fresh transaction.
                activeTrans = null;
            }
        }
        // Rollback the transaction
        public void Rollback()
        {
            // A BeginTransaction that failed before raising the level leaves nothing to lower.
            if (transactionLevel > 0 && --transactionLevel == 0 && activeTrans != null)
            {
                // Same unwinding as Commit: only the outermost Rollback undoes the work and closes
                // the connection.
                OracleConnection cnn = activeTrans.Connection;
                activeTrans.Rollback();

                if ((cnn.State & ConnectionState.Open) != 0)
                    cnn.Close();

                activeTrans = null;
            }
        }

        /// <summary>
        /// Builds one UPDATE per charge, naming the table through that charge's schema. Single
        /// quotes in values are doubled, so a charge ab'c becomes 'ab''c'. The statements are
        /// written to a text file, one per line; nothing in this method sends them to the database.
        /// </summary>
        private void UpdateIDsTransacctionIntoBrateto(List<CargoTransaccionId> cargoTransaccionIds)
        {
            try
            {
                StringBuilder text = new StringBuilder();

                foreach (var item in cargoTransaccionIds)
                {
                    // The schema is concatenated unquoted, while only the id and charge values are
                    // quoted.
                    string updateStatement = "UPDATE " + item.Esquema + ".zun_zunify_transaction " +
                "SET C_TRANSACTIONID = '" + (item.TransaccionId ?? "").Replace("'", "''") + "' WHERE C_CARGO = '" + (item.Cargo ?? "").Replace("'", "''") + "'" +
                System.Environment.NewLine;
                    text.Append(updateStatement);
                }

                // Replaces any earlier contents of the file. A missing folder or an I/O failure
                // goes to the catch and is shown to the user.
                File.WriteAllText(@"C:\brateto\Transacciones.txt", text.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message);
            }
        }

        private void btnCArch_Click(object sender, EventArgs e)
        {
            mBuscar();
        }
        /// <summary>
        /// Empties the file grid before asking for a workbook. The sheet name is fixed, so a
        /// workbook without that sheet ends in the error message.
        /// </summary>
        private void mBuscar()
        {
            dGVProv.DataSource = null;
            // The grid is filled with Rows.Add rather than bound, so rows must be cleared
            // explicitly.
            dGVProv.Rows.Clear();
            OpenFileDialog fichero = new OpenFileDialog();
            fichero.Filter = "Archivos de Excel (*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*xlsm";
            fichero.Title = "Seleccione el archivo de Excel";
            fichero.FileName = String.Empty;
            if (fichero.ShowDialog() == DialogResult.OK)
            {
                mCargarGridAExcel(fichero.FileName, "Sheet0");
            }
        }
        /// <summary>
        /// Keeps only rows whose date, currency and transaction number are non-empty and whose
        /// currency parses as a double. The parsed value in vSalida is discarded.
        /// </summary>
        private void mCargarGridAExcel(String pArchivo, String pHoja)
        {
            try
            {
                DateTime vFecha;
                string vFechaStr = "";

                double vSalida = 0;
                List<EntidadZunify> list = vConExcel.mRetornarDatosExcel(pArchivo, pHoja).Where(x => !x.Fecha.Equals("") && !x.Moneda.Equals("") && !x.Numero_transaccion.Equals("") &&
                             double.TryParse(x.Moneda, out vSalida)).ToList();

                int total = list.Count();
                for (int i = 0; i < total; ++i)
                {
                    // Parsing uses the current culture. If a date fails, rows already added stay
                    // in the grid and the catch shows the message.
                    vFecha = DateTime.Parse(list.ElementAt(i).Fecha);
                    vFechaStr = vFecha.ToShortDateString();

                    // Cell order fixes the column meanings used later: column 1 is the short date
                    // and column 2 is the transaction number that mDiferencias compares.
                    dGVProv.Rows.Add(list.ElementAt(i).Sucursal, vFechaStr, list.ElementAt(i).Numero_transaccion, list.ElementAt(i).Promocion, list.ElementAt(i).Cobro);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error, verificar el archivo o el nombre de la hoja" + ex.Message);
            }
        }
        #region TransaccionesRegistradas
        /// <summary>
        /// Loads registered rows for the chosen days. The button is disabled while the query runs
        /// and restored in finally.
        /// </summary>
        private void btnTransReg_Click(object sender, EventArgs e)
        {
            try
            {
                btnTransReg.Text = "Espere";
                btnTransReg.Enabled = false;
                dGVTrasReg.DataSource = null;
                dGVTrasReg.Refresh();
                // Uses its own connection, not the shared one, and Fill opens and closes it.
                OracleConnection cnn = new OracleConnection(vConexion);
                string sqlComm = "select * from BRATETO_CONSOLIDADO.WMS_V_ZUNIFY_AUX_CONT " +
                    "where   fecha between :desde and :hasta";

                OracleDataAdapter adapter = new OracleDataAdapter(sqlComm, cnn);
                adapter.SelectCommand.Parameters.AddWithValue("desde", dTPDia.Value.Date);
                // Extends the end to the last second of the Hasta day. For example, Desde on day 5
                // and Hasta on day 7 give day 5 at 00:00:00 through day 7 at 23:59:59.
                adapter.SelectCommand.Parameters.AddWithValue("hasta", dTPHst.Value.Date.AddDays(1).AddSeconds(-1));

                DataSet ds = new DataSet();

                adapter.Fill(ds);
                // The grid takes the view's column order, and mDiferencias reads column 1 as the
                // transaction number and column 7 as the date.
                dGVTrasReg.DataSource = ds.Tables[0];

                dGVTrasReg.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                btnTransReg.Enabled = true;
                btnTransReg.Text = "Trans. Registradas";
            }
        }
        #endregion
        private void btnDiferencias_Click(object sender, EventArgs e)
        {
            mDiferencias();
        }
        /// <summary>
        /// Compares transaction numbers as exact strings in both directions, in time proportional
        /// to the product of the two row counts. "Brateto" marks file rows missing from the
        /// database, and "Archivo" marks database rows missing from the file.
        /// </summary>
        private void mDiferencias()
        {
            Boolean existe = false;
            dGVFaltante.Rows.Clear();

            // dGVProv keeps the default new-row placeholder, whose cells are null. The null check
            // on Cells[1] skips it.
            foreach (DataGridViewRow row2 in dGVProv.Rows)
            {
                if (row2.Cells[1].Value != null)
                {
                    existe = false;
                    foreach (DataGridViewRow row in dGVTrasReg.Rows)
                    {
                        if (row.Cells[1].Value != null)
                        {
                            // The comparison is ordinal and exact, so 0012 and 12 or values with
                            // trailing spaces do not match.
                            var numeroA = row2.Cells[2].Value.ToString();
                            var numeroB = row.Cells[1].Value.ToString();
                            if (numeroA.Equals(numeroB))
                            {
                                existe = true;
                                break;
                            }
                        }
                    }
                    if (existe == false)
                    {
                        // Each result row holds the transaction number, then the date, then the
                        // side that lacks it.
                        dGVFaltante.Rows.Add(new object[] { row2.Cells[2].Value.ToString(), row2.Cells[1].Value.ToString(),
                        "Brateto" });
                    }
                }
            }

            foreach (DataGridViewRow row2 in dGVTrasReg.Rows)
            {
                // dGVTrasReg disallows user-added rows, so this check only skips rows whose first
                // column is null.
                if (row2.Cells[0].Value != null)
                {
                    existe = false;
                    foreach (DataGridViewRow row in dGVProv.Rows)
                    {
                        if (row.Cells[1].Value != null)
                        {
                            var numeroA = row2.Cells[1].Value.ToString();
                            var numeroB = row.Cells[2].Value.ToString();
                            if (numeroA.Equals(numeroB))
                            {
                                existe = true;
                                break;
                            }

                        }
                    }
                    if (existe == false)
                    {
                        // Column 7 of the view supplies the date shown for rows missing from the
                        // file.
                        dGVFaltante.Rows.Add(new object[] { row2.Cells[1].Value.ToString(), row2.Cells[7].Value.ToString(),
                        "Archivo" });
                    }
                }
            }
        }

        /// <summary>
        /// Collects the charge and schema for each view row with a null TRANSACCION. On any error
        /// it shows the message and returns the list as built so far, which is empty when the query
        /// itself fails.
        /// </summary>
        private List<CargoTransaccionId> GetListOfTransactionsWithoutTransactionId()
        {
            List<CargoTransaccionId> cargoTransaccionIds = new List<CargoTransaccionId>();
            try
            {
                dGVTrasReg.DataSource = null;
                dGVTrasReg.Refresh();
                OracleConnection cnn = new OracleConnection(vConexion);
                string sqlComm = "select CARGO,esquema from BRATETO_CONSOLIDADO.WMS_V_ZUNIFY_AUX_CONT " +
                    "where TRANSACCION IS NULL";

                OracleDataAdapter adapter = new OracleDataAdapter(sqlComm, cnn);

                DataSet ds = new DataSet();

                adapter.Fill(ds);
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    CargoTransaccionId cargoTransaccionId = new CargoTransaccionId();

                    cargoTransaccionId.Cargo = item["CARGO"].ToString();
                    cargoTransaccionId.Esquema = item["esquema"].ToString();

                    cargoTransaccionIds.Add(cargoTransaccionId);
                }

                return cargoTransaccionIds;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                return cargoTransaccionIds;
            }
        }

        /// <summary>
        /// Returns the VALUE of each matching parameter row, sorted by PARAMETER. The constructor
        /// relies on that sort for positions 0 and 1, and on error the list comes back empty.
        /// </summary>
        private List<string> GetApiInfoZunify()
        {
            List<string> parametros = new List<string>();
            try
            {
                dGVTrasReg.DataSource = null;
                dGVTrasReg.Refresh();
                OracleConnection cnn = new OracleConnection(vConexion);
                string sqlComm = "select VALUE from BRATETO_CONSOLIDADO.CG_PARAMETERS where PARAMETER = 'ZWHD' OR PARAMETER = 'ZWHA' ORDER BY PARAMETER";

                OracleDataAdapter adapter = new OracleDataAdapter(sqlComm, cnn);

                DataSet ds = new DataSet();

                adapter.Fill(ds);
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    parametros.Add(item["VALUE"].ToString());

                }

                return parametros;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                return parametros;
            }
        }

        /// <summary>
        /// Calls the charge endpoint for one charge, with the charge appended to the path
        /// unescaped. There are three outcomes: success with the data fields, failure with the
        /// service's error fields, or a local error whose code and requestId are -2.
        /// </summary>
        private ZunifyRespuesta GetCodesZunifyAPI(string url, string credenciales, string cargo)
        {
            try
            {
                // This setting is process-wide and affects every later request made through
                // ServicePointManager.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var request = WebRequest.Create(url + "/public/charges/paid/" + cargo) as HttpWebRequest;
                request.Method = "GET";
                request.Headers.Add("Authorization", credenciales);
                // HttpWebRequest throws WebException for non-success status codes, so those land
                // in the outer catch.
                var httpResponse = request.GetResponse() as HttpWebResponse;
                Console.WriteLine(httpResponse.StatusDescription);
                Stream dataStream = httpResponse.GetResponseStream();
                StreamReader sReader = new StreamReader(dataStream);
                string responseFromServer = sReader.ReadToEnd();
                sReader.Close();
                var jsonObj = JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(responseFromServer);
                // The success field must convert to a bool. A missing field or another type throws
                // into the outer catch.
                bool Valid = jsonObj["success"];

                if (Valid)
                {
                    dynamic data = jsonObj["data"];
                    // Round-trips the data through JSON to get a flat string dictionary. Nested
                    // objects cannot become strings, so they throw into the outer catch.
                    Dictionary<string, string> jsonAuths = JsonConvert.DeserializeObject<Dictionary<string, string>>(JsonConvert.SerializeObject(data));

                    return new ZunifyRespuesta(Valid, jsonAuths);
                }
                else
                {
                    var Errores = jsonObj["error"];

                    Dictionary<string, string> jsonError = JsonConvert.DeserializeObject<Dictionary<string, string>>(JsonConvert.SerializeObject(Errores));
                    try
                    {
                        // Only probes for requestId. When it is absent, the catch below fills in
                        // 400.
                        string idRequest = jsonError["requestId"];

                    }
                    catch (Exception)
                    {

                        jsonError["requestId"] = "400";
                    }

                    return new ZunifyRespuesta(Valid, jsonError);

                }
            }
            catch (Exception ex)
            {
                // Built so that callers always receive a ZunifyRespuesta rather than an exception.
                Dictionary<string, string> jsonError = new Dictionary<string, string>();

                jsonError.Add("code", "-2");
                jsonError.Add("message", "No se puede consumir el API. " + ex.Message);
                jsonError.Add("requestId", "-2");

                return new ZunifyRespuesta(false, jsonError);
            }
        }

        #region
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region DisenhoFormulario
        /// <summary>
        /// DisenhoFormulario
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZunify));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCArch = new System.Windows.Forms.Button();
            this.dGVProv = new System.Windows.Forms.DataGridView();
            this.Nombre_comercio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fecha_final = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo_serv_pub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo_tx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnTransReg = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dTPHst = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dTPDia = new System.Windows.Forms.DateTimePicker();
            this.dGVTrasReg = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDiferencias = new System.Windows.Forms.Button();
            this.dGVFaltante = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FECHAD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Falta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVProv)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTrasReg)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFaltante)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCArch);
            this.groupBox1.Controls.Add(this.dGVProv);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(587, 294);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Archivo Conciliación";
            // 
            // btnCArch
            // 
            this.btnCArch.Image = global::Conciliacion.Properties.Resources.ok1;
            this.btnCArch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCArch.Location = new System.Drawing.Point(428, 236);
            this.btnCArch.Name = "btnCArch";
            this.btnCArch.Size = new System.Drawing.Size(126, 34);
            this.btnCArch.TabIndex = 2;
            this.btnCArch.Text = "Cargar Archivo";
            this.btnCArch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCArch.UseVisualStyleBackColor = true;
            this.btnCArch.Click += new System.EventHandler(this.btnCArch_Click);
            // 
            // dGVProv
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVProv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGVProv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVProv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nombre_comercio,
            this.Fecha_final,
            this.Tipo_serv_pub,
            this.Tipo_tx,
            this.Monto});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVProv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGVProv.Location = new System.Drawing.Point(11, 19);
            this.dGVProv.Name = "dGVProv";
            this.dGVProv.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVProv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dGVProv.Size = new System.Drawing.Size(543, 200);
            this.dGVProv.TabIndex = 1;
            // 
            // Nombre_comercio
            // 
            this.Nombre_comercio.DataPropertyName = "Nombre_comercio";
            this.Nombre_comercio.HeaderText = "Comercio";
            this.Nombre_comercio.Name = "Nombre_comercio";
            this.Nombre_comercio.ReadOnly = true;
            // 
            // Fecha_final
            // 
            this.Fecha_final.DataPropertyName = "Fecha_final";
            this.Fecha_final.HeaderText = "Fecha";
            this.Fecha_final.Name = "Fecha_final";
            this.Fecha_final.ReadOnly = true;
            // 
            // Tipo_serv_pub
            // 
            this.Tipo_serv_pub.DataPropertyName = "id_transaccion";
            this.Tipo_serv_pub.HeaderText = "Id Transaccion";
            this.Tipo_serv_pub.Name = "Tipo_serv_pub";
            this.Tipo_serv_pub.ReadOnly = true;
            // 
            // Tipo_tx
            // 
            this.Tipo_tx.DataPropertyName = "promocion";
            this.Tipo_tx.HeaderText = "Moneda";
            this.Tipo_tx.Name = "Tipo_tx";
            this.Tipo_tx.ReadOnly = true;
            // 
            // Monto
            // 
            this.Monto.DataPropertyName = "crobro";
            this.Monto.HeaderText = "Monto";
            this.Monto.Name = "Monto";
            this.Monto.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnTransReg);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dTPHst);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dTPDia);
            this.groupBox2.Controls.Add(this.dGVTrasReg);
            this.groupBox2.Location = new System.Drawing.Point(12, 312);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(587, 307);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Transacciones Internas";
            // 
            // btnTransReg
            // 
            this.btnTransReg.Image = global::Conciliacion.Properties.Resources.ok_az;
            this.btnTransReg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTransReg.Location = new System.Drawing.Point(428, 263);
            this.btnTransReg.Name = "btnTransReg";
            this.btnTransReg.Size = new System.Drawing.Size(126, 34);
            this.btnTransReg.TabIndex = 6;
            this.btnTransReg.Text = "Trans. Registradas";
            this.btnTransReg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTransReg.UseVisualStyleBackColor = true;
            this.btnTransReg.Click += new System.EventHandler(this.btnTransReg_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(341, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Hasta :";
            // 
            // dTPHst
            // 
            this.dTPHst.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPHst.Location = new System.Drawing.Point(404, 21);
            this.dTPHst.Name = "dTPHst";
            this.dTPHst.Size = new System.Drawing.Size(97, 20);
            this.dTPHst.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(157, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Desde :";
            // 
            // dTPDia
            // 
            this.dTPDia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPDia.Location = new System.Drawing.Point(220, 21);
            this.dTPDia.Name = "dTPDia";
            this.dTPDia.Size = new System.Drawing.Size(97, 20);
            this.dTPDia.TabIndex = 2;
            // 
            // dGVTrasReg
            // 
            this.dGVTrasReg.AllowUserToAddRows = false;
            this.dGVTrasReg.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVTrasReg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dGVTrasReg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVTrasReg.DefaultCellStyle = dataGridViewCellStyle5;
            this.dGVTrasReg.Location = new System.Drawing.Point(11, 52);
            this.dGVTrasReg.Name = "dGVTrasReg";
            this.dGVTrasReg.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVTrasReg.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dGVTrasReg.Size = new System.Drawing.Size(543, 200);
            this.dGVTrasReg.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDiferencias);
            this.groupBox3.Controls.Add(this.dGVFaltante);
            this.groupBox3.Location = new System.Drawing.Point(605, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(418, 602);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Diferencias";
            // 
            // btnDiferencias
            // 
            this.btnDiferencias.Image = global::Conciliacion.Properties.Resources.Cycle;
            this.btnDiferencias.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiferencias.Location = new System.Drawing.Point(21, 558);
            this.btnDiferencias.Name = "btnDiferencias";
            this.btnDiferencias.Size = new System.Drawing.Size(126, 34);
            this.btnDiferencias.TabIndex = 3;
            this.btnDiferencias.Text = "Diferencias";
            this.btnDiferencias.UseVisualStyleBackColor = true;
            this.btnDiferencias.Click += new System.EventHandler(this.btnDiferencias_Click);
            // 
            // dGVFaltante
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVFaltante.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dGVFaltante.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFaltante.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.FECHAD,
            this.Falta});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVFaltante.DefaultCellStyle = dataGridViewCellStyle8;
            this.dGVFaltante.Location = new System.Drawing.Point(21, 19);
            this.dGVFaltante.Name = "dGVFaltante";
            this.dGVFaltante.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGVFaltante.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dGVFaltante.Size = new System.Drawing.Size(371, 528);
            this.dGVFaltante.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "ID TRANSACCION";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // FECHAD
            // 
            this.FECHAD.HeaderText = "FECHA";
            this.FECHAD.Name = "FECHAD";
            this.FECHAD.ReadOnly = true;
            // 
            // Falta
            // 
            this.Falta.HeaderText = "FALTA EN";
            this.Falta.Name = "Falta";
            this.Falta.ReadOnly = true;
            // 
            // FrmZunify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 631);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1081, 669);
            this.MinimumSize = new System.Drawing.Size(1081, 669);
            this.Name = "FrmZunify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conciliacion Zunify";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVProv)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTrasReg)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVFaltante)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
