/*
 * Holds one virtual point-of-sale configuration row: station, company, platform and channel ids,
 * API access settings, and voucher printing and confirmation switches stored as bools rather than
 * bytes.
 */
namespace PribeBex.DataContext.Mivonex.Entities
{
    public class VistaPosVirtualConfiguracion
    {
        public string DescripcionPv { get; set; } = null!;
        public bool InstaladoEnEstacion { get; set; }
        public string? IdEstacion { get; set; }
        public bool Activo { get; set; }
        public string IdPunto { get; set; } = null!;
        public string IdCb { get; set; } = null!;
        /// <summary>
        /// EsMonedaExtranjera is bool?, so it has three states, true, false and null, and a null
        /// must be handled apart from false.
        /// </summary>
        public bool? EsMonedaExtranjera { get; set; }
        public string? IdFormaDePago { get; set; }
        public string IdPosVirtual { get; set; } = null!;
        public string IdPlataforma { get; set; } = null!;
        public string IdCompania { get; set; } = null!;
        public string IdSedeCompania { get; set; } = null!;
        /// <summary>
        /// Canal and Operacion are ints with NombreCanal as a separate string; nothing here keeps
        /// them in step.
        /// </summary>
        public int Canal { get; set; }
        public int Operacion { get; set; }
        public string? IdMoneda { get; set; }
        public string NombreCanal { get; set; } = null!;
        /// <summary>
        /// ClientId, ClientSecret and RutaApi are non-nullable, while AccessToken and RefreshToken
        /// below may be null.
        /// </summary>
        public string ClientId { get; set; } = null!;
        public string ClientSecret { get; set; } = null!;
        public string RutaApi { get; set; } = null!;
        public string? AccessToken { get; set; }
        public string? RefreshToken { get; set; }
        public string? CodigoEmpresa { get; set; }
        public string? CodigoSucursal { get; set; }
        public string? CodigoDispositivo { get; set; }
        public bool AutoImprimirVoucherAprobacion { get; set; }
        public bool AutoImprimirVoucherDenegacion { get; set; }
        public bool AutoImprimirVoucherAprobacionCopia { get; set; }
        public bool AutoImprimirVoucherDenegacionCopia { get; set; }
        public bool AutoConfirmarTransaccionPendiente { get; set; }
    }
}
