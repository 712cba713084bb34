using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Tipos.Listas;

/// <summary>
/// Suma de un valor de los elementos de una colección observable; se recalcula cuando la colección cambia.
/// </summary>
public class TotalizadorLista<T> : ObservableObject
{
    private readonly Func<T, decimal> _selector;
    private decimal _total;

    public TotalizadorLista(Func<T, decimal> selector)
    {
        _selector = selector;
    }

    public decimal Total
    {
        get => _total;
        private set => SetProperty(ref _total, value);
    }

    /// <summary>
    /// Tarea (sin iniciar) que recalcula el total con los elementos dados; el llamador la inicia.
    /// </summary>
    public Task Refrescar(IEnumerable<T>? elementos)
    {
        var copia = elementos?.ToList() ?? [];
        return new Task(() => Total = copia.Sum(_selector));
    }

    public void SuscribirCollectionChanged(ObservableCollection<T> coleccion)
    {
        coleccion.CollectionChanged -= OnColeccionCambiada;
        coleccion.CollectionChanged += OnColeccionCambiada;
        Total = coleccion.Sum(_selector);
    }

    /// <summary>
    /// Deja de seguir la colección anterior y sigue la nueva.
    /// </summary>
    public void ColeccionCambiada(ObservableCollection<T>? anterior, ObservableCollection<T>? nueva)
    {
        if (anterior is not null) anterior.CollectionChanged -= OnColeccionCambiada;
        if (nueva is not null) SuscribirCollectionChanged(nueva);
        else Total = 0m;
    }

    private void OnColeccionCambiada(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (sender is IEnumerable<T> coleccion) Total = coleccion.Sum(_selector);
    }

    public override string ToString() => $"{Total:N2}";
}
