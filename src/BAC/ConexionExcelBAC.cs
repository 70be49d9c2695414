using System;
using System.Collections.Generic;

namespace Conciliacion.BAC
{
    /// <summary>
    /// Reads the bank's report sheet into one EntidadBac per row.
    /// </summary>
    public class ConexionExcelBAC
    {
        public List<EntidadBac> mRetornarDatosExcel(String pArchivo, String pHoja)
        {
            return ConexionExcel.mRetornarDatosExcel<EntidadBac>(pArchivo, pHoja);
        }
    }
}
