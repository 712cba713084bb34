using PribeBex.Base.MVVM;

namespace PribeBex.Prime.Models;

/// <summary>
/// Modelo con un identificador y, opcionalmente, una sugerencia para el usuario.
/// </summary>
public class ModelBase<TId> : BaseDataObject
{
    public virtual TId Id { get; set; }

    /// <summary>
    /// Texto de ayuda o valor sugerido que acompaña al resultado.
    /// </summary>
    public string? Sugestion { get; set; }

    public override string ToString() => Id?.ToString() ?? string.Empty;
}

/// <summary>
/// Modelo con identificador y nombre.
/// </summary>
public class ModelBaseNombre<TId> : ModelBase<TId>
{
    public virtual string? Nombre { get; set; }

    public override string ToString() => string.IsNullOrWhiteSpace(Nombre) ? base.ToString() : Nombre;
}

/// <summary>
/// Identificador de texto y nombre: cliente, vendedor, almacén...
/// </summary>
public class ModelBaseNombre : ModelBaseNombre<string>
{
    public ModelBaseNombre()
    {
    }

    public ModelBaseNombre(string? id, string? nombre)
    {
        Id = id;
        Nombre = nombre;
    }

    /// <summary>
    /// Tiene un código (Id) no vacío.
    /// </summary>
    public bool CodigoValido => !string.IsNullOrWhiteSpace(Id);
}

public class ModelBaseInt : ModelBase<int>
{
}

public class ModelBaseNombreInt : ModelBaseNombre<int>
{
}

/// <summary>
/// Resultado de tres estados: Id null (no se pudo evaluar), true o false.
/// </summary>
public class ModelBaseTriState : ModelBaseNombre<bool?>
{
}
