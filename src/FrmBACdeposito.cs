namespace Conciliacion
{
    /// <summary>FrmBAC for the RapiBAC deposits, tipo_servicio '06'.</summary>
    public class FrmBACdeposito : FrmBAC
    {
        public FrmBACdeposito() : base("06", "Conciliación RapiBAC depositos")
        {
        }
    }
}
