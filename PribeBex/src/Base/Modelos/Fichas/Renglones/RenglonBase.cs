using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Modelos.Fichas.Renglones;

/// <summary>
/// Renglón de una ficha: notifica sus cambios y guarda las claves de su registro en la base de datos
/// (nombre de la clave -> valor); sin claves el renglón aún no está en la base de datos.
/// </summary>
public abstract class RenglonBase : ObservableObject
{
    protected Dictionary<string, object> Claves { get; } = [];

    public IReadOnlyDictionary<string, object> GetClaves() => Claves;

    public bool EstaEnDB() => Claves.Count > 0;

    /// <summary>
    /// Cambió desde que se cargó y hay que guardarlo.
    /// </summary>
    public bool Dirty { get; set; }

    public bool EsSoloLectura { get; set; }

    public bool GetEsSoloLectura() => EsSoloLectura;
}
