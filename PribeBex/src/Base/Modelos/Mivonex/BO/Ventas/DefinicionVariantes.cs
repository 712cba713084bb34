/*
 * Plain data classes for a variant definition (code, mode, whether required) and each variant's
 * code and description.
 */
namespace PribeBex.Base.Modelos.Mivonex.BO.Ventas;

public class DefinicionVariantes
{
    public string Codigo { get; set; }
    public int Modo { get; set; }
    public bool Requerido { get; set; }
}

public class DefinicionVariantesVariantes
{
    public string CodigoVariante { get; set; }
    public string Descripcion { get; set; }
}
