/*
 * Creates, lists, reads and verifies payment notifications stored in PagosNotificados, converting
 * each entity into a NotificacionPagoModel through one private mapper. RegistrarNotificacion
 * builds and saves a new row, links its first photo, then reloads it through GetNotificacionPorId.
 * VerificarNotificacionPago sets or clears the verification fields on a tracked row.
 * GetNotificaciones filters by creator and verification state and returns the newest first. Every
 * load includes the client and bank account navigations because the mapper reads both.
 */
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Imagenes;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Dto.Mivonex.Models;
using PribeBex.Dto.Mivonex.Models.Cuentas.Clientes;
using PribeBex.Prime.Models;
using Microsoft.EntityFrameworkCore;
using FechaDb = PribeBex.DataContext.Mivonex.EntitiesInv.FechaDb;

namespace PribeBex.Base.Modelos.Mivonex.BO.Cuentas.Clientes;

public static class ExtensionesPagos
{
    /// <summary>
    /// Returns null when no row has this id. A non-null verificado stamps the current database date
    /// and the caller's login, while null clears all three verification fields, undoing an earlier
    /// verification.
    /// </summary>
    public static async Task<NotificacionPagoModel?> VerificarNotificacionPago(MivonexInvContext context, UsuarioDbMivonex usuario, int id, bool? verificado, CancellationToken cancellationToken = default)
    {
        var registro = await context.PagosNotificados
            .Include(p => p.IdClienteNavigation)
            .Include(p => p.IdCbNavigation)
            .Where(p => p.Id == id)
            .FirstOrDefaultAsync(cancellationToken);
        if (registro == null)
        {
            return null;
        }

        registro.Verificado = verificado;
        if (verificado != null)
        {
            registro.VerificadoFecha = FechaDb.FechaActual(context);
            registro.VerificadoPor = usuario.Login;
            // Update marks every column as modified; the else branch relies on change tracking of
            // the loaded row, so both paths are persisted by the save below.
            context.Update(registro);
        }
        else
        {
            registro.Verificado = null;
            registro.VerificadoPor = null;
            registro.VerificadoFecha = null;
        }

        await context.SaveChangesAsync(cancellationToken);
        return GetNotificacionPagoModel(registro);
    }

    public static async Task<ModelRespuestaListadoNotificacionPagos?> GetNotificaciones(MivonexInvContext context, PeticionListadoNotificacionPagos peticion, UsuarioDbMivonex usuario, CancellationToken cancellationToken = default)
    {
        var peticionResult = context.PagosNotificados
            .AsQueryable();

        if (!peticion.TodosLosUsuarios)
        {
            peticionResult = peticionResult.Where(p => p.CreadoPor == usuario.Login);
        }

        if (peticion.Verificado.HasValue)
        {
            peticionResult = peticionResult.Where(p => p.Verificado == peticion.Verificado.Value);
        }

        peticionResult = peticionResult.Include(p => p.IdClienteNavigation)
            .Include(p => p.IdCbNavigation)
            .OrderByDescending(p => p.CreadoFecha);
        // The rows are only mapped and returned, so tracking is turned off.
        var result = await peticionResult.AsNoTracking().ToListAsync(cancellationToken);

        var respuesta = new ModelRespuestaListadoNotificacionPagos
        {
            Renglones = result.Select(GetNotificacionPagoModel).ToList(),
            PeticionClavesPadre = peticion,
        };
        return respuesta;
    }

    /// <summary>
    /// When body.EnDb is set nothing is written and the stored record for body.Id is returned, so
    /// Id must then be non-null.
    /// </summary>
    public static async Task<NotificacionPagoModel?> RegistrarNotificacion(MivonexSecurityContext securityContext, MivonexInvContext context, UsuarioDbMivonex usuario, Compania compania, NotificacionPagoModel body)
    {
        if (body.EnDb)
        {
            return await GetNotificacionPorId(context, body.Id!.Value);
        }

        var nuevoRegistro = new PagosNotificados
        {
            IdCliente = body.Cliente.Id,
            CreadoPor = usuario.Login,
            CreadoFecha = FechaDb.FechaActual(context),
        };
        nuevoRegistro.IdCb = body.CuentaBancaria?.Id;
        nuevoRegistro.Monto = body.Monto.Monto;
        nuevoRegistro.Moneda = body.MonedaMonto;
        nuevoRegistro.ComisionMonto = body.MontoComision;
        // Commission is stored as a fraction of the amount: 5 on 200 gives 0.025, which the mapper
        // turns back into 2.5. An amount of zero or less stores 0 instead of dividing.
        nuevoRegistro.ComisionPct = body.Monto.Monto > 0 ? body.MontoComision / body.Monto.Monto : 0;
        // Rate currency and rate are kept only when the rate's currency differs from the amount's
        // currency; otherwise both stay null and the mapper rebuilds a rate of 1.
        nuevoRegistro.TasaDeCambioMoneda = body.MonedaMonto != body.TasaDeCambio.Divisa?.CodigoMoneda ? body.TasaDeCambio.Divisa?.CodigoMoneda : null;
        nuevoRegistro.TasaDeCambioMonto = (body.MonedaMonto != body.TasaDeCambio.Divisa?.CodigoMoneda) ? body.TasaDeCambio.Tasa : null;
        nuevoRegistro.Observaciones = body.Observaciones;
        nuevoRegistro.Referencia = body.Referencia;
        // Only the first photo is stored on the row.
        nuevoRegistro.IdArchivoExterno = (body.Fotos?.Count > 0) ? body.Fotos[0] : null;

        context.Add(nuevoRegistro);
        // Saving first gives nuevoRegistro.Id its stored key before it is passed to image
        // registration.
        await context.SaveChangesAsync();
        if (nuevoRegistro.IdArchivoExterno != null)
        {
            await ExtensionesImagenes.ArchivoExternoARegistroImagenSyretro(
                securityContext,
                context,
                nuevoRegistro.IdArchivoExterno.Value,
                nuevoRegistro.Id,
                nuevoRegistro.Id.ToString(),
                OrigenImagen.NotificacionPago);
        }

        // Reloads through the query so the client and bank account navigations are present for the
        // mapper.
        return await GetNotificacionPorId(context, nuevoRegistro.Id);
    }

    public static async Task<NotificacionPagoModel?> GetNotificacionPorId(MivonexInvContext context, int id, CancellationToken cancellationToken = default)
    {
        var registro = await context.PagosNotificados
            .Include(p => p.IdClienteNavigation)
            .Include(p => p.IdCbNavigation)
            .Where(p => p.Id == id)
            .FirstOrDefaultAsync(cancellationToken);
        return GetNotificacionPagoModel(registro);
    }

    /// <summary>
    /// Null input gives null output; IdCliente is asserted non-null.
    /// </summary>
    private static NotificacionPagoModel? GetNotificacionPagoModel(PagosNotificados? registro)
    {
        if (registro == null)
        {
            return null;
        }

        var nuevoModel = new NotificacionPagoModel
        {
            Id = registro.Id,
            Cliente = new ModelBaseNombre
            {
                Id = registro.IdCliente!,
                Nombre = registro.IdClienteNavigation?.Descripcion,
            },
            ModalidadMonedaEfectivo = registro.IdCb == null ? registro.Moneda : "DEF",
            Monto = new MontoMonedaModel
            {
                Moneda = MonedaModel.GetMonedaModel(registro.Moneda),
                Monto = registro.Monto,
            },
            MontoComision = registro.ComisionMonto,
            PorcentajeComision = registro.ComisionPct * 100,
            CuentaBancaria = registro.IdCb == null ? null : new CuentaBancaria
            {
                Id = registro.IdCb,
                Banco = registro.IdCbNavigation!.IdBanco,
                Moneda = registro.IdCbNavigation.Moneda,
                Nombre = registro.IdCb,
            },
            TasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(registro.TasaDeCambioMonto ?? 1, registro.TasaDeCambioMoneda),
            Referencia = registro.Referencia,
            Creado = new AccionUsuarioModel(registro.CreadoFecha, registro.CreadoPor, registro.CreadoPor),
            Verificado = registro.Verificado == null ? null : new AccionUsuarioModel(registro.VerificadoFecha, registro.VerificadoPor, registro.VerificadoPor),
            Fotos = registro.IdArchivoExterno == null ? [] : [(int)registro.IdArchivoExterno],
            Observaciones = registro.Observaciones,
        };
        return nuevoModel;
    }
}
