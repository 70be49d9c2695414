/*
 * Holds ten text values for one record, each in a private field behind a public property that
 * reads and writes it unchanged, with no validation, conversion or dependency between fields.
 */
using System;

namespace Conciliacion
{
    /// <summary>
    /// A new instance starts with every field null, because no constructor or initializer sets
    /// them.
    /// </summary>
    public class EntidadBac
    {

        private String nombre_comercio;

        public String Nombre_comercio
        {
            get { return nombre_comercio; }
            set { nombre_comercio = value; }
        }

        /// <summary>
        /// Fecha_final and Hora are separate strings with no enforced format, so joining them into
        /// one point in time is left to the reader.
        /// </summary>
        private String fecha_final;

        public String Fecha_final
        {
            get { return fecha_final; }
            set { fecha_final = value; }
        }

        private String hora;

        public String Hora
        {
            get { return hora; }
            set { hora = value; }
        }

        private String tipo_serv_pub;

        public String Tipo_serv_pub
        {
            get { return tipo_serv_pub; }
            set { tipo_serv_pub = value; }
        }

        private String tipo_tx;

        public String Tipo_tx
        {
            get { return tipo_tx; }
            set { tipo_tx = value; }
        }

        /// <summary>
        /// Monto is text, so summing or sorting needs parsing first; plain string comparison would
        /// order "100" before "20".
        /// </summary>
        private String monto;

        public String Monto
        {
            get { return monto; }
            set { monto = value; }
        }

        private String num_serie;

        public String Num_serie
        {
            get { return num_serie; }
            set { num_serie = value; }
        }

        private String cod_operador;

        public String Cod_operador
        {
            get { return cod_operador; }
            set { cod_operador = value; }
        }

        private String moneda;

        public String Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }

        private String autorizacion;

        public String Autorizacion
        {
            get { return autorizacion; }
            set { autorizacion = value; }
        }
    }
}
