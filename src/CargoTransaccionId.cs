/*
 * Holds three text values, a charge, a transaction id and a schema, as settable properties with no
 * checks, so null or empty values pass through unchanged.
 */
using System;

namespace Conciliacion
{
    public class CargoTransaccionId
    {
        private String cargo;
        private String transaccionId;
        private String esquema;

        public String Cargo
        {
            get { return cargo; }
            set { cargo = value; }
        }
        public String TransaccionId
        {
            get { return transaccionId; }
            set { transaccionId = value; }
        }

        public String Esquema
        {
            get { return esquema; }
            set { esquema = value; }
        }
    }
}
