/*
 * Holds reported payments for a database instance in a lazily created collection whose count fills
 * a "Cobros ({0})" title. When Pagos is replaced by a different instance, the previous collection
 * is kept so TituloLista can be told of the swap.
 */
using System;
using System.Collections.ObjectModel;
using PribeBex.Base.Modelos.Mivonex.BO.Cuentas.CX;
using PribeBex.Base.Tipos.Listas;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PribeBex.Dto.Mivonex.Models.Cobranzas;

public class PagosReportados : ObservableObject
{
    private ObservableCollection<PagoReportado>? _pagos;
    private TituloLista? _tituloLista;

    public Guid InstanciaDb { get; set; }
    public ObservableCollection<PagoReportado> Pagos { get => _pagos ??= TituloLista.NuevaColeccion<PagoReportado>(); set { var anterior = _pagos; if (SetProperty(ref _pagos, value)) TituloLista.ColeccionCambiada(anterior, value); } }

    public TituloLista TituloLista => _tituloLista ?? (_tituloLista = new TituloLista { FormatoTitulo = "Cobros ({0})" });
}
