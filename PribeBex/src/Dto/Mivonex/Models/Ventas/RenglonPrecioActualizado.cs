/*
 * Price-update row that extends the amount-bearing list row with an item, unit and price-list key,
 * their three descriptions, and the Fecha and Por values.
 */
using System;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class RenglonPrecioActualizado : RenglonListadoTituloDescripcionMonto
{

    public ItemUnidadInvCapaLista Clave { get; set; }
    public string ItemDescripcion { get; set; }
    public string UnidadDescripcion { get; set; }
    public string ListaDePreciosDescripcion { get; set; }
    public DateTime Fecha { get; set; }
    public string Por { get; set; }
}
