using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.Tipos.Listas;

/// <summary>
/// Título de una lista que muestra su número de elementos, por ejemplo "Ruta (3)".
/// </summary>
public class TituloLista : ObservableObject
{
    private string _formatoTitulo = "{0}";
    private int _numeroElementos;

    /// <summary>
    /// Formato del título; {0} recibe el número de elementos.
    /// </summary>
    public string FormatoTitulo
    {
        get => _formatoTitulo;
        set { if (SetProperty(ref _formatoTitulo, value)) OnPropertyChanged(nameof(Titulo)); }
    }

    public int NumeroElementos
    {
        get => _numeroElementos;
        private set { if (SetProperty(ref _numeroElementos, value)) OnPropertyChanged(nameof(Titulo)); }
    }

    public string Titulo => string.Format(FormatoTitulo, NumeroElementos);

    /// <summary>
    /// Crea una colección vacía cuyo número de elementos sigue este título.
    /// </summary>
    public ObservableCollection<T> NuevaColeccion<T>()
    {
        var coleccion = new ObservableCollection<T>();
        ColeccionCambiada(null, coleccion);
        return coleccion;
    }

    /// <summary>
    /// Deja de seguir la colección anterior y sigue la nueva.
    /// </summary>
    public void ColeccionCambiada<T>(ObservableCollection<T>? anterior, ObservableCollection<T>? nueva)
    {
        if (anterior is not null) anterior.CollectionChanged -= OnColeccionCambiada;
        if (nueva is not null)
        {
            nueva.CollectionChanged -= OnColeccionCambiada;
            nueva.CollectionChanged += OnColeccionCambiada;
        }
        NumeroElementos = nueva?.Count ?? 0;
    }

    private void OnColeccionCambiada(object? sender, NotifyCollectionChangedEventArgs e)
    {
        NumeroElementos = (sender as System.Collections.ICollection)?.Count ?? 0;
    }

    public override string ToString() => Titulo;
}
