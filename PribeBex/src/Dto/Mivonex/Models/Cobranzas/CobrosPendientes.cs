/*
 * Models pending collections for display. CobrosPendientes holds a collection of debts, a title
 * counter and three running totals. Deuda derives its balances from its receivable rows, and
 * Deudor holds the debtor's contact data. The debt collection is created lazily through
 * TituloLista, and each totalizer subscribes to its change events. Replacing the collection passes
 * the old and new instances to each helper before the field changes. The totals are recomputed
 * only when RefrescarTotales is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos;
using PribeBex.Base.Tipos.Listas;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Dto.Mivonex.Models.Cobranzas;

public class CobrosPendientes : ObservableObject
{
    private ObservableCollection<Deuda>? _deudas;
    private TituloLista? _tituloLista;
    private TotalizadorLista<Deuda>? _totalSaldoCorriente;
    private TotalizadorLista<Deuda>? _totalSaldoVencido;
    private TotalizadorLista<Deuda>? _totalPagoReportado;

    public Moneda Moneda { get; set; }
    public List<MedioDePago> MediosDePago { get; set; }
    public Guid InstanciaDb { get; set; }
    public DateTime Fecha { get; set; }

    /// <summary>
    /// Passes the current debts to each totalizer's Refrescar and starts the returned object
    /// without waiting for it. The totals may update after this method returns. Reading Deudas here
    /// can create the collection.
    /// </summary>
    public void RefrescarTotales()
    {
        TotalSaldoCorriente.Refrescar(Deudas).Start();
        TotalSaldoVencido.Refrescar(Deudas).Start();
        TotalPagoReportado.Refrescar(Deudas).Start();
    }

    public ObservableCollection<Deuda> Deudas
    {
        // Created on first read, so the title and totalizers are attached before any item is
        // added.
        get => _deudas ?? (_deudas = NuevaLista());
        // The helpers learn of the swap while _deudas still holds the old collection, which is why
        // this runs before SetProperty. Assigning the same instance skips it.
        set { if (_deudas != value) PropiedadDeudasReemplazando(value)(); SetProperty(ref _deudas, value); }
    }

    /// <summary>
    /// Returns a closure that the setter runs at once. It hands the old and new collections to the
    /// title and each totalizer. If Deudas was never read, the old collection passed is null.
    /// </summary>
    private Action PropiedadDeudasReemplazando(ObservableCollection<Deuda> value)
    {
        return () =>
        {
            TituloLista.ColeccionCambiada(_deudas, value);
            TotalSaldoCorriente.ColeccionCambiada(_deudas, value);
            TotalSaldoVencido.ColeccionCambiada(_deudas, value);
            TotalPagoReportado.ColeccionCambiada(_deudas, value);
        };
    }

    /// <summary>
    /// Gets the collection from TituloLista, so its count feeds the title, then subscribes each
    /// totalizer to its changes.
    /// </summary>
    private ObservableCollection<Deuda> NuevaLista()
    {
        var lista = TituloLista.NuevaColeccion<Deuda>();
        TotalSaldoCorriente.SuscribirCollectionChanged(lista);
        TotalSaldoVencido.SuscribirCollectionChanged(lista);
        TotalPagoReportado.SuscribirCollectionChanged(lista);
        return lista;
    }

    public List<string> Rutas { get; set; }

    public TituloLista TituloLista => _tituloLista ?? (_tituloLista = new TituloLista { FormatoTitulo = "Ruta ({0})" });
    /// <summary>
    /// Sums each debt's current balance net of reported payments, counting a null balance as 0.
    /// </summary>
    public TotalizadorLista<Deuda> TotalSaldoCorriente => _totalSaldoCorriente ?? (_totalSaldoCorriente = new TotalizadorLista<Deuda>(c => c.SaldoCorrienteIncluyendoPagoReportado ?? 0m));
    public TotalizadorLista<Deuda> TotalSaldoVencido => _totalSaldoVencido ?? (_totalSaldoVencido = new TotalizadorLista<Deuda>(c => c.SaldoVencidoIncluyendoPagoReportado ?? 0m));
    public TotalizadorLista<Deuda> TotalPagoReportado => _totalPagoReportado ?? (_totalPagoReportado = new TotalizadorLista<Deuda>(c => c.TotalReportado));
}

/// <summary>
/// Groups one debtor's receivable rows. Every balance is recomputed from Cuotas on each read.
/// </summary>
public class Deuda : ObservableObject
{
    private ObservableCollection<RenglonCXC>? _cuotas;
    private decimal _totalReportado;
    private bool _tieneMontoReportado;

    public string Ruta { get; set; }
    public Deudor? Deudor { get; set; }
    public ObservableCollection<RenglonCXC> Cuotas { get => _cuotas ??= []; set => SetProperty(ref _cuotas, value); }

    /// <summary>
    /// Example: an overdue row with balance 100 and a current row with balance 50 give Saldo 150,
    /// SaldoVencido 100 and SaldoCorriente 50.
    /// </summary>
    public decimal? Saldo => Cuotas?.Sum(r => r.Saldo);
    public decimal? SaldoVencido => Cuotas?.Where(c => c.Vencido).Sum(r => r.Saldo);
    public decimal? SaldoCorriente => Cuotas?.Where(c => !c.Vencido).Sum(r => r.Saldo);
    /// <summary>
    /// Uses each row's net balance: a row with balance 100 and reported payment 30 adds 70.
    /// </summary>
    public decimal? SaldoIncluyendoPagoReportado => Cuotas?.Sum(r => r.SaldoIncluyendoReportado);
    public decimal? SaldoVencidoIncluyendoPagoReportado => Cuotas?.Where(c => c.Vencido)?.Sum(r => r.SaldoIncluyendoReportado);
    public decimal? SaldoCorrienteIncluyendoPagoReportado => Cuotas?.Where(c => !c.Vencido)?.Sum(r => r.SaldoIncluyendoReportado);
    /// <summary>
    /// A balance of exactly zero counts as no balance.
    /// </summary>
    public bool TieneSaldoCorriente => SaldoCorriente is not null && SaldoCorriente != 0;
    public bool TieneSaldoVencido => SaldoVencido is not null && SaldoVencido != 0;
    public bool TieneSaldoCorrienteIncluyendoPagoReportado => SaldoCorrienteIncluyendoPagoReportado is not null && SaldoCorrienteIncluyendoPagoReportado != 0;
    public bool TieneSaldoVencidoIncluyendoPagoReportado => SaldoVencidoIncluyendoPagoReportado is not null && SaldoVencidoIncluyendoPagoReportado != 0;

    /// <summary>
    /// Sets the reference date on every row. That date decides Vencido, and so whether each row
    /// counts as overdue or current, so call this before reading the split balances.
    /// </summary>
    public void ActualizarFecha(DateTime FechaHoy) => Cuotas?.ToList().ForEach(r => r.FechaHoy = FechaHoy);

    public int? TotalRenglones => Cuotas?.Count;
    /// <summary>
    /// Example: a debtor named "Nombre" with three rows gives "Nombre (3)".
    /// </summary>
    public string? Titulo => this.Deudor is null ? null : $"{this.Deudor.Nombre} ({this.TotalRenglones})";
    /// <summary>
    /// Raises notifications only when the value actually changes. The derived balances come from
    /// the rows' PagoReportado, not from this value.
    /// </summary>
    public decimal TotalReportado { get => _totalReportado; set { if (SetProperty(ref _totalReportado, value)) NotificarCambiosSaldos(); } }
    public bool TieneMontoReportado { get => _tieneMontoReportado; set => SetProperty(ref _tieneMontoReportado, value); }

    /// <summary>
    /// The derived properties have no setters, so bindings see their new values only through these
    /// events.
    /// </summary>
    private void NotificarCambiosSaldos()
    {
        OnPropertyChanged(nameof(TieneSaldoCorrienteIncluyendoPagoReportado));
        OnPropertyChanged(nameof(TieneSaldoVencidoIncluyendoPagoReportado));
        OnPropertyChanged(nameof(SaldoCorrienteIncluyendoPagoReportado));
        OnPropertyChanged(nameof(SaldoVencidoIncluyendoPagoReportado));
        OnPropertyChanged(nameof(TieneMontoReportado));
    }
}

/// <summary>
/// Contact data of the party owing the debt. Direccion and Telefonos may be null.
/// </summary>
public class Deudor
{
    public string Codigo { get; set; }
    public string Nombre { get; set; }
    public string? Direccion { get; set; }
    public string? Telefonos { get; set; }
}
