namespace PribeBex.Base.Utils.Cache;

/// <summary>
/// Objeto que se guarda en caché; VersionObjetoId cambia cada vez que el objeto cambia.
/// </summary>
public interface ICacheable
{
    Guid? VersionObjetoId { get; set; }
}
