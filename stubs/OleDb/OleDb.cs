// Stand-in for the ACE OLEDB (Excel) provider, which can't be had here (Mono's System.Data.OleDb
// is not implemented): the members Conciliacion calls, reading the "Data Source" workbook's
// [hoja$] sheet through ExcelDataReader, the first row naming the columns as ACE does by default.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : IDisposable
    {
        internal readonly string Archivo;

        public OleDbConnection(string connectionString)
        {
            Archivo = new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"].ToString();
        }

        public void Open()
        {
            if (!File.Exists(Archivo))
                throw new FileNotFoundException("No se encuentra el archivo '" + Archivo + "'.", Archivo);
        }

        /// <summary>
        /// Close and Dispose do nothing in this stub, unlike OleDbConnection, which releases its
        /// provider connection; Open only checks that the workbook exists.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    internal sealed class OleDbDataAdapter
    {
        private readonly string hoja;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            // Only the sheet name between [ and $] is kept; the rest of the SQL is ignored,
            // whereas OleDbDataAdapter runs the whole command.
            hoja = Regex.Match(selectCommandText, @"\[(.*)\$\]").Groups[1].Value;
            connection = selectConnection;
        }

        public int Fill(DataSet dataSet)
        {
            using (FileStream stream = File.Open(connection.Archivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    if (string.Equals(reader.Name, hoja, StringComparison.OrdinalIgnoreCase))
                        return Llenar(dataSet, reader);
                } while (reader.NextResult());
            }
            throw new InvalidOperationException("No se encuentra la hoja '" + hoja + "$' en '" + connection.Archivo + "'.");
        }

        private static int Llenar(DataSet dataSet, IExcelDataReader reader)
        {
            DataTable tabla = dataSet.Tables.Add("Table");
            bool encabezado = true;
            while (reader.Read())
            {
                object[] valores = new object[reader.FieldCount];
                for (int i = 0; i < valores.Length; i++)
                    valores[i] = reader.GetValue(i);
                if (encabezado)
                {
                    for (int i = 0; i < valores.Length; i++)
                    {
                        string nombre = Convert.ToString(valores[i]);
                        tabla.Columns.Add(nombre == "" || tabla.Columns.Contains(nombre) ? "F" + (i + 1) : nombre, typeof(object));
                    }
                    encabezado = false;
                }
                else if (Array.Exists(valores, v => v != null))
                {
                    tabla.Rows.Add(valores);
                }
            }
            return tabla.Rows.Count;
        }
    }
}
