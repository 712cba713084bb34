namespace PribeBex.Base.Utils.Constantes;

/// <summary>
/// Valores de las banderas que la base de datos guarda como números (0 = no, 1 = sí).
/// </summary>
public static class BaseConstantes
{
    public const byte NO = 0;

    public const byte SI = 1;
}
