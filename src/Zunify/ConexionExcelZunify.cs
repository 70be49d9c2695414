using System;
using System.Collections.Generic;

namespace Conciliacion.Zunify
{
    /// <summary>
    /// Reads the Zunify report sheet into one EntidadZunify per row.
    /// </summary>
    public class ConexionExcelZunify
    {
        public List<EntidadZunify> mRetornarDatosExcel(String pArchivo, String pHoja)
        {
            return ConexionExcel.mRetornarDatosExcel<EntidadZunify>(pArchivo, pHoja);
        }
    }
}
