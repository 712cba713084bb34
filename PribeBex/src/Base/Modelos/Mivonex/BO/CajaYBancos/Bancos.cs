/*
 * Defines seven string codes for the default bank movement types: point of sale, withdrawal,
 * cheque, transfer, and deposits by transfer, cash or cheque. Callers use these constants rather
 * than retyping the literals.
 */
using PribeBex.Prime.Models;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

public static class Bancos
{
    public const string MovimientoPredeterminadoPos = "POS";
    public const string MovimientoPredeterminadoRetiro = "RET";
    public const string MovimientoPredeterminadoCheque = "CHQ";
    public const string MovimientoPredeterminadoDepositoTransferencia = "DEPTRA";
    public const string MovimientoPredeterminadoTransferencia = "TRA";
    public const string MovimientoPredeterminadoDepositoEfectivo = "DEPEFE";
    public const string MovimientoPredeterminadoDepositoCheque = "DEPCHQ";
}
