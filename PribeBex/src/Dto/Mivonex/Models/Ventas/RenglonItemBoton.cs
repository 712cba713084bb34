/*
 * Another RenglonListadoTituloDescripcion over Boton, shaped the same as RenglonBoton.
 */
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;
using PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

namespace PribeBex.Dto.Mivonex.Models.Ventas;

public class RenglonItemBoton : RenglonListadoTituloDescripcion<Boton>
{ }
