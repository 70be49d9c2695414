/*
 * Gives the tests a user's view of the WinForms screens, plus direct access to the database and a
 * local HTTP server. Controls and private fields are reached by reflection. Clicks and file loads
 * go through Modal, which answers every modal window raised while the action runs and returns what
 * it saw, and grids are read back as pipe-joined strings. Db opens a new PostgreSQL connection for
 * every statement, and ZunifyApi owns a python3 process for the lifetime of one using block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Conciliacion.Tests
{
    /// <summary>Drives the screens as a user does: controls by name, modal windows answered by a timer.</summary>
    static class Ui
    {
        /// <summary>
        /// The workbook is expected next to the test assembly; tests pass it to screens as the file
        /// to load.
        /// </summary>
        public static readonly string Libro = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libro.xlsx");

        public static T Get<T>(object objeto, string nombre)
        {
            // GetField with DeclaredOnly sees one type's fields only, so the loop climbs base
            // types to reach private controls declared on a parent form such as FrmBAC.
            for (Type t = objeto.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo campo = t.GetField(nombre, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (campo != null)
                    return (T)campo.GetValue(objeto);
            }
            // Thrown when no type in the chain declares the field, naming the runtime type.
            throw new MissingFieldException(objeto.GetType().Name, nombre);
        }

        public static object Call(object objeto, string metodo, params object[] argumentos)
        {
            // Only non-public instance methods are searched; a private method of a base class is
            // not found, GetMethod then returns null and the Invoke call throws
            // NullReferenceException.
            return objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, argumentos);
        }

        public static T Show<T>(T pantalla) where T : Form
        {
            // Show is non-modal and returns at once, so the test keeps running while the screen
            // stays open; the same object comes back for a using block.
            pantalla.Show();
            return pantalla;
        }

        /// <summary>Clicks a button; returns what it opened modally (see Modal).</summary>
        public static List<string> Click(Form pantalla, string boton)
        {
            return Modal(() => Get<Button>(pantalla, boton).PerformClick());
        }

        /// <summary>Clicks "Cargar Archivo" and picks the file in its dialog.</summary>
        public static List<string> Load(Form pantalla, string archivo)
        {
            // The form's own dialog is preset, and when Modal accepts it, the preset name is what
            // the screen reads.
            Get<OpenFileDialog>(pantalla, "oFDArch").FileName = archivo;
            return Click(pantalla, "btnCArch");
        }

        public static void Range(Form pantalla, DateTime desde, DateTime hasta)
        {
            Get<DateTimePicker>(pantalla, "dTPDia").Value = desde;
            Get<DateTimePicker>(pantalla, "dTPHst").Value = hasta;
        }

        /// <summary>
        /// Runs the action while a timer answers each modal window: a file dialog is accepted, a
        /// message box is closed and its text kept, any other window is closed and its type kept.
        /// </summary>
        public static List<string> Modal(Action accion)
        {
            List<string> vistos = new List<string>();
            // A WinForms timer ticks on this thread, so its ticks run only while accion is inside
            // a message loop, such as the loop of a modal dialog it opened.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied because closing a form changes Application.OpenForms during
                // enumeration.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // Screens opened with Show, and hidden forms, are left alone.
                    if (!f.Modal || !f.Visible)
                        continue;
                    // These dialog classes are not public, so they are matched by type name.
                    if (f.GetType().Name == "DialogForm")
                        f.AcceptButton.PerformClick();
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The message text is read from the box's private field before it is
                        // dismissed.
                        vistos.Add(Get<string>(f, "msgbox_text"));
                        // Setting DialogResult ends the box's modal loop so accion can continue.
                        f.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        vistos.Add(f.GetType().Name);
                        // Closing ends a modal screen, and its type name is what Ui.Click returns
                        // for the menu buttons.
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                accion();
            }
            finally
            {
                // Disposed even when accion throws, so no timer keeps answering windows of later
                // tests.
                timer.Dispose();
            }
            return vistos;
        }

        /// <summary>A grid's rows, each as its cells joined by "|".</summary>
        public static List<string> Rows(Form pantalla, string grid)
        {
            // The placeholder new row is skipped; a null cell becomes an empty string, and dates
            // are formatted with the current culture.
            return Get<DataGridView>(pantalla, grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }
    }

    /// <summary>The PostgreSQL database that the Oracle stand-in reaches.</summary>
    static class Db
    {
        static string Cadena()
        {
            // CONSOLIDADO_PG must be host:port; without a colon servidor[1] throws
            // IndexOutOfRangeException.
            string[] servidor = (Environment.GetEnvironmentVariable("CONSOLIDADO_PG") ?? "127.0.0.1:5432").Split(':');
            return "Host=" + servidor[0] + ";Port=" + servidor[1] + ";Username=brateto_consolidado;Database=consolidado;Search Path=brateto_consolidado";
        }

        public static object Scalar(string sql, params object[] valores)
        {
            using (NpgsqlConnection conexion = new NpgsqlConnection(Cadena()))
            using (NpgsqlCommand comando = new NpgsqlCommand(sql, conexion))
            {
                conexion.Open();
                // Values bind to $1, $2, ... in the order given.
                foreach (object valor in valores)
                    comando.Parameters.Add(new NpgsqlParameter { Value = valor });
                // Returns the first column of the first row, or null when there is none, as for
                // INSERT and TRUNCATE.
                return comando.ExecuteScalar();
            }
        }

        public static void Clean()
        {
            // Called from each test class constructor; xUnit builds a new instance per test, so
            // every test starts from empty tables.
            Scalar("TRUNCATE con_pague_servicios, wms_hablamas_req, cg_parameters, tienda001.zun_zunify_transaction");
        }

        public static void Pago(string tipo, DateTime fecha, string transProveedor, string operador = "01", string proveedor = "05")
        {
            // Columns are filled by position, so this depends on the table's column order; only
            // tipo, operator, provider, date and provider transaction vary between calls.
            Scalar("INSERT INTO con_pague_servicios VALUES ('TIENDA001', $1, $2, $3, 10, $4, '88880000', $5)", tipo, operador, proveedor, fecha, transProveedor);
        }

        public static void Cargo(string cargo, string transaccion, DateTime fecha)
        {
            // A null transaction id is sent as DBNull so the column is NULL, which ZunifyTests
            // uses for charges lacking an id; every charge starts as PAGADO.
            Scalar("INSERT INTO tienda001.zun_zunify_transaction VALUES ($1, $2, 'Sucursal 1', 1000, 'CRC', 'PAGADO', $3)", cargo, (object)transaccion ?? DBNull.Value, fecha);
        }
    }

    /// <summary>The Zunify API stand-in of stubs/zunify-api, started for one test.</summary>
    sealed class ZunifyApi : IDisposable
    {
        private readonly Process proceso;
        public readonly string Url;

        public ZunifyApi(string autorizacion, params string[] pagados)
        {
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the output directory until a folder holds stubs; if none does,
            // GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(raiz, "stubs")))
                raiz = Path.GetDirectoryName(raiz);
            string cargos = Path.GetTempFileName();
            // Each pagados entry becomes one line of a temp file that the server reads.
            File.WriteAllLines(cargos, pagados);
            // Binding port 0 lets the OS pick a free port, which is released again for the server
            // to take.
            TcpListener libre = new TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            Url = "http://127.0.0.1:" + puerto;
            proceso = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(raiz, "stubs", "zunify-api", "server.py") + "\" " + puerto + " \"" + autorizacion + "\" \"" + cargos + "\"") { UseShellExecute = false });
            // Waits up to 100 tries of 100 ms for the server to accept a connection; if it never
            // does, the constructor still returns normally.
            for (int intento = 0; intento < 100; intento++)
            {
                try
                {
                    new TcpClient("127.0.0.1", puerto).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // Kill stops the server; the temp file of charges is left behind.
            proceso.Kill();
        }
    }
}
