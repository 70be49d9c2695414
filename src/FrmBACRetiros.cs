namespace Conciliacion
{
    /// <summary>FrmBAC for the RapiBAC withdrawals, tipo_servicio '07'.</summary>
    public class FrmBACRetiros : FrmBAC
    {
        public FrmBACRetiros() : base("07", "Conciliación RapiBAC Retiros")
        {
        }
    }
}
