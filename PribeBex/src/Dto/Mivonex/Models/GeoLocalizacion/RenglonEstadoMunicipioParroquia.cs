/*
 * RenglonListadoTituloDescripcion specialized with ClaveEstadoMunicipioParroquia as its type
 * argument.
 */
using PribeBex.Base.Modelos.Fichas.ListadosRapidos;

namespace PribeBex.Dto.Mivonex.Models.GeoLocalizacion;

public class RenglonEstadoMunicipioParroquia : RenglonListadoTituloDescripcion<ClaveEstadoMunicipioParroquia>
{ }
