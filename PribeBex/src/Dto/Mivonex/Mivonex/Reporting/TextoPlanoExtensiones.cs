/*
 * Renders business objects into a TextoPlano text writer: open restaurant accounts, inventory
 * transactions and adjustments, inventory and sales summaries, receivable or payable summaries,
 * and cash closings. It also computes display cost totals for inventory transactions in local or
 * foreign currency. Each Escribir method walks its model and calls AgregarTexto,
 * AgregarEtiquetaMonto, AgregarLineaVacia or AgregarLineaHr on the same writer, so the output
 * order is the call order. Per-currency totals are built with
 * TotalesPorMonedaModel.ConceptosPorMoneda. FinalizarReporteVacio is meant to run after the others
 * and adds a placeholder only when nothing was written.
 */
using PribeBex.Prime.Models;

using System;
using System.Linq;

namespace PribeBex.Dto.Mivonex.Mivonex.Reporting;

public static class TextoPlanoExtensiones
{
    /// <summary>
    /// Caps how many sold articles EscribirCierreDeCaja lists one by one. The rest are summed into
    /// a single "Otros artículos" line.
    /// </summary>
    private const int MaximoListadoItems = 30;

    /// <summary>
    /// Gives a line's total cost in the currency the transaction shows. In foreign mode it divides
    /// the unit cost by the rate and then multiplies by quantity: cost 100, rate 4, quantity 3
    /// gives 75 under the rate's currency code. Otherwise it is cost times quantity in the
    /// transaction's own currency.
    /// </summary>
    public static MontoModel CostoTotalRenglonMostrar(this Base.Modelos.Mivonex.BO.Inventario.RenglonMovimientoInventario renglon, Dto.Mivonex.Mivonex.BO.Inventario.TransaccionES transaccion)
    {
        if (transaccion.MostrarEnMonedaExtranjera)
        {
            return new MontoModel
            {
                CodigoMoneda = transaccion.TasaDeCambio.Divisa.CodigoMoneda,
                Monto = renglon.CostoUnitario / transaccion.TasaDeCambio.Tasa!.Value * renglon.Cant
            };
        }
        else
        {
            return new MontoModel
            {
                CodigoMoneda = transaccion.InfoTransaccion.CodigoMoneda,
                Monto = renglon.CostoUnitario * renglon.Cant
            };
        }
    }



    /// <summary>
    /// Sums the same per-line formula over all Renglones. Unlike CostoTotalRenglonMostrar, a null
    /// Tasa falls back to 1 here, so amounts stay unconverted but still carry the foreign currency
    /// code.
    /// </summary>
    public static MontoModel CostoTotalTransaccionESMostrar(this Dto.Mivonex.Mivonex.BO.Inventario.TransaccionES transaccion)
    {
        if (transaccion.MostrarEnMonedaExtranjera)
        {
            decimal acu = transaccion.Renglones.Sum(s => s.Cant * (s.CostoUnitario / (transaccion.TasaDeCambio.Tasa ?? 1)));

            return new MontoModel
            {
                CodigoMoneda = transaccion.TasaDeCambio.Divisa.CodigoMoneda,
                Monto = acu
            };
        }
        else
        {
            decimal acu = transaccion.Renglones.Sum(s => s.Cant * s.CostoUnitario);

            return new MontoModel
            {
                CodigoMoneda = transaccion.InfoTransaccion.CodigoMoneda,
                Monto = acu
            };
        }
    }

    /// <summary>
    /// Writes one block per environment code: a header with the account count, then one line per
    /// account. While doing so it collects every amount into acumuladores. Afterwards it writes
    /// per-currency totals, the account count and table occupancy.
    /// </summary>
    public static void EscribirCuentasAbiertas(this Base.Utils.Texto.TextoPlano s, Base.Modelos.Mivonex.BO.Restaurant.CuentasAbiertas contenido, Base.Modelos.BO.Dinero.TasaDeCambio? tasaUnica)
    {
        // Puts a blank line between environment groups but not before the first one.
        bool primerAmbiente = true;
        TotalesPorMonedaModel acumuladores = new TotalesPorMonedaModel
        {
            Conceptos = new(),
            Titulo = "TOTAL"
        };

        // GroupBy keeps keys in the order they first appear, so environments print in account
        // order. Cuentas is dereferenced here without a null check.
        contenido.Cuentas.GroupBy(g => new { g.CodigoAmbiente }).ToList().ForEach(c =>
        {
            if (primerAmbiente)
                primerAmbiente = false;
            else
                s.AgregarLineaVacia();

            s.AgregarTexto($"AMBIENTE {c.Key.CodigoAmbiente} ({c.Count()})");

            c.ToList().ForEach(m =>
            {
                // The converted view is used only when the account prefers foreign display and has
                // a single rate. Example: MontoActual 500 at rate 50 shows 10 in the foreign code
                // and keeps 500 as MontoMonedaLocal.
                if (m.ConfiguracionHablador.PreferirMostrarMonedaExtranjera && m.TieneTasaUnica())
                {
                    var tot = new MontoModel
                    {
                        CodigoMoneda = m.TasaDeCambioEncabezado.Divisa.CodigoMoneda,
                        Monto = m.MontoActual / m.TasaDeCambioEncabezado.Tasa!.Value,
                        MontoMonedaLocal = m.MontoActual
                    };
                    s.AgregarEtiquetaMonto($"{m.CodigoMesa} {m.CodigoMesero}".Trim(), tot);
                    // The converted amount is accumulated under the foreign code, so the totals
                    // below split by the currency actually shown.
                    acumuladores.Conceptos.Add(new ConceptoMontoModel { CodigoMoneda = tot.CodigoMoneda, Concepto = m.ToString(), Monto = tot.Monto });
                }
                else
                {
                    // Otherwise the local amount is shown with the account's own currency code as
                    // its symbol.
                    s.AgregarEtiquetaMonto($"{m.CodigoMesa} {m.CodigoMesero}".Trim(), m.MontoActual, false, Base.Tipos.AlineacionTexto.Izquierda, simbolo: m.Moneda.CodigoMoneda);
                    acumuladores.Conceptos.Add(new ConceptoMontoModel { CodigoMoneda = m.Moneda.CodigoMoneda, Concepto = m.ToString(), Monto = m.MontoActual });
                }
            });
        });

        // Only the first currency's total line gets true for the third argument of
        // AgregarEtiquetaMonto.
        bool esTotal = true;
        var totales = TotalesPorMonedaModel.ConceptosPorMoneda(acumuladores);

        s.AgregarLineaVacia();

        totales.ForEach(cm =>
        {
            s.AgregarEtiquetaMonto(cm.Concepto, cm.Monto, esTotal, simbolo: cm.CodigoMoneda);
            esTotal = false;
        });

        // A null Cuentas counts as 0 here, which suppresses the summary lines below.
        int numCtas = contenido.Cuentas?.Count ?? 0;

        if (numCtas > 0)
        {
            s.AgregarLineaVacia();
            s.AgregarTexto($"Total cuentas: {numCtas}");

            // The counts are decimal so the division below gives a fraction. A table counts as
            // occupied when its CodigoCuentasAbiertas has any element. Example: 3 of 4 occupied
            // gives 0.75, printed with the P2 format.
            decimal numMesas = contenido.Mesas?.Count ?? 0;
            decimal numMesasOcupadas = contenido.Mesas?.Count(m => m.CodigoCuentasAbiertas?.Any() == true) ?? 0;
            // Guards the division when there are no tables.
            if (numMesas > 0)
            {
                decimal por = numMesasOcupadas / numMesas;
                s.AgregarTexto($"Ocupación mesas ({numMesasOcupadas} de {numMesas}): {por:P2}");
            }
        }
    }

    /// <summary>
    /// Lists each line as "code: description" with its quantity. A null Renglones skips the
    /// listing.
    /// </summary>
    public static void EscribirEsInventario(this Base.Utils.Texto.TextoPlano s, Dto.Mivonex.Mivonex.BO.Inventario.TransaccionES contenido)
    {
        contenido.Renglones?.ForEach(r =>
        {
            s.AgregarEtiquetaMonto($"{r.Clave.Codigo}: {r.ItemDescripcion}", r.Cant, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Izquierda, soloEscribirEtiquetaMonto: true);
        });

        // The totals print only when there is more than one line; a null TotalPiezas prints as 0.
        if (contenido.TotalRenglones > 1)
        {
            s.AgregarEtiquetaMonto("Total renglones", contenido.TotalRenglones, true, soloEscribirEtiquetaMonto: true);
            s.AgregarEtiquetaMonto("Total piezas", contenido.TotalPiezas ?? 0m, soloEscribirEtiquetaMonto: true);
        }
    }

    /// <summary>
    /// Lists only the lines that have a difference. Each total prints only when it is nonzero, and
    /// a null total counts as 0.
    /// </summary>
    public static void EscribirAjusteInventario(this Base.Utils.Texto.TextoPlano s, Dto.Mivonex.Mivonex.BO.Inventario.TrnAjusteInventario contenido)
    {
        contenido.RenglonesConDiferencia?.ForEach(r =>
        {
            s.AgregarEtiquetaMonto($"{r.Clave.Codigo}: {r.ItemDescripcion}", r.Cant, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Izquierda, soloEscribirEtiquetaMonto: true);
        });

        if ((contenido.TotalEntrada ?? 0m) != 0)
        {
            // Only the "Total suma" line passes true as the third argument.
            s.AgregarEtiquetaMonto("Total suma", contenido.TotalEntrada ?? 0m, true, soloEscribirEtiquetaMonto: true);
        }

        if ((contenido.TotalSalida ?? 0m) != 0)
        {
            s.AgregarEtiquetaMonto("Total resta", contenido.TotalSalida ?? 0m, soloEscribirEtiquetaMonto: true);
        }
    }

    /// <summary>
    /// Writes nothing when contenido is null or has no warehouses. Otherwise it writes an
    /// EXISTENCIAS block per warehouse that has stock, then a blank line and, optionally, costs per
    /// currency.
    /// </summary>
    public static void EscribirInventarioResumen(this Base.Utils.Texto.TextoPlano s, Dto.Mivonex.Mivonex.Reporting.Reportes.Inventario.Renglones.InventarioResumen contenido)
    {
        if (contenido?.Almacenes?.Any() ?? false)
        {
            s.AgregarTexto("EXISTENCIAS");

            contenido.Almacenes.ForEach(a =>
            {
                if (a.Existencias?.Any() == true)
                {
                    // The title comes from the TituloMercanciaExistencia format resource, filled
                    // with the warehouse Id.
                    s.AgregarTexto(string.Format(Base.Res.Texto.TituloMercanciaExistencia, a.Id), Base.Tipos.AlineacionTexto.Izquierda);
                    a.Existencias.ForEach(me =>
                    {
                        // The measure with Id "DEF" is labeled "Unidades"; any other Id is used as
                        // its own label. Missing pieces print as 0.
                        s.AgregarEtiquetaMonto(me.Id == "DEF" ? "Unidades" : me.Id, me.Cantidades?.Piezas ?? 0m, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, construirCadenaCompacta: false);
                        // The kilos and fractions lines appear only when they have a value and it
                        // is nonzero.
                        if (me.Cantidades?.Kilos is { } kilos && kilos != 0)
                        {
                            s.AgregarEtiquetaMonto("Kg", kilos, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, construirCadenaCompacta: false);
                        }
                        if (me.Cantidades?.Fraccionado is { } fracciones && fracciones != 0)
                        {
                            s.AgregarEtiquetaMonto("Fracciones", fracciones, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, construirCadenaCompacta: false);
                        }
                    });
                }
            });

            s.AgregarLineaVacia();

            // Costs print only when TieneCosto is set. A currency without an Id is labeled "MON"
            // and gets a null symbol.
            if (contenido.TieneCosto)
            {
                s.AgregarTexto("COSTOS");
                contenido.ValorCosto.Monedas.ForEach(me =>
                {
                    s.AgregarEtiquetaMonto(me.Moneda?.Id ?? "MON", me.Monto, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: me.Moneda?.Id, construirCadenaCompacta: false);
                });
            }
        }
    }

    public static void EscribirVentasResumen(this Base.Utils.Texto.TextoPlano s, Dto.Mivonex.Mivonex.Reporting.Reportes.Ventas.Renglones.VentasResumen contenido)
    {
        // contenido must be non-null here, since it is dereferenced before any of the
        // null-conditional checks below.
        var simbolo = contenido.Moneda.Id;

        EscribirVentasResumenSeccion(s, "VENTAS CONTADO", simbolo, contenido.Ventas?.Contado);
        EscribirVentasResumenSeccion(s, "REVERSO CONTADO", simbolo, contenido.Reversos?.Contado);

        // The cash total section appears only when both sales and reversals have data. With just
        // one of them, that section alone already shows the figure. The credit pair below follows
        // the same rule.
        if ((contenido.Ventas?.Contado?.TieneDatos ?? false) && (contenido.Reversos?.Contado?.TieneDatos ?? false))
        {
            EscribirVentasResumenSeccion(s, "TOTAL CONTADO", simbolo, contenido.Saldo?.Contado);
        }

        EscribirVentasResumenSeccion(s, "VENTAS CREDITO", simbolo, contenido.Ventas?.Credito);
        EscribirVentasResumenSeccion(s, "REVERSO CREDITO", simbolo, contenido.Reversos?.Credito);

        if ((contenido.Ventas?.Credito?.TieneDatos ?? false) && (contenido.Reversos?.Credito?.TieneDatos ?? false))
        {
            EscribirVentasResumenSeccion(s, "TOTAL CREDITO", simbolo, contenido.Saldo?.Credito);
        }

        // The combined section needs both cash and credit balances to have data.
        if ((contenido?.Saldo?.Credito?.TieneDatos ?? false) && (contenido?.Saldo?.Contado?.TieneDatos ?? false))
        {
            EscribirVentasResumenSeccion(s, "CONTADO Y CREDITO", simbolo, contenido.Saldo?.Total);
        }

        // The header prints when either annulments or cancellations have data. Each count line
        // then checks its own total again, so only the populated one is written.
        if ((contenido?.Anulaciones?.Total?.TieneDatos ?? false) || (contenido?.Cancelaciones?.Total?.TieneDatos ?? false))
        {
            s.AgregarLineaVacia();
            s.AgregarTexto("ANULACIONES", "b");
            var anuOpe = contenido?.Anulaciones?.Total;
            if(anuOpe is not null && anuOpe.TieneDatos)
            {
                s.AgregarTexto($"{anuOpe.Operaciones} despues de validar");
            }

            var canOpe = contenido?.Cancelaciones?.Total;
            if (canOpe is not null && canOpe.TieneDatos)
            {
                s.AgregarTexto($"{canOpe.Operaciones} antes de validar");
            }
        }

        // The goal section runs only when PorcentajeMetaCumplido has a value. Meta and MontoMeta
        // are then read without null checks.
        if (contenido.PorcentajeMetaCumplido is decimal percent)
        {
            s.AgregarLineaVacia();
            s.AgregarTexto("CUMPLIMIENTO META", "b");
            s.AgregarEtiquetaMonto($"{percent:P2}", contenido.Meta.MontoMeta.Monto, simbolo: contenido.Meta.MontoMeta.Moneda.Id);
        }
    }

    /// <summary>
    /// Writes a receivable or payable period summary per currency, followed by the current cut per
    /// currency. AFavorDeLaEmpresa chooses the wording.
    /// </summary>
    public static void EscribirCxResumen(
        this Base.Utils.Texto.TextoPlano s,
        Dto.Mivonex.Mivonex.Reporting.Reportes.Cuentas.Renglones.CxResumen contenido)
    {
        // Currencies are taken from the closing balance only. A currency that appears just in the
        // opening balance or in period movements gets no block.
        var simbolos = TotalesPorMonedaModel.ConceptosPorMoneda(contenido.SaldoCierrePeriodo.Saldo).Select(a => a.CodigoMoneda).ToList();

        string etiquetaAmortizacion = contenido.AFavorDeLaEmpresa ? "Cobros" : "Pagos";
        string tituloPeriodo = contenido.AFavorDeLaEmpresa ? "CARTERA" : "OBLIGACIONES";

        simbolos.ForEach(m =>
        {
            s.AgregarTexto($"{tituloPeriodo} PERIODO EN {m}");

            // Sum over a Where returns a plain decimal, so these nullable values are null only
            // when Conceptos is null. An empty list still yields 0, and for "Deuda" and the
            // payments line that 0 is printed.
            decimal? iniPer = contenido.SaldoInicioPeriodo.Saldo.Conceptos?.Where(c => c.CodigoMoneda == m).Sum(iz => iz.Monto);

            s.AgregarEtiquetaMonto("Saldo inicial", iniPer ?? 0m, simbolo: m);

            decimal? compra = contenido.SaldoPeriodo.Operaciones.Conceptos?.Where(c => c.CodigoMoneda == m).Sum(jc => jc.Monto);

            if (compra is decimal dt)
            {
                s.AgregarEtiquetaMonto("Deuda", dt, true, simbolo: m);
            }

            decimal? pagadoAc = contenido.SaldoPeriodo.Cancelado.Conceptos?.Where(c => c.CodigoMoneda == m).Sum(jd => jd.Monto);

            if (pagadoAc is decimal di)
            {
                s.AgregarEtiquetaMonto(etiquetaAmortizacion, di, simbolo: m);
            }

            decimal? descuentos = contenido.SaldoPeriodo.Descuentos.Conceptos?.Where(c => c.CodigoMoneda == m).Sum(jg => jg.Monto);

            if (descuentos is decimal desDec)
            {
                if (desDec != 0)
                    s.AgregarEtiquetaMonto("Descuentos", desDec, simbolo: m);
            }

            // "Saldo periodo" prints when purchases plus payments is nonzero, and it also adds
            // discounts as stored. Example: 1000, 400 and 50 give 1450.
            if (((compra ?? 0m) + (pagadoAc ?? 0m)) != 0)
            {
                s.AgregarEtiquetaMonto("Saldo periodo", (compra ?? 0m) + (pagadoAc ?? 0m) + (descuentos ?? 0m), true, simbolo: m);
            }

            // Conceptos is not null-checked here. Because Sum always returns a value, the pattern
            // below always matches when no exception occurs.
            decimal? saldoFinPer = contenido.SaldoCierrePeriodo.Saldo.Conceptos.Where(c => c.CodigoMoneda == m).Sum(jh => jh.Monto);

            if (saldoFinPer is decimal dec)
            {
                s.AgregarEtiquetaMonto("Saldo final", dec, true, simbolo: m);
            }

            decimal iniPerProm = iniPer ?? 0m;

            // Uses the average of opening and closing balances, or just the closing balance when
            // the opening is 0. The nonzero-sum guard keeps promPer nonzero in both branches.
            // Example: opening 200, closing 400 and debt 900 give an average of 300 and a rotation
            // of 3; over a 30-day range that is 10 days.
            if (saldoFinPer is decimal finPer && (iniPerProm + finPer) != 0)
            {
                if (compra is decimal deuda)
                {
                    decimal promPer = (iniPerProm != 0) ? (iniPerProm + finPer) / 2m : finPer;
                    decimal rotacion = deuda / promPer;

                    // The rotation line carries no currency symbol.
                    s.AgregarEtiquetaMonto("Rotación", rotacion, true);

                    if (rotacion != 0)
                    {
                        decimal rotacionDias = (decimal)contenido.RangoFecha.TotalDias / rotacion;
                        s.AgregarEtiquetaMonto("Rotación dias", rotacionDias);
                    }
                }
            }

            s.AgregarLineaVacia();
            var corriente = contenido.SaldoCorriente.Saldo.Conceptos?.Where(c => c.CodigoMoneda == m).ToList();

            if (corriente is not null && corriente.Any())
            {
                s.AgregarTexto($"CORTE ACTUAL EN {m}");
                // The individual concepts are listed only when there are several of them. With a
                // single concept only "Saldo actual" prints, and it is flagged only in the
                // multi-concept case.
                if (corriente.Count > 1)
                {
                    corriente.ForEach(ss =>
                    {
                        s.AgregarEtiquetaMonto(ss.Concepto, ss.Monto, simbolo: m);
                    });
                }
                decimal saldoCorriente = corriente.Sum(l => l.Monto);
                s.AgregarEtiquetaMonto("Saldo actual", saldoCorriente, corriente.Count > 1, simbolo: m);



                // The overdue concepts use each concept's own currency code as the symbol.
                var vencido = contenido.SaldoCorriente.Vencido.Conceptos?.Where(c => c.CodigoMoneda == m).ToList();
                if (vencido is not null && vencido.Any())
                {
                    vencido.ForEach(dv =>
                    {
                        s.AgregarEtiquetaMonto(dv.Concepto, dv.Monto, simbolo: dv.CodigoMoneda);
                    });
                }

                s.AgregarLineaVacia();
            }
        });
    }

    /// <summary>
    /// If espaciar is set, writes a blank line and returns false; otherwise it returns false
    /// without writing. Assigning the result back to the caller's flag therefore spaces only once.
    /// </summary>
    private static bool LineaEnBlancoCondicional(this Base.Utils.Texto.TextoPlano s, bool espaciar)
    {
        if (espaciar)
        {
            espaciar = false;
            s.AgregarLineaVacia();
        }

        return espaciar;
    }

    /// <summary>
    /// When TotalCaja has no concepts, a single placeholder line is written. It differs by whether
    /// a Jornada exists. Otherwise the sections are written in a fixed order, each followed by a
    /// blank line only if it was written.
    /// </summary>
    public static void EscribirCierreDeCaja(this Base.Utils.Texto.TextoPlano s, Dto.Mivonex.Mivonex.BO.CajaYBancos.CierreDeCaja contenido, bool resumen)
    {
        if (contenido.TotalCaja.HayConceptos)
        {
            int cantSecciones = 0;
            if (s.EscribirCierreDeCajaSeccion(contenido.Fondeos, resumen))
            {
                cantSecciones++;
                s.AgregarLineaVacia();
            }
            if (s.EscribirCierreDeCajaSeccion(contenido.Ingresos, resumen))
            {
                cantSecciones++;
                s.AgregarLineaVacia();
            }

            if (s.EscribirCierreDeCajaSeccion(contenido.Egresos, resumen))
            {
                cantSecciones++;
                s.AgregarLineaVacia();
            }

            if (s.EscribirCierreDeCajaSeccion(contenido.Retiros, resumen))
            {
                cantSecciones++;
                s.AgregarLineaVacia();
            }

            // The grand totals appear only when more than one section was written. The jornada
            // total also needs deposits or withdrawals to be present.
            if (cantSecciones > 1)
            {
                s.AgregarLineaHr();

                if (contenido.Fondeos.HayConceptos || contenido.Retiros.HayConceptos)
                    if (s.EscribirCierreDeCajaSeccion(contenido.TotalJornada, resumen))
                        s.AgregarLineaVacia();

                if (s.EscribirCierreDeCajaSeccion(contenido.TotalCaja, resumen))
                    s.AgregarLineaVacia();
            }

            // The USD sections are always written in summary mode, whatever resumen says, and only
            // when MonedaUnica is set.
            if (contenido.IngresoCajaUsd.MonedaUnica is not null)
            {
                if (s.EscribirCierreDeCajaSeccion(contenido.IngresoCajaUsd, true))
                    s.AgregarLineaVacia();
            }

            if (contenido.EgresoCajaUsd.MonedaUnica is not null)
            {
                if (s.EscribirCierreDeCajaSeccion(contenido.EgresoCajaUsd, true))
                    s.AgregarLineaVacia();
            }

            if (s.EscribirCierreDeCajaSeccion(contenido.Propinas, resumen))
            {
                s.AgregarLineaVacia();
            }

            // Only summary mode appends operation counts and the sold-articles list. Both require
            // at least one article.
            if (resumen)
            {
                var arts = contenido.ArticulosVendidos;

                if (arts?.Any() == true)
                {
                    s.AgregarLineaHr();

                    if (contenido.OperacionesVentas.HayOperaciones)
                    {
                        s.AgregarEtiquetaEntero("Num Ventas", contenido.OperacionesVentas.Ventas, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha);

                        if (contenido.OperacionesVentas.Devoluciones != 0)
                            s.AgregarEtiquetaEntero("Num Devoluciones", contenido.OperacionesVentas.Devoluciones, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha);

                        if (contenido.OperacionesVentas.Anulaciones != 0)
                            s.AgregarEtiquetaEntero("Num Anulaciones", contenido.OperacionesVentas.Anulaciones, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha);

                        s.AgregarLineaHr();
                    }

                    s.AgregarTexto("ARTICULOS VENDIDOS");

                    // The "#.####" format drops trailing zeros and rounds to four decimals, so
                    // 1.23456 prints as "1.2346". A quantity of 0 prints as an empty string.
                    contenido.ArticulosVendidos.ToList().Take(MaximoListadoItems).ToList().ForEach(a =>
                    {
                        s.AgregarTexto($"{a.Cantidad:#.####} {a.Concepto}");
                    });

                    // Everything past the first MaximoListadoItems articles is summed into one
                    // quantity line. ArticulosVendidos is enumerated again for each of these
                    // calls.
                    if (!contenido.ArticulosVendidos.Skip(MaximoListadoItems).Count().Equals(0))
                    {
                        s.AgregarTexto($"Otros artículos: {contenido.ArticulosVendidos.Skip(MaximoListadoItems).Sum(ar => ar.Cantidad):#.####}");
                    }
                }
            }
        }
        else
        {
            s.AgregarTexto((contenido.Jornada is null) ? "(Aun no hay movimientos en esta caja abierta)" : "(Jornada de caja sin movimientos)");
        }
    }

    /// <summary>
    /// Returns true exactly when the section has concepts, which the caller uses to count sections
    /// and space them. Detail mode writes the title and each concept, then per-currency totals only
    /// if there are several concepts, with the first one flagged. Summary mode skips the detail and
    /// writes unflagged per-currency totals.
    /// </summary>
    private static bool EscribirCierreDeCajaSeccion(this Base.Utils.Texto.TextoPlano salida, TotalesPorMonedaModel seccion, bool resumen)
    {
        if (seccion.HayConceptos)
        {
            if (!resumen)
            {
                salida.AgregarTexto(seccion.Titulo);
                seccion.Conceptos.ForEach(c => salida.AgregarEtiquetaMonto(c.Concepto, c.Monto, simbolo: c.CodigoMoneda));
            }

            if (resumen || seccion.Conceptos.Count > 1)
            {
                bool esTotal = !resumen;
                var totalesPorMoneda = TotalesPorMonedaModel.ConceptosPorMoneda(seccion);

                // In summary mode the title is printed only when there are several currencies.
                // With one currency, the total line stands alone.
                if (totalesPorMoneda.Count > 1 & resumen)
                {
                    salida.AgregarTexto(seccion.Titulo);
                }

                totalesPorMoneda.ForEach(cm =>
                {
                    salida.AgregarEtiquetaMonto(cm.Concepto, cm.Monto, esTotal, simbolo: cm.CodigoMoneda);
                    esTotal = false;
                });
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks the writer's accumulated text, so it must run after all other output for the report.
    /// </summary>
    public static void FinalizarReporteVacio(this Base.Utils.Texto.TextoPlano s)
    {
        if (s.TextoVacio())
        {
            s.AgregarTexto(Base.Modelos.Res.Texto.ReporteVacio);
        }
    }

    /// <summary>
    /// Skips rows that are null or have no data. Each other line appears only when its value is
    /// nonzero.
    /// </summary>
    private static void EscribirVentasResumenSeccion(Base.Utils.Texto.TextoPlano s, string tituloSeccion, string simbolo, Base.Modelos.Mivonex.Reporting.Reportes.Ventas.Renglones.RenglonVentaResumen? renglon)
    {
        if (renglon is not null && renglon is { } a && a.TieneDatos)
        {
            s.AgregarLineaVacia();
            // The header includes the row's operation count.
            s.AgregarTexto($"{tituloSeccion} ({a.Operaciones})", "b");
            {
                if (a.Cantidades?.Piezas is decimal piezas)
                {
                    if (piezas != 0)
                    {
                        s.AgregarEtiquetaMonto("Piezas", piezas);
                    }
                }

                if (a.Cantidades?.Kilos is decimal kilos)
                {
                    if (kilos != 0)
                    {
                        s.AgregarEtiquetaMonto("Kilos", kilos);
                    }
                }


                // The subtotal is flagged only when NumeroRenglones is above 0. A null count makes
                // the comparison false.
                s.AgregarEtiquetaMonto("Subtotal", a.SubTotal, (a.Cantidades?.NumeroRenglones > 0), alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);

                // "Neto" is shown only when a discount or other charge makes it differ from the
                // subtotal.
                if ((a.Descuentos != 0) || (a.OtrosCargos != 0))
                {
                    if (a.Descuentos != 0)
                    {
                        s.AgregarEtiquetaMonto("Dcto (-)", a.Descuentos, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                    }

                    if (a.OtrosCargos != 0)
                    {
                        s.AgregarEtiquetaMonto("Otros", a.OtrosCargos, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                    }

                    s.AgregarEtiquetaMonto("Neto", a.GranTotalSinImpuesto, true, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                }

                if (a.Costos.Total != 0)
                {
                    s.AgregarEtiquetaMonto("Costo (-)", a.Costos.Total, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                    // MargenUtilidad is formatted as a whole percentage, so 0.25 shows as "25%".
                    s.AgregarEtiquetaMonto($"Utilidad {a.MargenUtilidad:0%}", a.Utilidad, true, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                }

                if (a.Impuestos != 0)
                {
                    s.AgregarEtiquetaMonto("Impuestos", a.Impuestos, true, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                    s.AgregarEtiquetaMonto("Mas imp", a.GranTotalConImpuesto, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                }

                if (a.Propina != 0)
                {
                    s.AgregarLineaVacia();
                    s.AgregarEtiquetaMonto("Propinas", a.Propina, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                }

                if (a.Delivery is { } deli)
                {
                    if (deli.Total != 0)
                    {
                        s.AgregarLineaVacia();
                        if (deli.MontoEmpresa != 0)
                        {
                            s.AgregarEtiquetaMonto("Deliv emp", deli.MontoEmpresa, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                        }

                        if (deli.MontoTransportista != 0)
                        {
                            s.AgregarEtiquetaMonto("Deliv mot", deli.MontoTransportista, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                        }

                        // The delivery total prints only when both the company and carrier amounts
                        // are nonzero. With one of them, its own line already equals the total.
                        if (deli.MontoEmpresa != 0 && deli.MontoTransportista != 0)
                        {
                            s.AgregarEtiquetaMonto("Total deliv", deli.Total, true, alineacionEtiqueta: Base.Tipos.AlineacionTexto.Derecha, simbolo: simbolo);
                        }
                    }
                }
            }
        }
    }
}
