using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Base.MVVM;

/// <summary>
/// Base de los objetos de datos que notifican sus cambios a la vista.
/// </summary>
public abstract class BaseDataObject : ObservableObject
{
}
