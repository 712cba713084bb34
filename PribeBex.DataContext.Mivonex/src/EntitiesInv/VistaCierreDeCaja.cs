namespace PribeBex.DataContext.Mivonex.EntitiesInv;

/// <summary>
/// The cash-closing view as read through MivonexInvContext; its columns are those of the
/// MivonexContext view class.
/// </summary>
public class VistaCierreDeCaja : Entities.VistaCierreDeCaja
{
}
