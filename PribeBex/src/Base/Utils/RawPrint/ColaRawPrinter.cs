using PribeBex.Base.Log;

namespace PribeBex.Base.Utils.RawPrint;

/// <summary>
/// Trabajos de impresión en espera; se envían en el orden en que se agregaron.
/// </summary>
public class ColaRawPrinter
{
    private readonly Queue<ImpresoraRaw> _trabajos = new();

    public int Pendientes => _trabajos.Count;

    public void Agregar(ImpresoraRaw impresora) => _trabajos.Enqueue(impresora);

    /// <summary>
    /// Envía y saca de la cola cada trabajo; un trabajo que falla se registra y no detiene a los
    /// siguientes. Devuelve cuántos se imprimieron.
    /// </summary>
    public int Procesar()
    {
        int impresos = 0;
        while (_trabajos.TryDequeue(out ImpresoraRaw? trabajo))
        {
            try
            {
                if (trabajo.Imprimir())
                {
                    impresos++;
                }
                else
                {
                    LogHandler.LogWarning($"No se pudo imprimir en {trabajo.RutaImpresora}");
                }
            }
            catch (Exception ex)
            {
                LogHandler.LogError($"Error al imprimir en {trabajo.RutaImpresora}", ex);
            }
        }
        return impresos;
    }
}
