using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Tipos;
using PribeBex.Prime.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Numerics;

namespace PribeBex.Base.Modelos.Mivonex.BO.CajaYBancos
{
	public class CuentaBancaria : ModelBaseNombre
	{
		public string Banco
		{
			get; set;
		}
		public string Moneda
		{
			get; set;
		}
		public override string ToString() => $"{Id} ({Banco})";
	}
	public partial class FormaDePagoRenglon
	{

		public string DescripcionParaMostrar => $"{MedioDePago.Id} {Monto:N2}";

		#region Propiedades generadas
		/// <summary>
		/// Medio De Pago generado
		/// </summary>	
		[ObservableProperty] private MedioDePago _medioDePago;
		/// <summary>
		/// Numero generado
		/// </summary>	
		[ObservableProperty] private string _numero;
		/// <summary>
		/// Monto generado
		/// </summary>	
		[ObservableProperty] private decimal _monto;
		/// <summary>
		/// Monto Pagado generado
		/// </summary>	
		[ObservableProperty] private decimal? _montoPagado;

		#endregion
		public FormaDePagoRenglon() : base() { }
		/// <summary>
		/// Dereferences medioDePago, so a null method throws here.
		/// </summary>
		public FormaDePagoRenglon(MedioDePago medioDePago, CuentaBancaria cuenta, PuntoBancario punto, string numero, decimal monto, bool esVuelto) : this()
		{
			Monto = monto;
			EsVuelto = esVuelto;
			Numero = numero;
			MedioDePago = medioDePago;

			// The account is kept only when the payment method needs a bank, and the terminal only
			// when the method uses one. Otherwise both stay null even if they were passed in.
			if (medioDePago.RequiereBanco && cuenta is not null)
			{
				Cuenta = cuenta;
			}
			if (medioDePago.UtilizaPunto && punto is not null)
			{
				Punto = punto;
			}
		}

		/// <summary>
		/// Representa el cambio de monedas que el cliente está eligiendo
		/// </summary>
		public TasaDeCambio TasaDeCambio
		{
			get; set;
		}

		public void SumarMonto(decimal Monto)
		{
			// The parameter hides the property, so this. is needed. The value adds to the current
			// amount instead of replacing it.
			this.Monto += Monto;
		}

		public void EstablecerMontoPagado()
		{
			// Takes a snapshot of the current amount. Later changes to Monto don't update it.
			MontoPagado = Monto;
		}

		public bool EsVuelto
		{
			get; set;
		}


		public CuentaBancaria Cuenta
		{
			get; set;
		}
		/// <summary>
		/// El punto asociado a esta forma de pago o <c>null</c> si ninguno ha sido elegido
		/// </summary>
		public PuntoBancario Punto
		{
			get; set;
		}

		public override string ToString() => $"{MedioDePago.Id} {Monto:N2}";
	}
	/// <summary>
	/// Medio De Pago
	/// </summary>
	public class MedioDePago : MedioDePagoEncabezado
	{

		#region Propiedades

		public List<ElementoCompania<string>> PuntosDePagoDisponibles
		{
			get; set;
		}

		public List<ElementoCompania<string>> CuentasBancariasDisponibles
		{
			get; set;
		}

		/// <summary>
		/// True only when Id equals that exact literal. The comparison is case sensitive, with no
		/// trimming.
		/// </summary>
		public bool EsUnico => Id is "EFE";

		public bool RequiereBanco
		{
			get; set;
		}

		public bool RequiereNumero
		{
			get; set;
		}

		public bool RequiereInfo
		{
			get; set;
		}

		public bool RequiereTarjeta
		{
			get; set;
		}

		public bool Predeterminado
		{
			get; set;
		}

		public bool UtilizaPunto
		{
			get; set;
		}

		public bool PermitirVuelto
		{
			get; set;
		}

		public decimal MontoMaximoVuelto
		{
			get; set;
		}
		public Moneda Moneda
		{
			get; set;
		}

		#endregion
	}

	public class MedioDePagoEncabezado : ModelBaseNombre
	{
		/// <summary>
		/// Indica si es un medio de pago que remite al dinero físico
		/// </summary>	
		public bool Fisico
		{
			get; set;
		}
		public string Descripcion
		{
			// Alias of Nombre. Both names read and write the same value.
			get => Nombre;
			set => Nombre = value;
		}
		public string Codigo
		{
			// Alias of Id. Setting Codigo changes the identifier.
			get => Id;
			set => Id = value;
		}
	}
	/// <summary>
	/// Representa un origen de pagos desde una caja de dinero. Un origen de pagos define una serie de medios de pago aceptados y su correspondiente monto
	/// </summary>
	/// 
	public partial class OrigenPagoCaja : ObservableObject
	{
		#region Propiedades generadas
		/// <summary>
		/// The backing field for the <see cref="HayRenglones"/> property.
		/// </summary>
		private bool _hayRenglones;
		/// <summary>
		/// The backing field for the <see cref="MontoAPagar"/> property.
		/// </summary>
		private decimal? _montoAPagar;
		/// <summary>
		/// The backing field for the <see cref="MontoPagado"/> property.
		/// </summary>
		private decimal? _montoPagado;
		/// <summary>
		/// The backing field for the <see cref="MontoRestante"/> property.
		/// </summary>
		private decimal? _montoRestante;
		/// <summary>
		/// The backing field for the <see cref="MontoTotalFormateado"/> property.
		/// </summary>
		private string _montoTotalFormateado;
		/// <summary>
		/// The backing field for the <see cref="PagoCompleto"/> property.
		/// </summary>
		private bool _pagoCompleto;
		/// <summary>
		/// The backing field for the <see cref="RestaFormateado"/> property.
		/// </summary>
		private string _restaFormateado;
		/// <summary>
		/// The backing field for the <see cref="RestringirEfectivo"/> property.
		/// </summary>
		private bool? _restringirEfectivo;

		#endregion
		public event EventHandler PagoCompletado;

		public event EventHandler PagoAbortado;

		/// <summary>
		/// Dispara el evento <see cref="PagoCompletado"/>
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPagoCompletado(PagoCompletadoEventArgs e)
		{
			PagoCompletado?.Invoke(this, e);
		}

		/// <summary>
		/// Dispara el evento <see cref="PagoAbortado"/>
		/// </summary>
		/// <param name="e">Los eventargs del evento que acompañan y que se están notificando</param>
		protected virtual void OnPagoAbortado(PagoCompletadoEventArgs e)
		{
			PagoAbortado?.Invoke(this, e);
		}

		public ObservableCollection<MedioDePago> MediosDePagoDisponibles { get; } = [];

		public ObservableCollection<FormaDePagoRenglon> Renglones { get; } = [];
		public OrigenPagoCaja(Moneda moneda, List<MedioDePago> mediosDePagoDisponibles) : base()
		{
			// Subscribed before any line exists, so every later add, remove or clear refreshes the
			// totals.
			Renglones.CollectionChanged += OnRenglonesCambiados;
			Moneda = moneda;
			// A null list leaves the available methods empty, and ListoParaIniciar then returns
			// false.
			mediosDePagoDisponibles?.ForEach(r => MediosDePagoDisponibles.Add(r));
		}

		public Moneda Moneda
		{
			get; set;
		}

		public decimal? MontoAPagar
		{
			get => _montoAPagar;
			set
			{
				if (SetProperty(ref _montoAPagar, value))
				{
					// Changing the amount drops every payment line. Clear raises a reset
					// notification, so paid, remaining and complete are recomputed against the new
					// amount.
					Limpiar();
					// Without a currency the formatted total keeps its previous text.
					if (Moneda is not null)
					{
						MontoTotalFormateado = Moneda.MontoFormateado(_montoAPagar);
					}
				}
			}
		}

		public string MontoTotalFormateado
		{
			get => _montoTotalFormateado;
			set => SetProperty(ref _montoTotalFormateado, value);
		}

		public string RestaFormateado
		{
			get => _restaFormateado;
			set => SetProperty(ref _restaFormateado, value);
		}

		public bool? RestringirEfectivo
		{
			get => _restringirEfectivo;
			set => SetProperty(ref _restringirEfectivo, value);
		}
		/// <summary>
		/// <c>true</c> indica que pueden establecer el monto a pagar como 0
		/// </summary>
		public bool PermitirMontoCero
		{
			get; set;
		}
		public decimal? MontoPagado
		{
			get => _montoPagado;
			// Set only from the line recalculation or by subclasses, so it always reflects the
			// current lines.
			protected set => SetProperty(ref _montoPagado, value);
		}
		public decimal? MontoRestante
		{
			get => _montoRestante;
			protected set
			{
				if (SetProperty(ref _montoRestante, value))
				{
					if (Moneda is not null)
					{
						// Like the total text, the remaining text is refreshed only while a
						// currency is set.
						RestaFormateado = Moneda.MontoFormateado(_montoRestante);
					}
				}
			}
		}
		public bool PagoCompleto
		{
			get => _pagoCompleto;
			protected set => SetProperty(ref _pagoCompleto, value);
		}

		public bool HayRenglones
		{
			get => _hayRenglones;
			set => SetProperty(ref _hayRenglones, value);
		}

		/// <summary>
		/// Indica si el origen de pago está listo para iniciar el cobro
		/// </summary>
		/// <returns><c>true</c> si el monto a pagar es mayor que 0, la moneda está definida y la lista de medios de pago disponibles no está vacía</returns>
		public bool ListoParaIniciar() => this is { MontoAPagar: not null, Moneda: not null, MediosDePagoDisponibles: not null } && (PermitirMontoCero ? MontoAPagar >= 0 : MontoAPagar > 0) && MediosDePagoDisponibles.Any();

		/// <summary>
		/// Borra los renglones de forma de pago de la colección
		/// </summary>
		public void Limpiar() => Renglones.Clear();

		private void OnRenglonesCambiados(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			var origen = sender as ObservableCollection<FormaDePagoRenglon>;
			// Change lines (EsVuelto) are summed with the same sign as the others, so their own
			// Monto sign decides their effect.
			MontoPagado = origen.Sum(r => r.Monto);
			// MontoPagado comes from Sum and is never null. So while MontoAPagar is null, the
			// remaining amount becomes 0 and the payment counts as complete.
			MontoRestante = MontoPagado is not null && MontoAPagar is not null ? MontoAPagar.Value - MontoPagado.Value : 0;
			// Remaining at or below zero is complete. Paying 60 + 50 against 100 leaves −10, which
			// is an overpayment and not an error.
			PagoCompleto = MontoRestante is not null && MontoRestante <= 0;
			// Based on the summed amount, not the line count. Lines of zero, or lines that cancel
			// out, leave this false.
			HayRenglones = MontoPagado > 0;

		}

		/// <summary>
		/// Lanza la notificación de pago completado
		/// </summary>
		/// <returns><c>true</c> si se había completado el pago y se permitió disparar la notificación de éste</returns>
		public bool NotificarPagoCompletado()
		{
			// The event fires only once the lines cover the amount. The caller learns from the
			// return value whether it fired.
			if (PagoCompleto)
			{
				PagoCompletadoEventArgs e = new PagoCompletadoEventArgs();
				OnPagoCompletado(e);
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Datos del evento de pago abortado
	/// </summary>
	public class PagoAbortadoEventArgs : global::System.EventArgs
	{
		public PagoAbortadoEventArgs() : base() { }
	}
	/// <summary>
	/// Datos del evento de pago completado
	/// </summary>
	public class PagoCompletadoEventArgs : global::System.EventArgs
	{
		public PagoCompletadoEventArgs() : base() { }
	}

	public class PuntoBancario
	{
		public string idPunto
		{
			get; set;
		}
		public string idFormaDePago
		{
			get; set;
		}

		public override string ToString() => $"{idPunto} ({idFormaDePago})";
	}
}
