/*
 * Transaction result responses: a success flag, plus a generic variant that adds a public Campos
 * field.
 */
namespace PribeBex.Dto.Mivonex.Models;

public class ModelRespuestaResultadoTransaccion : ModelRespuestaBase
{

    public bool Exito { get; set; }

}

public class ModelRespuestaResultadoTransaccion<TCampos> : ModelRespuestaResultadoTransaccion
{

    public TCampos Campos;

}
