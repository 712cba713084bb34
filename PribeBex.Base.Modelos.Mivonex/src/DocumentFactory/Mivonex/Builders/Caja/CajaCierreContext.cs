/*
 * Collects the inputs of a cash-box close in one mutable object. The properties have private
 * setters, and each X method sets one of them and returns the same instance, so calls chain, as in
 * Nuevo().XCompania(c).XUsuario(u).XCaja(caja). The order of calls does not matter, and a repeated
 * call overwrites the earlier value. Anything never set stays null, DateTime.MinValue or 0.
 */
using System.Globalization;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.Dto.Mivonex.Mivonex.BO.CajaYBancos;

namespace PribeBex.Base.Modelos.Mivonex.DocumentFactory.Mivonex.Builders.Caja;

/// <summary>
/// Datos con que se arma el documento de cierre de una caja; cada X... fija uno y devuelve el contexto.
/// </summary>
public class CajaCierreContext
{
    /// <summary>
    /// Same as new CajaCierreContext(); it only gives the chain a starting point.
    /// </summary>
    public static CajaCierreContext Nuevo() => new();

    /// <summary>
    /// Compania, Usuario and Caja are the three values DocumentBuilder.Build requires; if any of
    /// them is null it builds no document, and the other values are optional for it.
    /// </summary>
    public Compania? Compania { get; private set; }
    public UsuarioDbMivonex? Usuario { get; private set; }
    public DateTime FechaCierreActual { get; private set; }
    public DateTime FechaCierreActualUtc { get; private set; }
    public CultureInfo? Cultura { get; private set; }
    public CajaAbierta? Caja { get; private set; }
    public CierreDeCaja? Cierre { get; private set; }
    public string? CodigoOperacionPos { get; private set; }
    public string? CodigoOperacionPago { get; private set; }
    public string? ReferenciaPI { get; private set; }
    /// <summary>
    /// An amount left unset reads as 0, so a missing call and XRetiro(0) look the same to anyone
    /// reading this object.
    /// </summary>
    public decimal Retiro { get; private set; }
    public decimal RetiroUsd { get; private set; }

    public CajaCierreContext XCompania(Compania compania) { Compania = compania; return this; }
    public CajaCierreContext XUsuario(UsuarioDbMivonex usuario) { Usuario = usuario; return this; }
    public CajaCierreContext XFechaCierreActual(DateTime fecha) { FechaCierreActual = fecha; return this; }
    public CajaCierreContext XFechaCierreActualUtc(DateTime fecha) { FechaCierreActualUtc = fecha; return this; }
    public CajaCierreContext XConexionCulture(CultureInfo cultura) { Cultura = cultura; return this; }
    public CajaCierreContext XCaja(CajaAbierta caja) { Caja = caja; return this; }
    public CajaCierreContext XCierre(CierreDeCaja cierre) { Cierre = cierre; return this; }
    public CajaCierreContext XCodigoOperacionPos(string codigo) { CodigoOperacionPos = codigo; return this; }
    public CajaCierreContext XCodigoOperacionPago(string codigo) { CodigoOperacionPago = codigo; return this; }
    public CajaCierreContext XReferenciaPI(string referencia) { ReferenciaPI = referencia; return this; }
    public CajaCierreContext XRetiro(decimal monto) { Retiro = monto; return this; }
    public CajaCierreContext XRetiroUsd(decimal monto) { RetiroUsd = monto; return this; }
}
