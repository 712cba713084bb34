namespace PribeBex.Base.Modelos.Crm.Constantes;

/// <summary>
/// Códigos de las formas de pago que el módulo de CRM trata aparte.
/// </summary>
public static class ModuleCacheConstants
{
    /// <summary>
    /// La venta a crédito: no se cobra en caja.
    /// </summary>
    public const string Forma_De_Pago_Credito = "CRE";
}
