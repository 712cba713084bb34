/*
 * Serves one company's B2B shopping cart for a fixed user. Each public method first checks that
 * the user is authenticated, then loads the user's open cart as a VentaCuentaRestaurant. It then
 * reads it, adds or removes a line, or finalizes it, and rebuilds a Cuenta from the database
 * through GetCuentaDesdeVenta. ConfiguracionHablador is shared state set by the caller and is
 * copied onto lines and returned accounts. Every method returns null when the user is not
 * authenticated, no cart exists, or a load or save step fails.
 */
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario.Ventas;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Microsoft.EntityFrameworkCore;
using FechaDb = PribeBex.DataContext.Mivonex.EntitiesInv.FechaDb;

namespace PribeBex.Base.Modelos.Mivonex.BO.CarritoPedidos;

/// <summary>
/// The company goes to the base class, and a copy is also kept here so each method can build a
/// VentaCuentaRestaurant for the same company and user.
/// </summary>
public class CarritoPedidosFactory : ObjetoNegocioMivonexCompaniaBase
{
    private Compania companiaCarritoPedidosFact;
    private UsuarioDbMivonex usuarioCarritoPedidosFact;
    /// <summary>
    /// Stays null until the caller assigns it. AgregarRenglonACarritoB2b reads a property on it
    /// when it has to start a new cart, and it is stamped onto every added line and returned
    /// Cuenta.
    /// </summary>
    private ConfiguracionHablador _configuracionHablador;
    public ConfiguracionHablador ConfiguracionHablador { get => _configuracionHablador; set => _configuracionHablador = value; }

    public CarritoPedidosFactory(Compania compania, UsuarioDbMivonex usuario) : base(compania)
    {
        companiaCarritoPedidosFact = compania;
        usuarioCarritoPedidosFact = usuario;
    }

    /// <summary>
    /// Gives null both when loading fails and when the load finds no cart code, so callers cannot
    /// tell "no cart" from "load failed".
    /// </summary>
    public async Task<Cuenta> ObtenerCarritoB2b(MivonexInvContext contextoDb,MivonexSecurityContext contextoSecurity, CancellationToken cancellationToken = default)
    {
        if (!usuarioCarritoPedidosFact.Autenticado)
        {
            return null;
        }

        var v = new VentaCuentaRestaurant(companiaCarritoPedidosFact, usuarioCarritoPedidosFact);
        if (await v.ProcesoContexto_CargarCarrito(contextoDb, contextoSecurity, null, cancellationToken))
        {
            if (v.Codigo != null)
            {
                return await GetCuentaDesdeVenta(v, contextoDb, contextoSecurity, companiaCarritoPedidosFact, cancellationToken,true);
            }
        }

        return null;
    }

    /// <summary>
    /// Uses the usuario argument, not the user given to the constructor, for both the
    /// authentication check and the cart load, while the company is still the stored one.
    /// </summary>
    public async Task<Cuenta> QuitarRenglonDelCarritoB2b(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, UsuarioDbMivonex usuario, int codigoRenglonMovimientoInventario, CancellationToken cancellationToken = default)
    {
        if (!usuario.Autenticado)
        {
            return null;
        }
        var v = new VentaCuentaRestaurant(companiaCarritoPedidosFact, usuario);
        if (await v.ProcesoContexto_CargarCarrito(contextoDb, contextoSecurity, null, cancellationToken))
        {
            if (v.Codigo != null)
            {
                // The line is removed by cart code and line code, and the return value is not
                // checked. The account below is rebuilt from the database either way.
                await VentaCuentaRestaurant.ProcesoContextoQuitarRenglonCuenta(contextoDb, usuario, v.Codigo.Value, codigoRenglonMovimientoInventario, cancellationToken);
                // GetCuentaDesdeVenta reads v.Codigo.Value, so it only runs once the cart has a code.
                return await GetCuentaDesdeVenta(v, contextoDb, contextoSecurity, companiaCarritoPedidosFact, cancellationToken, true);
            }
        }
        return null;
    }

    /// <summary>
    /// Reuses the open cart if one loads with a code. Otherwise it starts a new one, then adds the
    /// line and saves, so a new cart and its first line are saved in the same call.
    /// </summary>
    public async Task<Cuenta> AgregarRenglonACarritoB2b(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, RenglonCuenta renglon, CancellationToken cancellationToken = default)
    {
        if (!usuarioCarritoPedidosFact.Autenticado)
        {
            return null;
        }
        renglon.ConfiguracionHablador = ConfiguracionHablador;

        var v = new VentaCuentaRestaurant(companiaCarritoPedidosFact, usuarioCarritoPedidosFact);

        // A failed load and a loaded cart without a code are treated the same way. In both cases v
        // is set up as a new sale with the defaults below.
        if (await v.ProcesoContexto_CargarCarrito(contextoDb, contextoSecurity, null, cancellationToken) == false ||
            v.Codigo == null)
        {
            if (ConfiguracionHablador.TransaccionEnMonedaExtranjera)
            {
                v.DatosTransaccion.CodigoMoneda = "USD";
            }
            v.CodigoCliente = usuarioCarritoPedidosFact.ClienteAsignadoODef;
            v.Vendedor = "DEF";
            v.Ambiente = "DEF";
            v.EsPuntoDeVenta = false;
            // A fresh GlobalId is only assigned to a new cart, and an existing cart keeps its own.
            v.DatosTransaccion.GlobalId = Guid.NewGuid();
        }

        // The variant separator is read from the database on every call and passed to the add
        // step.
        string separadorVariantesCompuesto = await Venta.GetSeparadorVariantesCompuesto(contextoDb, cancellationToken);
        if (await v.ProcesoContexto_AgregarRenglonCuenta(contextoDb, contextoSecurity, renglon, separadorVariantesCompuesto, true) == false)
        {
            return null;
        }

        // Saved without validation, and tagged with the user's assigned client and login.
        if(await v.ProcesoContextoGuardar(contextoDb, validar:false, clienteCarritoAsignado:usuarioCarritoPedidosFact.ClienteAsignado, usuarioCarritoAsignado:usuarioCarritoPedidosFact.Login, cancellationToken: cancellationToken) == false)
        {
            return null;
        }

        return await GetCuentaDesdeVenta(v, contextoDb, contextoSecurity, companiaCarritoPedidosFact, cancellationToken, true);
    }

    /// <summary>
    /// Copies the requested delivery date, and when possible the client and selected site, from the
    /// incoming cuenta onto the stored cart. It saves the cart, then marks its web-order row as
    /// finished.
    /// </summary>
    public async Task<Cuenta> FinalizarCarritoB2b(MivonexInvContext contextoDb, MivonexSecurityContext contextoSecurity, Cuenta cuenta, CancellationToken cancellationToken = default)
    {
        if (!usuarioCarritoPedidosFact.Autenticado)
        {
            return null;
        }

        var v = new VentaCuentaRestaurant(companiaCarritoPedidosFact, usuarioCarritoPedidosFact);
        if (await v.ProcesoContexto_CargarCarrito(contextoDb, contextoSecurity, null, cancellationToken))
        {
            if (v.Codigo != null)
            {
                v.FechaEntregaSolicitada = cuenta.FechaEntregaSolicitada;

                // Null when no site of the client is flagged Seleccionada.
                var sedeSeleccionada = cuenta?.Cliente.Sedes.FirstOrDefault(s => s.Seleccionada);

                // Client and delivery site are only replaced when AsegurarClienteEnDb returns
                // true. Otherwise the cart keeps its previous client.
                if (await cuenta.Cliente.AsegurarClienteEnDb(contextoDb, Compania.CodigoPais, sedeSeleccionada, cancellationToken))
                {
                    v.CodigoCliente = cuenta.Cliente.Id;
                    v.SedeEntrega = sedeSeleccionada.Id;
                }
                if (await v.ProcesoContextoGuardar(contextoDb, false, null, false, usuarioCarritoPedidosFact.ClienteAsignado, usuarioCarritoPedidosFact.Login, cancellationToken))
                {
                    // The finished flag and timestamp are only set if a VentasPedidosWeb row
                    // exists for this sale, and the cart save above stands either way.
                    var p = await contextoDb.VentasPedidosWeb.FirstOrDefaultAsync(p => p.IdVenta == v.Codigo.Value, cancellationToken);
                    if (p != null)
                    {
                        p.Finalizado = true;
                        p.FinalizadoFecha = FechaDb.FechaActual(contextoDb);
                        await contextoDb.SaveChangesAsync(cancellationToken);
                    }
                }

                // The result comes from a fresh cart load after finalizing rather than from v.
                return await ObtenerCarritoB2b(contextoDb, contextoSecurity, cancellationToken);
            }
        }

        return null;
    }
    #region Metodos privados
    /// <summary>
    /// Turns the stored sale into a Cuenta, fills its lines, attaches the configuration and
    /// recalculates the total, in that order.
    /// </summary>
    private async Task<Cuenta> GetCuentaDesdeVenta(VentaCuentaRestaurant v, MivonexInvContext contextoDb,MivonexSecurityContext securityContext, Compania compania, CancellationToken cancellationToken,bool soloActivo = false)
    {
        // Read-only query. SingleOrDefault means a missing sale gives a null ventaDb, and ACuenta is
        // called on it right after.
        var ventaDb = await contextoDb.Ventas.AsNoTracking().Include(ve => ve.MonedaTransaccionNavigation).Include(s => s.ClientesSedes.IdClienteNavigation).Include(v => v.VentasPedidosWeb).Include(p=>p.IdUsuarioNavigation).SingleOrDefaultAsync(ve => ve.IdVenta == v.Codigo.Value, cancellationToken);
        var c = ventaDb.ACuenta(compania, ConfiguracionHablador);
        // soloActivo is passed through unchanged, and every caller in this class passes true.
        await c.LlenarRenglonesDesdeDb(contextoDb, FechaDb.FechaActual(contextoDb), soloActivo,ConfiguracionHablador, cancellationToken: cancellationToken);
        c.ConfiguracionHablador = ConfiguracionHablador;
        // Runs after the lines are loaded so the current amount includes them.
        c.RecalcularMontoActual();
        return c;
    }
    #endregion
}
