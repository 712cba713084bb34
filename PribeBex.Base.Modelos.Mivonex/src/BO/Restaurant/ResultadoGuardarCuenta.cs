/*
 * Groups three optional results of saving an account: a concurrency semaphore, open-accounts data
 * and a proforma printer.
 */
using PribeBex.Base.Modelos.DB;
using PribeBex.Base.Utils.RawPrint;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

public class ResultadoGuardarCuenta
{
    public SemaforoConcurrencia? SemaforoConcurrencia { get; set; }

    public CuentasAbiertas? CuentasAbiertas { get; set; }

    public Win32RawPrinter? PrinterProforma { get; set; }
}
