namespace PribeBex.Base.Modelos.DB;

/// <summary>
/// Control de concurrencia optimista: guarda la versión de fila (rowversion) leída y la compara con
/// la que tiene la base de datos al guardar.
/// </summary>
public class SemaforoConcurrencia
{
    public SemaforoConcurrencia()
    {
    }

    public SemaforoConcurrencia(byte[]? valorActual)
    {
        ValorActual = valorActual;
    }

    /// <summary>
    /// Versión de la fila cuando se leyó.
    /// </summary>
    public byte[]? ValorActual { get; set; }

    /// <summary>
    /// Una validación encontró que la fila cambió desde que se leyó.
    /// </summary>
    public bool HuboError { get; set; }

    public void EstablecerValor(byte[]? valor)
    {
        ValorActual = valor;
        HuboError = false;
    }

    /// <summary>
    /// La versión de la base de datos es la misma que se leyó; si no, lo anota en <see cref="HuboError"/> (así
    /// CuentasAbiertasFactory.GuardarCuenta rechaza guardar una cuenta cargada con una versión vieja).
    /// Sin versión leída no hay nada que comparar y se acepta.
    /// </summary>
    public bool Validar(byte[]? valorEnDb)
    {
        if (ValorActual is null) return true;
        var ok = valorEnDb is not null && ValorActual.AsSpan().SequenceEqual(valorEnDb);
        if (!ok) HuboError = true;
        return ok;
    }

    /// <summary>
    /// Igual que <see cref="Validar"/>.
    /// </summary>
    public bool TryValidar(byte[]? valorEnDb)
    {
        var ok = Validar(valorEnDb);
        if (!ok) HuboError = true;
        return ok;
    }
}

/// <summary>
/// Objeto que viaja con su semáforo de concurrencia.
/// </summary>
public interface ISoportaConcurrencia
{
    SemaforoConcurrencia? SemaforoConcurrencia { get; set; }
}
