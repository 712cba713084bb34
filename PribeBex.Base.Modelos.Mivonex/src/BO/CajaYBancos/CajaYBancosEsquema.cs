using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using System.Security.Claims;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

/// <summary>
/// Caja abierta: en el contexto de inventario, la caja con movimientos que aún no pertenecen a una jornada y
/// su saldo; en el de seguridad, la apertura de caja de un usuario en una empresa y sede, con la moneda
/// secundaria con que abrió.
/// </summary>
public class CajaAbierta
{
    public string? IdCompania { get; set; }
    public string? IdSedeCompania { get; set; }
    public string? Caja { get; set; }
    public decimal? SaldoActual { get; set; }

    public string? IdUsuario { get; set; }
    public string? IdEmpresa { get; set; }
    public string? SedeConfig { get; set; }
    public string? NumeroCaja { get; set; }
    public string? CodigoMonedaSecundaria { get; set; }
    public byte Finalizado { get; set; }
}

/// <summary>
/// Lo que CajaYBancosFactory lee y que los contextos no tienen con ese nombre.
/// </summary>
public static class CajaYBancosEsquema
{
    extension(MivonexInvContext contexto)
    {
        /// <summary>
        /// Cajas abiertas: los movimientos válidos sin jornada agrupados por compañía, sede y caja; el saldo
        /// suma las entradas y resta las salidas.
        /// </summary>
        public IQueryable<CajaAbierta> CajaAbierta => contexto.MovimientoCaja
            .Where(m => m.IdJornada == null && !m.Anulado)
            .GroupBy(m => new { m.IdCompania, m.IdSedeCompania, m.IdCaja })
            .Select(g => new CajaAbierta
            {
                IdCompania = g.Key.IdCompania,
                IdSedeCompania = g.Key.IdSedeCompania,
                Caja = g.Key.IdCaja,
                SaldoActual = g.Sum(m => m.Entrada ? m.Monto : -m.Monto)
            });
    }

    extension(MivonexSecurityContext contexto)
    {
        /// <summary>
        /// Las aperturas de caja por usuario no forman parte del modelo de este contexto: consultarlas falla
        /// con el error de Entity Framework de un tipo que no está en el modelo.
        /// </summary>
        public IQueryable<CajaAbierta> CajaApertura => contexto.Set<CajaAbierta>();
    }

    extension(JornadaCaja jornada)
    {
        /// <summary>
        /// La hora del cierre, tomada de la fecha de cierre.
        /// </summary>
        public TimeSpan? HoraCierre => jornada.FechaCierre?.TimeOfDay;
    }

    extension(UsuarioDbMivonex)
    {
        /// <summary>
        /// El usuario del principal del hilo actual, o null si no hay uno que se autentique.
        /// </summary>
        public static async Task<UsuarioDbMivonex?> GetUsuarioActualAsync(MivonexSecurityContext contexto)
        {
            if (Thread.CurrentPrincipal is not ClaimsPrincipal principal)
            {
                return null;
            }
            var usuario = new UsuarioDbMivonex();
            return await usuario.AutenticarUsuarioClaim(contexto, principal) ? usuario : null;
        }
    }
}
