namespace PribeBex.Base.Utils;

public static class Numeros
{
    /// <summary>
    /// 1 para verdadero y 0 para falso, como se guardan los sí/no en las columnas tinyint.
    /// </summary>
    public static byte Numero10(this bool valor) => valor ? (byte)1 : (byte)0;

    /// <summary>
    /// Valor absoluto: los montos negativos (devoluciones, notas de crédito) se tratan como positivos.
    /// </summary>
    public static decimal AsegurarPositivo(decimal valor) => Math.Abs(valor);

    /// <summary>
    /// Redondeo bancario (al par más cercano): 2.345 a 2 decimales da 2.34.
    /// </summary>
    public static decimal RedondearBancario(this decimal valor, int decimales) => Math.Round(valor, decimales, MidpointRounding.ToEven);

    /// <summary>
    /// Lleva el monto al siguiente múltiplo de <paramref name="redondearA"/> y le resta <paramref name="luegoRestar"/>:
    /// 12.30 redondeado a 1 y restando 0.01 da 12.99. Sin múltiplo (cero o negativo) devuelve el monto.
    /// </summary>
    public static decimal RedondearMonto(this decimal monto, decimal redondearA, decimal luegoRestar = 0m)
    {
        if (redondearA <= 0) return monto;
        return Math.Ceiling(monto / redondearA) * redondearA - luegoRestar;
    }
}
