/*
 * Appends clock-punch events as detail rows under an existing device-reading header and saves them
 * all in one SaveChangesAsync call. A missing header returns false with nothing added. Save errors
 * are logged and returned as false instead of being thrown.
 */
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.DataContext.Mivonex.EntitiesNbe;
using PribeBex.Marcaje;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.BO.Nomina;

public static class MarcajesFactory
{
    public static async Task<bool> GuardarMarcajeDetalles(MivonexNbeContext context, int codigoLectura, List<EventoMarcaje> listadoMarcajes, CancellationToken cancellationToken = default)
    {
        NbeLecturasDispositivosReloj? registroEncabezado =
            await context
                .NbeLecturasDispositivosReloj
                .Where(l => l.IdLectura == codigoLectura)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

        if (registroEncabezado == null)
            return false;

            // An empty list adds no rows but still reaches the save, so it returns true unless the
            // save throws.
            foreach (EventoMarcaje ev in listadoMarcajes)
            {
                NbeLecturasDispositivosRelojDetalle p = new()
                {
                    EsPrueba = false,
                    Fecha = ev.Fecha.Date,
                    Hora = ev.Fecha,
                    CodigoString = ev.EmpleadoId,
                    Serial = ev.Id
                };

                // The raw code is always kept in CodigoString; CodigoNumero is set only when it
                // parses, e.g. "0042" gives 42 while "A42" leaves it unset.
                if (int.TryParse(ev.EmpleadoId, out var codigoNumero))
                {
                    p.CodigoNumero = codigoNumero;
                }

                LogHandler.LogInfo($"Guardar evento marcaje: Serial: {ev.Id}, Empleado: {ev.EmpleadoId}, Fecha/Hora: {ev.Fecha}");

                // Rows are attached through the header's collection, so the save links them to
                // this reading.
                registroEncabezado
                    .NbeLecturasDispositivosRelojDetalle
                    .Add(p);
            }

            bool resultado = false;

            try
            {
                await context
                    .SaveChangesAsync(cancellationToken);
                resultado = true;
            }
            catch (Exception ex)
            {
                // OperationCanceledException also derives from Exception, so a cancelled save is
                // logged here and yields false.
                LogHandler.LogError("Error al guardar eventos de marcaje", ex);
            }

            LogHandler.LogInfo($"Resultado guardar marcaje detalles: {resultado}");

        return resultado;
    }
}
