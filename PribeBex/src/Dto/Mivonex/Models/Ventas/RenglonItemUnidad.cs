/*
 * RenglonListadoTituloDescripcion specialized with the ItemUnidad key type.
 */
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class RenglonItemUnidad : RenglonListadoTituloDescripcion<Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves.ItemUnidad>
{ }
