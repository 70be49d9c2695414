/*
 * Holds one row of the Zunify report; ConexionExcelZunify returns a list of these read from a
 * sheet through the shared generic reader. Every column is kept as a string behind a plain get and
 * set with no checks, so dates, amounts and flags arrive as text and callers must parse and
 * validate them.
 */
using System;

namespace Conciliacion
{
    public class EntidadZunify
    {
        /// <summary>
        /// These fields have no access modifier, so they are private and can be reached only
        /// through the matching properties below.
        /// </summary>
        String numero_liquidacion;
        String numero_transaccion;
        String transaccion_origen;
        String fecha;
        String sucursal;
        String cobro;
        String descuento_de_promocion;
        String comision;
        String monto_neto;
        String tipo_de_cambio;
        String moneda;
        String estado;
        String promocion;
        String id_promocion;
        String cajero;
        String nombre_de_terminal;
        String codigo_de_terminal;
        String liquidado;

        public String Numero_liquidacion
        {
            get { return numero_liquidacion; }
            set { numero_liquidacion = value; }
        }
        public String Numero_transaccion
        {
            get { return numero_transaccion; }
            set { numero_transaccion = value; }
        }
        public String Transaccion_origen
        {
            get { return transaccion_origen; }
            set { transaccion_origen = value; }
        }
        /// <summary>
        /// Fecha is stored as text, so no date format is enforced, and sorting these strings is not
        /// in general the same as sorting dates.
        /// </summary>
        public String Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        public String Sucursal
        {
            get { return sucursal; }
            set { sucursal = value; }
        }
        /// <summary>
        /// Cobro, Descuento_de_promocion, Comision and Monto_neto are text rather than decimal, so
        /// summing or comparing them needs parsing first, and a badly formatted number fails there
        /// rather than here.
        /// </summary>
        public String Cobro
        {
            get { return cobro; }
            set { cobro = value; }
        }
        public String Descuento_de_promocion
        {
            get { return descuento_de_promocion; }
            set { descuento_de_promocion = value; }
        }
        public String Comision
        {
            get { return comision; }
            set { comision = value; }
        }
        public String Monto_neto
        {
            get { return monto_neto; }
            set { monto_neto = value; }
        }
        public String Tipo_de_cambio
        {
            get { return tipo_de_cambio; }
            set { tipo_de_cambio = value; }
        }
        public String Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }
        public String Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        public String Promocion
        {
            get { return promocion; }
            set { promocion = value; }
        }
        public String Id_promocion
        {
            get { return id_promocion; }
            set { id_promocion = value; }
        }
        public String Cajero
        {
            get { return cajero; }
            set { cajero = value; }
        }
        public String Nombre_de_terminal
        {
            get { return nombre_de_terminal; }
            set { nombre_de_terminal = value; }
        }
        public String Codigo_de_terminal
        {
            get { return codigo_de_terminal; }
            set { codigo_de_terminal = value; }
        }
        /// <summary>
        /// Liquidado is a string rather than a bool, so any check on it is a text comparison made
        /// by the caller.
        /// </summary>
        public String Liquidado
        {
            get { return liquidado; }
            set { liquidado = value; }
        }
    }
}
