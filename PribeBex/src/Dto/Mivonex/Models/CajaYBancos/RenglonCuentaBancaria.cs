/*
 * Listing row with a title and description for a bank account.
 */
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;

namespace PribeBex.Dto.Mivonex.Models.CajaYBancos;

public class RenglonCuentaBancaria : RenglonListadoTituloDescripcion<CuentaBancaria>;
