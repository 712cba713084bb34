/*
 * Turns a prepared CajaCierreContext into a save step. GuardarDocumentoAsync closes the context's
 * cash box through CajaYBancosFactory.CerrarCaja, using the context it was given, and reports a
 * null result as a failed save whose message names the box.
 */
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.DocumentFactory.Mivonex.Builders.Caja;
using PribeBex.DataContext.Mivonex.EntitiesInv;

namespace PribeBex.Base.Modelos.Mivonex.Db.Document;

/// <summary>
/// Documento de cierre de caja listo para guardar: guardarlo cierra la caja con CajaYBancosFactory.CerrarCaja.
/// </summary>
public class TDocumentoMivonex(MivonexInvContext contextoDb, CajaCierreContext contexto)
{
    public CajaCierreContext Contexto { get; } = contexto;

    public async Task<ResultadoGuardadoDocumento> GuardarDocumentoAsync(TConfiguracionGuardado configuracion, CancellationToken cancellationToken = default)
    {
        // The ! operators rely on DocumentBuilder.Build, which creates this object only when
        // Compania, Usuario and Caja are all set; if the object is built another way with Caja
        // missing, this line throws.
        var cierre = await CajaYBancosFactory.CerrarCaja(contextoDb, Contexto.Compania!, Contexto.Caja!.Caja, Contexto.Usuario!, cancellationToken);
        return new ResultadoGuardadoDocumento
        {
            Valido = cierre is not null,
            Mensaje = cierre is null ? $"La caja {Contexto.Caja.Caja} no tiene movimientos por cerrar" : null
        };
    }
}

public class ResultadoGuardadoDocumento
{
    public bool Valido { get; set; }

    public string? Mensaje { get; set; }
}
