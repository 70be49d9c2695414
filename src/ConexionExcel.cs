using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;

namespace Conciliacion
{
    /// <summary>
    /// Reads a sheet as FrmConcRecNic does (ACE OLEDB, first row naming the columns) into one
    /// entity per data row: the sheet's columns in the entity's property order, each as text.
    /// </summary>
    public static class ConexionExcel
    {
        public static DataTable mLeerHoja(String pArchivo, String pHoja)
        {
            string connection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pArchivo + ";Extended Properties=Excel 12.0;";
            DataSet ds = new DataSet();
            using (OleDbConnection con = new OleDbConnection(connection))
            {
                con.Open();
                new OleDbDataAdapter("SELECT * FROM [" + pHoja + "$]", con).Fill(ds);
                con.Close();
            }
            return ds.Tables[0];
        }

        public static List<T> mRetornarDatosExcel<T>(String pArchivo, String pHoja) where T : new()
        {
            PropertyInfo[] campos = typeof(T).GetProperties();
            List<T> lista = new List<T>();
            foreach (DataRow fila in mLeerHoja(pArchivo, pHoja).Rows)
            {
                T entidad = new T();
                for (int i = 0; i < campos.Length; i++)
                    campos[i].SetValue(entidad, i < fila.Table.Columns.Count ? fila[i].ToString() : "");
                lista.Add(entidad);
            }
            return lista;
        }
    }
}
