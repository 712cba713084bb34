using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Tipos;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;
using Microsoft.EntityFrameworkCore;


namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

public static partial class CajaYBancosFactory
{
    #region Información de pago

    /// <summary>
    /// Información de pago para mostrar los medios de pagos permitidos.
    /// </summary>
    /// <param name="contextoSecurity">Contexto de seguridad.</param>
    /// <param name="contextoDb">Contexto de base de datos.</param>
    /// <param name="compania">Compañia en la que se busca</param>
    public static async Task<InfoPagoValidacion> InfoPago(
        MivonexSecurityContext contextoSecurity,
        MivonexInvContext contextoDb,
        Compania compania)
    {
        var o1 = new List<MedioDePago>();
        // SingleAsync throws if no register has id "DEF" or if more than one does. The includes
        // are needed because the filter below reads the allowed methods and completeBO receives
        // this register.
        var registroCaja = await contextoDb.Cajas.AsNoTracking()
            .Include(c => c.IdFormaDePago)
            .Include(p => p.IdPuntoDePago).SingleAsync(c => c.IdCaja == "DEF");
        // Only non-system methods are read, and "VUE" is always left out.
        var registroFormasDePago = await contextoDb.FormasDePago.AsNoTracking().Where(x =>
            x.Sistema == 0 && x.IdFormaDePago != "VUE").ToListAsync();
        foreach (var formasDePago in registroFormasDePago)
        {
            bool Filter()
            {
                bool resultado;
                resultado = false;
                // An empty allowed-methods list on the register means every method is allowed.
                if (registroCaja.IdFormaDePago.Count != 0)
                    resultado = registroCaja.IdFormaDePago.Any(s => s.IdFormaDePago == formasDePago.IdFormaDePago);
                else
                    resultado = true;

                return resultado;
            }

            if (Filter())
            {
            }
            else
            {
                continue;
            }

            // Each call is awaited in turn, so the list keeps the query's order until the sort
            // below.
            var medio = await GetMedioDePago(contextoSecurity, formasDePago, compania);
            o1.Add(medio);
        }

        var lo_cuentasBancos = contextoDb.CuentasBancos;
        // Only the company's active accounts are loaded. Payment points are loaded without any
        // filter.
        var cacheListadoCuentasBancarias = await lo_cuentasBancos.AsNoTracking()
            .Where(b => b.Activo == 1 && b.IdCompania == compania.CodigoCompania)
            .ToListAsync();

        var cacheListadoPuntosBancarios = await contextoDb.PuntosDePago.AsNoTracking().ToListAsync();

        //medios de pago con su información asociada.
        o1?.ForEach(medio =>
            completeBO(medio, registroCaja, cacheListadoCuentasBancarias, cacheListadoPuntosBancarios));

        // && binds tighter than ||. A method needing neither a bank nor a point is always kept. A
        // method needing both is kept if either of its lists is non-empty.
        var r = o1.Where(w => !w.UtilizaPunto && !w.RequiereBanco ||
                              w.RequiereBanco && w.CuentasBancariasDisponibles.Count != 0 ||
                              w.UtilizaPunto && w.PuntosDePagoDisponibles.Count != 0
            ).ToList();

        // Booleans sort false before true, so descending puts the default method first, then
        // methods with points, then methods needing a bank.
        var ordered = r
            .OrderByDescending(o => o.Predeterminado)
            .ThenByDescending(o => o.UtilizaPunto)
            .ThenByDescending(o => o.RequiereBanco);
        r = ordered.ToList();

        return new InfoPagoValidacion {DisponibleContado = true, MediosDePagoDisponibles = r};
    }

    /// <summary>
    /// Llena las cuentas y los puntos que ofrece el medio de pago; las listas quedan vacías, nunca null, cuando
    /// el medio no pide banco o no usa punto. Un medio en moneda extranjera ofrece solo las cuentas de esa
    /// moneda; uno en moneda local, todas. Los puntos son los de la forma de pago cuya cuenta destino está entre
    /// las cuentas dadas y, si la caja tiene puntos asignados, solo esos.
    /// </summary>
    private static void completeBO(MedioDePago medio, Cajas registroCaja, List<CuentasBancos> cuentasBancos, List<PuntosDePago> puntosDePago)
    {
        medio.CuentasBancariasDisponibles = !medio.RequiereBanco ? [] : cuentasBancos
            .Where(c => medio.Moneda?.CodigoMoneda is null || c.Moneda == medio.Moneda.CodigoMoneda)
            .Select(c => new ElementoCompania<string> { CodigoCompania = c.IdCompania, Elemento = c.IdCb })
            .ToList();

        medio.PuntosDePagoDisponibles = !medio.UtilizaPunto ? [] : puntosDePago
            .Where(p => p.IdFormaDePago == medio.Id
                && (registroCaja.IdPuntoDePago.Count == 0 || registroCaja.IdPuntoDePago.Any(r => r.IdPunto == p.IdPunto)))
            .Join(cuentasBancos, p => p.IdCbdestino, c => c.IdCb, (p, c) => new ElementoCompania<string> { CodigoCompania = c.IdCompania, Elemento = p.IdPunto })
            .ToList();
    }

    #endregion
}


/// <summary>
/// Lanza esta excepción cuando no se puede registrar un pago, porque el saldo después del pago será negativo.
/// </summary>
public class SaldoNegativoCajaExcepcion : Exception
{
    public SaldoNegativoCajaExcepcion()
        : base(Res.Texto.CajaSaldoNegativoExcepcion)
    {
    }
}
