/*
 * Builds restaurant print jobs and copies inventory and client rows into view models. Printing a
 * proforma takes two calls: TextoPlanoProforma reads the sale, its active movement rows and
 * company data and lays them out as plain text; GenerarProforma then wraps that text in an ESC/POS
 * raw document addressed to a printer area. GenerarComandas finds the sale's unprinted order
 * tickets and the distinct destination areas of each one. It then has ProcesarDiccionario fill
 * shared per-area caches of printer path and template. Only after that does
 * GenerarReporteComandaPrinter render one printer job per ticket and area. The remaining methods
 * map entities to row, line and client objects.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.EntityFrameworkCore;
using PribeBex.Base.Log;
using PribeBex.Base.Modelos.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.BO.Inventario;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes.Restaurant;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Tipos;
using PribeBex.Base.Utils.RawPrint;
using PribeBex.Base.Utils.Texto;
using PribeBex.Dto.Mivonex.Models.Tipos;
using PribeBex.Dto.Mivonex.Models.GeoLocalizacion;
using PribeBex.Dto.Mivonex.Mivonex.BO;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using Clientes = PribeBex.DataContext.Mivonex.EntitiesInv.Clientes;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant;

#region Métodos de extensión

public static class ExtensionesRestaurant
{
    #region Contexto DB

    /// <summary>
    /// Minimum width of the proforma text, and the fallback width. A stored width below this value
    /// is raised to it.
    /// </summary>
    public const int AnchoPreteterminadoReporte = 32;

    /// <summary>
    /// Prefix that marks an area's template location as a pointer into PlantillasImpresion. The
    /// text after the prefix is matched against NombreArchivo. Only locations that start with this
    /// prefix can yield a ticket template.
    /// </summary>
    public const string RUTAPLANTILLAS = "antareplantillas://";
    /// <summary>
    /// Module id that the ticket template lookup requires.
    /// </summary>
    public const string MODULO_REPORTES = "REPORTES";

    /// <summary>
    /// Resolves the printer from an area with ImprimeProforma set and NoImprime zero, combined with
    /// the workstation's PC name. It then loads the given text into an ESC/POS document with the
    /// active code page. Returns null with a logged warning when no printer name results, and null
    /// without a log when the document refuses the text. Otherwise it returns a printer object that
    /// carries both the document and the path.
    /// </summary>
    public async static Task<Win32RawPrinter?>
        GenerarProforma(
            this MivonexInvContext contextoDb,
            TextoPlano textoPlanoProforma,
            Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo estacionDeTrabajo,
            CancellationToken cancellationToken = default
        )
    {
        // When no area matches, the location stays null and is still passed to the name resolution
        // below, which decides whether anything usable remains.
        string? ubicacionImpresoraTmp = (await contextoDb.AreasComanda.FirstOrDefaultAsync(x => x.ImprimeProforma == true && x.NoImprime == 0, cancellationToken))?.UbicacionImpresora;
        string? ubicacionImpresora = Win32RawPrinter.NombreAbsolutoImpresora(ubicacionImpresoraTmp, estacionDeTrabajo.NombrePC);
        if (string.IsNullOrWhiteSpace(ubicacionImpresora))
        {
            LogHandler.LogWarning("No se pudo ubicar impresora para emitir proforma desde SyretroRemote");
            return null;
        }
        // The code page must agree with the description choice made in TextoPlanoProforma, because
        // both depend on the same IDEX43 check.
        string codePageTmp = await CodepageEmulacionActivo(contextoDb, cancellationToken);

        // Default page dimensions are used; the text width was already fixed when the TextoPlano
        // was built.
        DocumentoTextoRaw documentoTexto = new(new EmulacionImpresionEscPos() { CodePage = codePageTmp }, new DimensionesPaginaDocumentoTextoRaw());
        if (documentoTexto.Cargar(textoPlanoProforma))
        {
            return new Win32RawPrinter()
            {
                Documento = documentoTexto,
                RutaImpresora = ubicacionImpresora
            };
        }

        return null;
    }

    /// <summary>
    /// Returns "gb18030" when a Valores row with IdVariable IDEX43 exists, and "cp437" otherwise.
    /// The same presence check chooses Descripcion over DescripcionCompleta in the proforma, and
    /// sets the modoChino flag for tickets, so the encoding and the text always follow the same
    /// setting.
    /// </summary>
    private async static Task<string>
        CodepageEmulacionActivo(
            MivonexInvContext contextoDb,
            CancellationToken cancellationToken
        )
    {
        if (await ValorModoChinoEnImpresion(contextoDb, cancellationToken))
            return "gb18030";
        return "cp437";
    }

    /// <summary>
    /// modalidadProforma selects the layout. With 0, each grouped line prints with its amount,
    /// followed by subtotal, discounts, taxes and the amount to pay. With 1, only quantity and
    /// description print, plus the legal notice for companies with EsVenezolana set. With 2,
    /// quantity and description print, then only the amount to pay and the currency block. Any
    /// other value lists quantities and descriptions with no totals. The method also writes to the
    /// database when SerialIfproforma is empty.
    /// </summary>
    public async static Task<TextoPlano>
        TextoPlanoProforma(
            this MivonexInvContext contextoDb,
            MivonexSecurityContext contextoSecurity,
            int idVenta,
            int modalidadProforma,
            bool mostrarVentaCompleta,
            CancellationToken cancellationToken = default
        )
    {
        bool modoChinoEnImpresion = await ValorModoChinoEnImpresion(contextoDb, cancellationToken);
        bool modoColocarTasa = await ValorModoColocarTasa(contextoDb, cancellationToken);
        // Only modalidad 0 asks DescripcionCompleta for the detailed form of every line.
        bool incluirDetalle = modalidadProforma == 0;
        IQueryable<PribeBex.DataContext.Mivonex.EntitiesInv.Ventas> ventasQuery = contextoDb.Ventas.Where(x => x.IdVenta == idVenta);
        // Without mostrarVentaCompleta an annulled sale is filtered out, so SingleAsync throws,
        // exactly as it does for an unknown idVenta. The annulled heading below can therefore only
        // appear when mostrarVentaCompleta is true.
        if (!mostrarVentaCompleta)
        {
            ventasQuery = ventasQuery.Where(x => x.Anulado == 0);
        }
        PribeBex.DataContext.Mivonex.EntitiesInv.Ventas venta = await ventasQuery
            .Include(m => m.MonedaTransaccionNavigation)
            .Include(p => p.IdUsuarioNavigation)
            .SingleAsync();

        // Stamps the field with "SI" and saves at once. Later calls find it set and skip the save.
        if (string.IsNullOrWhiteSpace(venta.SerialIfproforma))
        {
            venta.SerialIfproforma = "SI";
            await contextoDb.SaveChangesAsync(cancellationToken);
        }

        Compania compania = await Compania.GetCompania(contextoSecurity, venta.IdCompania, venta.IdSedeCompania, cancellationToken);

        // Width comes from the ValorLargo of the RPTADTP variable; a missing row gives null.
        int? anchoReporte = contextoDb.Valores.Where(x => x.IdVariable == "RPTADTP").FirstOrDefault()?.ValorLargo;
        // Clamps the width. For example, null becomes 32, 24 becomes 32 and 40 stays 40.
        anchoReporte = anchoReporte.HasValue ? anchoReporte.Value < AnchoPreteterminadoReporte ? AnchoPreteterminadoReporte : anchoReporte : AnchoPreteterminadoReporte;

        // Loads the rows that are neither removed nor annulled, then groups them in memory by
        // description, variant and option summaries and unit price. Repeated orders of the same
        // dish at the same price therefore print as a single line. Example: rows with Cant 1 and 2
        // at price 5, net 5 and 10, discounts 0 and 1, become Cant 3 with PrecioTotalNeto
        // (5−0)+(10−1)=14. A null unit price prints as zero.
        List<RenglonProformaRestaurant> renglonesProformaTmp = (await contextoDb.MovimientoInventarioA
            .Where(v => v.IdVenta == idVenta && v.Quitado == 0 && v.Anulado == 0)
            .Include(m => m.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation)
            .ToListAsync(cancellationToken))
            .GroupBy(x => new
            {
                DescripcionCompleta = modoChinoEnImpresion ? x.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.Descripcion : x.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,
                x.SumarioVariantes,
                x.SumarioOpcionesCompuesto,
                x.SumarioOpcionesCompuesto2,
                x.PrecioUnitario
            })
            .Select(s => new RenglonProformaRestaurant()
            {
                Descripcion = s.Key.DescripcionCompleta,
                SumarioOpcionesCompuesto = s.Key.SumarioOpcionesCompuesto,
                SumarioOpcionesCompuesto2 = s.Key.SumarioOpcionesCompuesto2,
                SumarioVariantes = s.Key.SumarioVariantes,
                Cant = s.Sum(c => c.Cant),
                PrecioUnitario = s.Key.PrecioUnitario ?? decimal.Zero,
                PrecioTotalNeto = s.Sum(pt => (pt.PrecioTotalNeto ?? decimal.Zero) - (pt.DescuentoTotalNeto ?? decimal.Zero))
            })
            .ToList();

        TextoPlano textoPlano = new()
        {
            Ancho = anchoReporte.Value
        };

        _ = textoPlano.AgregarLineaVacia()
            .AgregarTexto(compania.NombreCompania, AlineacionTexto.Centro)
            .AgregarTexto(compania.IdentificacionFiscal, AlineacionTexto.Centro)
            .AgregarLineaVacia();

        // Annulled sales get a bold heading that depends on VentaRealizada, plus who annulled the
        // sale (when recorded), when, and the seller.
        if (venta.Anulado == 1)
        {
            textoPlano.AgregarTexto(venta.VentaRealizada == 1 ? "VENTA ANULADA" : "CUENTA ANULADA", AlineacionTexto.Centro, true)
                .AgregarTexto($"ORDEN No. {venta.IdVenta}", AlineacionTexto.Derecha);
            if (!string.IsNullOrWhiteSpace(venta.AnuladoPor))
            {
                textoPlano.AgregarTexto($"Por: {venta.AnuladoPor}", AlineacionTexto.Derecha);
            }
            textoPlano.AgregarTexto($"Fecha: {venta.FechaAnulacion}", AlineacionTexto.Derecha)
                .AgregarTexto($"Vendedor: {venta.IdUsuarioNavigation.Nombre}", AlineacionTexto.Derecha)
                .AgregarLineaHr();
        }
        else if (venta.VentaRealizada == 1)
        {
            // A completed sale shows its number and the seller, and no bold heading.
            textoPlano.AgregarTexto($"VENTA No. {venta.IdVenta}", AlineacionTexto.Centro)
                .AgregarTexto($"Vendedor: {venta.IdUsuarioNavigation.Nombre}");
        }
        else
        {
            // An open account reads RELACION DE CONSUMOS only for modalidad 1, and PRE CUENTA for
            // any other value.
            textoPlano.AgregarTexto(modalidadProforma == 1 ? "RELACION DE CONSUMOS" : "PRE CUENTA", AlineacionTexto.Centro, true)
                .AgregarTexto($"ORDEN No. {venta.IdVenta}", AlineacionTexto.Derecha);
        }
        //info de la mesa para la impresión
        if (!string.IsNullOrWhiteSpace(venta.Mesa))
        {
            // The area/table line appears only when Mesa is set; Ambiente may still be blank.
            textoPlano.AgregarTexto($"AREA/MESA: {venta.Ambiente}/{venta.Mesa}", AlineacionTexto.Derecha);
        }
        textoPlano.AgregarTexto($"FECHA: {venta.FechaCreacion}", AlineacionTexto.Derecha)
            .AgregarLineaHr();

        if (modalidadProforma == 0)
        {
            renglonesProformaTmp
            .ForEach(x =>
            {
                // A single unit prints its description and net amount. Other quantities start on a
                // new line and append quantity and unit price. For example, Cant 3 at 5 gives "… 3
                // x 5.00 c/u" with amount 14, formatted in the current culture.
                if (x.Cant == decimal.One)
                {
                    textoPlano.AgregarEtiquetaMonto(RenglonProformaRestaurant.DescripcionCompleta(x, incluirDetalle), x.PrecioTotalNeto);
                }
                else
                {
                    textoPlano.AgregarEtiquetaMonto($"{System.Environment.NewLine}{RenglonProformaRestaurant.DescripcionCompleta(x, incluirDetalle)}  {x.Cant:N0} x {x.PrecioUnitario:N2} c/u", x.PrecioTotalNeto);
                }

                // A blank line after a row with composite options keeps its option lines apart
                // from the next item.
                if (x.TieneCompuesto)
                {
                    textoPlano.AgregarLineaVacia();
                }
            });
        }
        else
        {
            renglonesProformaTmp
                .ForEach(x =>
                {
                    // These modalities print the quantity as the label and the description as the
                    // text, with no amounts.
                    textoPlano.AgregarEtiquetaTexto($"{x.Cant:N0}", RenglonProformaRestaurant.DescripcionCompleta(x, incluirDetalle));
                });
        }

        textoPlano.AgregarLineaHr();

        // The legal notice is added only for modalidad 1 when the company has EsVenezolana set.
        if (compania.EsVenezolana
            && modalidadProforma == 1)
        {
            _ = textoPlano.AgregarTexto("Estimado cliente, en cumplimiento del Art. 49 de la Providencia SENIAT No. 00071, publicada en Gaceta Oficial No. 39795 el 08-Nov-2011, está prohibido detallar los montos de su consumos en esta nota o en cualquier otro documento aparte de la correspondiente Factura Fiscal.");
        }

        if (modalidadProforma == 0
            || modalidadProforma == 2) // Si es proforma (modalidad=0), impuestos, descuentos, total
        {
            if (modalidadProforma == 0) // Si es proforma, no se usa la modalidad, en la venta válida no se puede ver esto
            {
                // The breakdown appears only in modalidad 0; modalidad 2 goes straight to the
                // amount to pay.
                textoPlano.AgregarEtiquetaMonto("SUBTOTAL", venta.SubTotal);

                // Discounts and NETO appear only when either discount is nonzero. For example,
                // SubTotal 100, Descuentos 10 and OtroDescuento 0 give DESCUENTOS 10 and NETO 90.
                if (venta.Descuentos != decimal.Zero
                    | venta.OtroDescuento != decimal.Zero)
                {
                    textoPlano.AgregarEtiquetaMonto("DESCUENTOS", venta.Descuentos + venta.OtroDescuento)
                        .AgregarEtiquetaMonto("NETO", venta.SubTotal - (venta.Descuentos + venta.OtroDescuento));
                }

                textoPlano.AgregarEtiquetaMonto("IMPUESTOS", venta.Impuestos);
            }

            // Amount to pay is SubTotal − (Descuentos + OtroDescuento) + Impuestos. For example,
            // 100 − 10 + 16 = 106. The boolean argument is true only in modalidad 0.
            textoPlano.AgregarEtiquetaMonto("MONTO A PAGAR", venta.SubTotal - (venta.Descuentos + venta.OtroDescuento) + venta.Impuestos, modalidadProforma == 0, AlineacionTexto.Derecha);

            // The foreign-currency block needs EsVenezolana, USD as the foreign currency and a
            // positive factor. The positive factor also keeps the division below from being by
            // zero.
            if (compania.EsVenezolana
                && venta.MonedaExtranjeraUtilizada == "USD"
                && venta.FactorDeCambioUtilizado > decimal.Zero)
            {
                textoPlano.AgregarLineaVacia();
                // The 3% rate applies as soon as any FormasDePagoImpuestos row exists; with no
                // rows the rate stays null.
                decimal? porcentajeIGTF = contextoDb.FormasDePagoImpuestos.Any() ? new decimal(0.03) : default;
                if (porcentajeIGTF.HasValue)
                {
                    // For example, GranTotal 1000 gives "IGTF 3%: Bs. 30.00".
                    textoPlano.AgregarTexto($"IGTF {porcentajeIGTF.Value * 100:N0}%: Bs. {venta.GranTotal * porcentajeIGTF.Value:N2}");
                }
                // Uses GranTotal, not the amount to pay printed above. For example, 1000 / 40 ×
                // 1.03 = 25.75, or 25.00 when the rate is null.
                textoPlano.AgregarTexto($"TOTAL A PAGAR {venta.MonedaExtranjeraUtilizada}: {venta.GranTotal / venta.FactorDeCambioUtilizado * (decimal.One + porcentajeIGTF.GetValueOrDefault(decimal.Zero)):N2}");

                // Besides the conditions already met, the exchange-rate line needs the IDEX45
                // variable row.
                if (modoColocarTasa
                    && venta.MonedaExtranjeraUtilizada != null
                    && venta.FactorDeCambioUtilizado != decimal.Zero)
                {
                    textoPlano.AgregarTexto($"TASA DE CAMBIO {venta.MonedaTransaccionNavigation.Simbolo} {venta.FactorDeCambioUtilizado:N2} / {venta.MonedaExtranjeraUtilizada}");
                }
            }
        }

        return textoPlano;
    }

    /// <summary>
    /// Only the presence of the variable row counts; its stored value is never read.
    /// </summary>
    private async static Task<bool>
    ValorModoChinoEnImpresion(
        MivonexInvContext contextoDb,
        CancellationToken cancellationToken)
    {
        return await contextoDb.Valores
            .AnyAsync(v => v.IdVariable == "IDEX43", cancellationToken);
    }

    /// <summary>
    /// Same presence check for IDEX45, which gates the exchange-rate line of the proforma.
    /// </summary>
    private async static Task<bool>
    ValorModoColocarTasa(
        MivonexInvContext contextoDb,
        CancellationToken cancellationToken)
    {
        return await contextoDb.Valores
            .AnyAsync(v => v.IdVariable == "IDEX45", cancellationToken);
    }

    /// <summary>
    /// Reads the sale; SingleAsync throws for an unknown id. It then takes the sale's tickets with
    /// NumeroImpresiones zero. Annulment tickets gather destination areas from removed rows whose
    /// IdComandaAnulacion matches, and normal tickets from non-removed rows whose IdComanda
    /// matches. The returned list holds every annulment job before any normal job.
    /// </summary>
    public async static Task<List<Win32RawPrinter>>
        GenerarComandas(
            this MivonexInvContext contextoDb,
            MivonexSecurityContext contextoSecurity,
            int idVenta,
            Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo estacionDeTrabajo,
            CancellationToken cancellationToken = default)
    {
        PribeBex.DataContext.Mivonex.EntitiesInv.Ventas venta = await contextoDb.Ventas.SingleAsync(v => v.IdVenta == idVenta, cancellationToken);

        Compania compania = await Compania.GetCompania(contextoSecurity, venta.IdCompania, venta.IdSedeCompania, cancellationToken);

        // Ticket id mapped to its distinct destination area ids, for normal tickets; the next
        // dictionary does the same for annulments.
        Dictionary<int, List<string>> diccionarioComandas = [];
        Dictionary<int, List<string>> diccionarioAnulacion = [];
        // These two caches are shared by both dictionary passes, so an area found for an annulment
        // is not queried again for a normal ticket.
        Dictionary<string, string> plantillasComanderas = [];
        Dictionary<string, string> impresorasComanderas = [];

        List<Win32RawPrinter> printers = [];

        // traemos todas las comandas pendientes de imprimir
        List<Comandas> listaComandas = await contextoDb.Comandas.Where(c => c.IdVenta == idVenta && c.NumeroImpresiones == 0).ToListAsync(cancellationToken);
        // Passed to every ticket report, so the text matches the code page picked in
        // GenerarReporteComandaPrinter.
        bool modoChino = await ValorModoChinoEnImpresion(contextoDb, cancellationToken);

        foreach (Comandas comanda in listaComandas)
        {
            // EsAnulacion equal to 1 marks an annulment ticket, which lists the items removed from
            // the order.
            if (comanda.EsAnulacion == 1)
            {
                //comanda de anulación
                List<string> listadoComanderas = [];

                List<MovimientoInventarioA> listadoMovimientos =
                    await contextoDb.MovimientoInventarioA
                    .Where(m => m.IdVenta == idVenta && m.Quitado == 1 && m.IdComandaAnulacion == comanda.IdComanda)
                    .Include(m => m.MovimientoInventarioAComanderasDestino)
                    .ToListAsync(cancellationToken);

                // Flattens the destination areas of every row into one list.
                listadoMovimientos.ForEach(coma => listadoComanderas.AddRange(coma.MovimientoInventarioAComanderasDestino.Select(cd => cd.IdAreaComanda).ToList()));

                // Distinct makes each area print a ticket once. For example, rows going to A, A
                // and B give [A, B].
                diccionarioAnulacion[comanda.IdComanda] = listadoComanderas.Distinct().ToList();
            }
            else
            {
                //comanda normal
                List<string> listadoComanderas = [];

                List<MovimientoInventarioA> listadoMovimientos =
                    await contextoDb.MovimientoInventarioA
                    .Where(m => m.IdVenta == idVenta && m.Quitado == 0 && m.IdComanda == comanda.IdComanda)
                    .Include(m => m.MovimientoInventarioAComanderasDestino)
                    .ToListAsync(cancellationToken);

                // Same flattening for the rows added under this ticket.
                listadoMovimientos.ForEach(coma => listadoComanderas.AddRange(coma.MovimientoInventarioAComanderasDestino.Select(cd => cd.IdAreaComanda).ToList()));

                // A ticket whose rows have no destinations maps to an empty list and produces no
                // jobs.
                diccionarioComandas[comanda.IdComanda] = listadoComanderas.Distinct().ToList();
            }
        }

        // Both caches must be complete before any rendering. Annulments go first so that their
        // jobs are appended to printers first.
        await ProcesarDiccionario(contextoDb, compania, diccionarioAnulacion, plantillasComanderas, impresorasComanderas, cancellationToken);
        await ProcesarDiccionario(contextoDb, compania, diccionarioComandas, plantillasComanderas, impresorasComanderas, cancellationToken);

        // Both calls append to the same printers list, so the order of the calls sets the print
        // order.
        await GenerarReporteComandaPrinter(contextoDb, diccionarioAnulacion, plantillasComanderas, impresorasComanderas, printers, estacionDeTrabajo, modoChino, cancellationToken);
        await GenerarReporteComandaPrinter(contextoDb, diccionarioComandas, plantillasComanderas, impresorasComanderas, printers, estacionDeTrabajo, modoChino, cancellationToken);

        return printers;
    }

    /// <summary>
    /// For every ticket and each of its areas, looks up the cached template and printer and
    /// resolves the printer against the PC name. Only when both are non-blank does it build the
    /// ticket report through ComandaFactory, bind the report's rows into the template and append a
    /// raw printer job. An area without a template or printer is skipped without a log, as are a
    /// null report and a document that fails to load.
    /// </summary>
    private async static Task GenerarReporteComandaPrinter(
        MivonexInvContext contextoDb,
        Dictionary<int, List<string>> diccionarioComandas, // (comanda,comanderas)
        Dictionary<string, string> plantillasComanderas, // (comandera,plantilla)
        Dictionary<string, string> impresorasComanderas, // (comandera,impresora)
        List<Win32RawPrinter> printers,
        Modelos.Mivonex.EstacionDeTrabajo.EstacionDeTrabajo estacionDeTrabajo,
        bool modoChino,
        CancellationToken cancellationToken = default)
    {
        // Computed once per call and reused for every job.
        string codePage = await CodepageEmulacionActivo(contextoDb, cancellationToken);

        //por cada comanda revisamos la cantida de comanderas que se debe imprimir
        List<KeyValuePair<int, List<string>>> reportesCopiasPendientes = [.. diccionarioComandas];
        foreach (KeyValuePair<int, List<string>> reporteCopiasPendiente in reportesCopiasPendientes)
        {
            // A null area list is skipped.
            if (reporteCopiasPendiente.Value == null)
            {
                continue;
            }

            foreach (string comandera in reporteCopiasPendiente.Value)
            {
                // An area missing from the cache gets no template, and the check below then skips
                // it.
                string? plantilla = plantillasComanderas.ContainsKey(comandera) ? plantillasComanderas[comandera] : null;

                string? rutaImpresoraTmp = impresorasComanderas.TryGetValue(comandera, out string? comanderaTmp) ? comanderaTmp : null;
                string? rutaImpresora = Win32RawPrinter.NombreAbsolutoImpresora(rutaImpresoraTmp, estacionDeTrabajo.NombrePC);

                //generamos la impresion
                if (!string.IsNullOrWhiteSpace(plantilla) && !string.IsNullOrWhiteSpace(rutaImpresora))
                {
                    // generamos el reporte de comanda
                    ComandaFactory comandaFactory = new(
                        null,
                        null,
                        reporteCopiasPendiente.Key,
                        comandera,
                        modoChino);
                    // Builds the report for this ticket and area from the database; null means
                    // nothing to print.
                    Comanda? comandaReporte = await comandaFactory.ProcesoContexto_Generar(contextoDb, cancellationToken);

                    //obtenemos la plantilla
                    if (comandaReporte != null)
                    {
                        // la vinculamos con los renglones del reporte
                        ImpresionTextoPlantilla reporteTexto = new(plantilla, comandaReporte.Renglones);

                        // Same document setup as the proforma, so encoding follows the IDEX43
                        // check here as well.
                        DocumentoTextoRaw documentoTexto = new(new EmulacionImpresionEscPos() { CodePage = codePage }, new DimensionesPaginaDocumentoTextoRaw());
                        if (documentoTexto.Cargar(reporteTexto))
                        {
                            Win32RawPrinter printer = new()
                            {
                                Documento = documentoTexto,
                                RutaImpresora = rutaImpresora
                            };
                            printers.Add(printer);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills the printer and template caches for each area named in the dictionary. It queries
    /// AreasComanda only when the area is not yet in the printer cache. The printer location is
    /// cached whenever the area row exists, even if it is null. A template is cached only when the
    /// area's location starts with RUTAPLANTILLAS and a matching active row with non-blank text is
    /// found. An area is looked up once through the printer cache, so a failed template lookup is
    /// not retried on later tickets or passes.
    /// </summary>
    private async static Task ProcesarDiccionario(
        MivonexInvContext contextoDb,
        Compania compania,
        Dictionary<int, List<string>> diccionario, // (comanda,comanderas)
        Dictionary<string, string> plantillasComanderas, // (comandera,plantilla)
        Dictionary<string, string> impresorasComanderas, // (comandera,impresora)
        CancellationToken cancellationToken = default)
    {
        //por cada comanda generamos la cantidad de copias especificadas
        List<KeyValuePair<int, List<string>>> reportesCopiasPendientes = [.. diccionario];
        foreach (KeyValuePair<int, List<string>> reporteCopiasPendiente in reportesCopiasPendientes)
        {
            //obtenemos la plantilla por comandera
            foreach (string comandera in reporteCopiasPendiente.Value.ToList())
            {
                // The printer cache is the only gate for the query, so a cached area is never read
                // again.
                if (!impresorasComanderas.ContainsKey(comandera))
                {
                    AreasComanda? areaComanda = await contextoDb.AreasComanda
                        .Where(a => a.IdAreaComanda == comandera)
                        .FirstOrDefaultAsync(cancellationToken);
                    // An unknown area fills neither cache, so it is queried again for each ticket
                    // that names it and skipped at rendering.
                    if (areaComanda != null)
                    {
                        if (!impresorasComanderas.ContainsKey(comandera))
                        {
                            impresorasComanderas[comandera] = areaComanda.UbicacionImpresora;
                        }
                        if (!plantillasComanderas.ContainsKey(comandera))
                        {
                            // A null location, or one without the prefix, leaves no template, so
                            // that area never receives a ticket.
                            if (areaComanda.UbicacionPlantilla?.StartsWith(RUTAPLANTILLAS) ?? false)
                            {
                                //la plantilla es una especializada, extraemos el puntero y la obtenemos de la tabla de plantillas
                                string punteroPlantilla = areaComanda.UbicacionPlantilla[RUTAPLANTILLAS.Length..];
                                // Company and site codes narrow the template lookup to the sale's
                                // own company and site.
                                string? codigoCompania = compania?.CodigoCompania;
                                string? codigoSede = compania?.CodigoSede;
                                string? plantilla = (await contextoDb.PlantillasImpresion
                                            .FirstOrDefaultAsync(x =>
                                                          x.IdCompania == codigoCompania &&
                                                          x.IdSedeCompania == codigoSede &&
                                                          x.NombreArchivo == punteroPlantilla &&
                                                          x.IdModulo == MODULO_REPORTES &&
                                                          x.IdReporte == 95 &&
                                                          x.Activo == true &&
                                                          x.Modo == 0, default))?.PlantillaTexto;
                                // Blank template text is not cached.
                                if (!string.IsNullOrWhiteSpace(plantilla))
                                {
                                    plantillasComanderas[comandera] = plantilla;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region CuentasRestaurant

    /// <summary>
    /// Copies a movement row into an account line, with the relative age of the row measured
    /// against fechaHoy. The navigation chain to the item is dereferenced without null checks, so
    /// it must be loaded. PrecioMasImpuesto is PrecioTotalNeto + Impuesto; for example, 10 + 1.6 =
    /// 11.6. Each option's Cant is read with .Value, so a null option quantity throws. Variants
    /// tolerate a null collection and are ordered by Orden.
    /// </summary>
    public static RenglonCuenta GetRenglonCuenta(
        this MovimientoInventarioA s,
        DateTime fechaHoy)
    {
        RenglonCuenta r = new()
        {
            ItemDescripcion = s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,
            CodigoMonedaTransaccion = s.MonedaTransaccion,
            TasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(s.ExtFactorCambio, s.ExtMoneda),
            Clave = new ItemUnidadInvCapaLista()
            {
                Codigo = s.IdItem,
                Capa = s.ItemCapaCodigo,
                Inventario = s.Inv,
                Unidad = s.IdUnidad,
                ListaDePrecios = s.IdLista,
            },
            IdDeposito = s.IdDeposito,
            IdMovimientoInventario = s.IdMovimientoInventario,
            Cant = s.Cant,
            TextoFechaHaceTiempo = Base.Utils.Fechas.FechaTextoHaceTiempo(s.Fecha, fechaHoy),
            PrecioSinImpuesto = s.PrecioTotalNeto,
            PrecioMasImpuesto = s.PrecioTotalNeto + s.Impuesto,
            ItemDesgloseCompuesto = s.SumarioOpcionesCompuesto,
            ItemDesgloseCompuesto2 = s.SumarioOpcionesCompuesto2,
            ItemVariantes = s.SumarioVariantes,
            Variantes = s.MovimientoInventarioAVariantes?.OrderBy(o => o.Orden).Select(v => v.Descripcion).ToList(),
            ItemComanderasDestino = s.MovimientoInventarioAComanderasDestino.Select(cd => cd.IdAreaComanda).ToList(),
            OpcionesCompuestoSeleccionadas = s.MovimientoInventarioCompuestoDetalleA.Select(o => new RenglonDestalleCompuestoOpciones() { CantidadSeleccionada = o.Cant!.Value, CodigoItem = o.IdItem, Titulo = o.Opcion, MostrarCantidad = o.MostrarCantidadOpcion }).ToList(),
            Quitado = s.Quitado == 1,
            Notas = s.SumarioNotas
        };
        return r;
    }

    /// <summary>
    /// Same core mapping as GetRenglonCuenta, without options, variants, destinations, notes or the
    /// Quitado flag. The same loaded item chain is required.
    /// </summary>
    public static RenglonVenta GetRenglonVenta(
        this MovimientoInventarioA s,
        DateTime fechaHoy)
    {
        RenglonVenta r = new()
        {
            ItemDescripcion = s.ItemsUnidadesInvCapas.ItemsUnidadesInv.ItemsUnidades.IdItemNavigation.DescripcionCompleta,
            CodigoMonedaTransaccion = s.MonedaTransaccion,
            TasaDeCambio = TasaDeCambio.NuevaTasaDeCambio(s.ExtFactorCambio, s.ExtMoneda),
            Clave = new ItemUnidadInvCapaLista()
            {
                Codigo = s.IdItem,
                Capa = s.ItemCapaCodigo,
                Inventario = s.Inv,
                Unidad = s.IdUnidad,
                ListaDePrecios = s.IdLista,
            },
            IdDeposito = s.IdDeposito,
            IdMovimientoInventario = s.IdMovimientoInventario,
            Cant = s.Cant,
            TextoFechaHaceTiempo = Base.Utils.Fechas.FechaTextoHaceTiempo(s.Fecha, fechaHoy),
            PrecioSinImpuesto = s.PrecioTotalNeto,
            PrecioMasImpuesto = s.PrecioTotalNeto + s.Impuesto
        };
        return r;
    }
    #endregion

    #region Clientes

    /// <summary>
    /// Maps a client row and its sites into a Cliente. The phone is parsed from Telefonos with
    /// codigoPais, while WhatsApp takes its prefix and number as stored. Each site gets parish and
    /// location codes only when it has a ClientesSedesDirecciones row.
    /// </summary>
    public static Base.Modelos.Mivonex.BO.Ventas.Cliente GetCliente(
        this Clientes registroClienteSede,
        string codigoPais)
    {
        Base.Modelos.Mivonex.BO.Ventas.Cliente cliente = new()
        {
            Id = registroClienteSede.IdCliente,
            Nombre = registroClienteSede.Descripcion,
            DatosIncompletos = registroClienteSede.DatosIncompletos,
            Telefono = new NumeroTelefonico(registroClienteSede.Telefonos, codigoPais),
            WhatsApp = new NumeroTelefonico()
            {
                CodigoPais = registroClienteSede.WhatsAppPrefijo,
                Cuerpo = registroClienteSede.WhatsAppNumero
            },
            Rif = registroClienteSede.Rif,
            Email = registroClienteSede.Email,
            Direccion = registroClienteSede.Direccion,
            Sedes = [.. registroClienteSede.ClientesSedes.Select(cs => new Base.Modelos.Mivonex.BO.Ventas.ClienteSede()
            {
                Id = cs.IdSede,
                Nombre = cs.Descripcion,
                Direccion = cs.Direccion,
                PersonaContacto = cs.PersonaContacto,
                PuntoDeReferencia = cs.Referencia,
                EsPrincipal = cs.EsPrincipal == 1,
                Telefono = cs.Telefonos,
                Parroquia = cs.ClientesSedesDirecciones == null ? null : new ClaveEstadoMunicipioParroquia()
                {
                    CodigoParroquia = cs.ClientesSedesDirecciones.IdParroquia,
                    CodigoMunicipio = cs.ClientesSedesDirecciones.IdMunicipio,
                    CodigoEstado = cs.ClientesSedesDirecciones.IdEstado,
                    CodigoPais = cs.ClientesSedesDirecciones.IdPais,
                }
            })]
        };
        //al clon inicial le agregamos los datos de la sede principal
        ClienteSede? clienteSedePrincipal = cliente.Sedes?.FirstOrDefault(s => s.EsPrincipal && s.Direccion == null);
        // Only the first principal site with no address is filled in. It takes the client's
        // address, or its own name when the client has none. For example, a principal site
        // "Centro" with no address and a client with no address ends up with Direccion "Centro".
        if (clienteSedePrincipal != null)
        {
            clienteSedePrincipal.Direccion = registroClienteSede.Direccion ?? clienteSedePrincipal.Nombre;
        }
        return cliente;
    }
    #endregion
}
#endregion
