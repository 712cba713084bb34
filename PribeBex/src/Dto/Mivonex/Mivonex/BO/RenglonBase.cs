/*
 * Base for transaction lines: an Id whose presence marks the line as stored, a selection flag, and
 * a typed key.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Dto.Mivonex.Mivonex.BO
{
    public class RenglonBase : ObservableObject
    {
        public int? Id { get; set; }
        public bool EnDb => Id.HasValue;
        public bool Seleccionado { get; set; }
    }

    public class RenglonBase<TClave> : RenglonBase
    {
        public TClave Clave { get; set; }
    }
}
