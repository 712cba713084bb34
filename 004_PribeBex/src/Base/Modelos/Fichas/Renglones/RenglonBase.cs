using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Modelos.Fichas.Renglones;

/// <summary>
/// Renglón de una ficha: notifica sus cambios y guarda las claves de su registro en la base de datos
/// (nombre de la clave -> valor).
/// </summary>
public abstract class RenglonBase : ObservableObject
{
    protected Dictionary<string, object> Claves { get; } = [];

    public IReadOnlyDictionary<string, object> GetClaves() => Claves;
}
