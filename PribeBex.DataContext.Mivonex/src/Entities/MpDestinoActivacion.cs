/*
 * Describes an activation destination with a string id and a description. Its flags are nullable
 * bytes, so each flag can hold null or any byte value, not only 0 and 1.
 */
namespace PribeBex.DataContext.Mivonex.Entities;

public partial class MpDestinoActivacion
{
    public string IdDestinoActivacion { get; set; }

    public byte? Activo { get; set; }

    public byte? Sistema { get; set; }

    public byte? Primero { get; set; }

    public string Descripcion { get; set; }

    public byte? AplicaPersonaNatural { get; set; }

    public byte? AplicaPersonaJuridica { get; set; }
}
