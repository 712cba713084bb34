/*
 * A restaurant check line extends a sale line with its button, notes, variants and composite
 * options. It turns these into a multi-line display text and into a saved, pending or voided
 * state. The setters for notes, variants, options and breakdown texts call
 * LimpiarDescripcionParaMostrar, so the cached description is rebuilt from
 * GenerarDescripcionParaMostrar on the next read. The static description helpers split the
 * selected options into plain ones and ones with sub-options, and each falls back to a breakdown
 * text only when no options are selected. CorregirCantidadEntera and Repetir let the order screen
 * change or duplicate a line.
 */
using PribeBex.Base.Modelos;
using PribeBex.Base.Modelos.BO;
using PribeBex.Base.Modelos.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.BO.Ventas;
using PribeBex.Base.Modelos.Mivonex.Fichas.ListadosRapidos.Claves;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PribeBex.Base.Modelos.Mivonex.BO.Restaurant
{
    // The sibling namespace BO.Environment would otherwise hide System.Environment here.
    using Environment = System.Environment;
    public class RenglonCuenta : RenglonVenta
    {
        /// <summary>
        /// Joins variants and plain composite options inside the display text.
        /// </summary>
        private const string SeparadorCompuestoPredeterminado = ", ";

        /// <summary>
        /// Quitado wins over EnDb: a voided line reads as voided whether or not it was saved;
        /// otherwise EnDb chooses between the saved and pending texts.
        /// </summary>
        public string CondicionEnDB =>
            !Quitado
                ? (EnDb
                    ? Res.Texto.RestaurantRenglonCuentaGuardada
                    : Res.Texto.RestaurantRenglonCuentaPorGuardar)
                : Res.Texto.RestaurantRenglonCuentaAnulada;

        /// <summary>
        /// Guardado and Pendiente are never both true, and both are false once the line is Quitado.
        /// </summary>
        public bool Guardado => !Quitado && EnDb;

        public bool Pendiente => !Quitado && !EnDb;

        // para saber si se anuló por la acción del usuario (Quitó), o porque la cuenta se corrigió al pedir los renglones
        // hoy, se quita RenglonCuenta sólo por acción del ususario,
        // pero si pasara a ser necesario, se deberían dar ambos casos
        public bool Quitado { get; set; }

        // Todos los RenglonCuenta tiene que estar relacionado a un Boton
        public Boton Boton { get; set; }

        /// <summary>
        /// Read only when the display text is rebuilt, where it wraps the whole text in the
        /// RestaurantRenglonEntradaModificador format. It is a plain property and raises no change
        /// notice.
        /// </summary>
        public bool Entrada { get; set; }

        private string _itemVariantes;
        /// <summary>
        /// The getter trims and turns blank text into null, while the setter stores the raw value,
        /// so a whitespace-only change still clears the cached description.
        /// </summary>
        public string ItemVariantes
        {
            get => !string.IsNullOrWhiteSpace(_itemVariantes) ? _itemVariantes.Trim() : null;

            set
            {
                if (SetProperty(ref _itemVariantes, value))
                {
                    LimpiarDescripcionParaMostrar();
                }
            }
        }

        private string _itemDesgloseCompuesto;
        /// <summary>
        /// Same trim-and-null rule as ItemVariantes; BotonOpcionesCompuesto uses it as the fallback
        /// text.
        /// </summary>
        public string ItemDesgloseCompuesto
        {
            get => !string.IsNullOrWhiteSpace(_itemDesgloseCompuesto) ? _itemDesgloseCompuesto.Trim() : null;
            set
            {
                if (SetProperty(ref _itemDesgloseCompuesto, value))
                {
                    LimpiarDescripcionParaMostrar();
                }
            }
        }

        public string _itemDesgloseCompuesto2;
        /// <summary>
        /// Same trim-and-null rule; BotonOpcionesCompuesto2 uses it as the fallback text.
        /// </summary>
        public string ItemDesgloseCompuesto2
        {
            get => !string.IsNullOrWhiteSpace(_itemDesgloseCompuesto2) ? _itemDesgloseCompuesto2.Trim() : null;
            set
            {
                if (SetProperty(ref _itemDesgloseCompuesto2, value))
                {
                    LimpiarDescripcionParaMostrar();
                }
            }
        }

        /// <summary>
        /// Not part of the display text, so its setter clears nothing; Repetir hands the same list
        /// to the copy.
        /// </summary>
        public List<string> ItemComanderasDestino { get; set; }

        private string _notas;
        public string Notas
        {
            get => _notas;
            set
            {
                if (SetProperty(ref _notas, value))
                {
                    LimpiarDescripcionParaMostrar();
                }
            }
        }


        private List<string> _variantes;
        /// <summary>
        /// SetProperty compares by reference, so adding to or removing from the existing list does
        /// not clear the cached description; assign a new list instead.
        /// </summary>
        public List<string> Variantes
        {
            get => _variantes;

            set
            {
                if (SetProperty(ref _variantes, value))
                {
                    LimpiarDescripcionParaMostrar();
                }
            }
        }
        private List<RenglonDestalleCompuestoOpciones> _opcionesCompuestoSeleccionadas;

        /// <summary>
        /// Same reference rule as Variantes; both description helpers read this list and take
        /// opposite halves of it by TieneSubOpciones.
        /// </summary>
        public List<RenglonDestalleCompuestoOpciones> OpcionesCompuestoSeleccionadas
        {
            get => _opcionesCompuestoSeleccionadas;

            set
            {
                if (SetProperty(ref _opcionesCompuestoSeleccionadas, value))
                {
                    LimpiarDescripcionParaMostrar();
                }
            }
        }

        // si está guardado no se puede corregir cantidad
        // si tiene personalización en opciones compuestas, no se puede corregir cantidad
        public bool PuedeCorregirCantidad => !EnDb && !TieneOpcionesCompuestoPersonalizadasDB;

        /// <summary>
        /// Constant true, so the guard in Repetir always passes.
        /// </summary>
        public bool PuedeRepetir => true;

        /// <summary>
        /// hay alguna opciones compuesto que tiene cantidades distintas a la del padre
        /// </summary>
        public bool TieneOpcionesCompuestoPersonalizadasDB =>
            OpcionesCompuestoSeleccionadas != null &&
                OpcionesCompuestoSeleccionadas.Any(ocs => ocs.MostrarCantidad);

        /// <summary>
        /// Null or empty Variantes, or a join that is only whitespace, gives an empty string, never
        /// null. For example, ["Grande", "Sin sal"] with ", " gives "Grande, Sin sal", preceded by
        /// a newline when prependNuevaLinea is true.
        /// </summary>
        public string BotonVariantes(string separador, bool prependNuevaLinea = false)
        {
            string variantesMostrar = null;

            if (this.Variantes?.Count > 0)
            {
                variantesMostrar = string.Join(separador, Variantes);
            }

            if (string.IsNullOrWhiteSpace(variantesMostrar))
            {
                return string.Empty;
            }

            return prependNuevaLinea
                ? $"{Environment.NewLine}{variantesMostrar}"
                : variantesMostrar;
        }

        /// <summary>
        /// Uses ItemDesgloseCompuesto as the fallback text when no options are selected.
        /// </summary>
        public string BotonOpcionesCompuesto(string separador, bool prependNuevaLinea = false)
        {
            return DescripcionOpcionesCompuesto(OpcionesCompuestoSeleccionadas, separador, prependNuevaLinea, ItemDesgloseCompuesto);
        }

        /// <summary>
        /// Takes no separator because sub-option entries always go one per line; the second
        /// breakdown text is the fallback.
        /// </summary>
        public string BotonOpcionesCompuesto2(bool prependNuevaLinea = false)
        {
            return DescripcionOpcionesCompuesto2(OpcionesCompuestoSeleccionadas, prependNuevaLinea, ItemDesgloseCompuesto2);
        }

        /// <summary>
        /// Envía la descripción de las opciones de compuesto
        /// </summary>
        /// <param name="opciones">opciones compuesto seleccionadas</param>
        /// <param name="separador">separador, en caso de no haber separador usar ""</param>
        /// <param name="prependNuevaLinea">si se antepone o no la linea</param>
        /// <param name="porDefecto">descripción por defecto si no se encuentra ninguna opción de compuesto</param>
        /// <returns>texto descripción de las opciones de compuesto</returns>
        public static string DescripcionOpcionesCompuesto(List<RenglonDestalleCompuestoOpciones> opciones, string separador, bool prependNuevaLinea = false, string porDefecto = null)
        {
            string opcionesCompuestoAMostrar = null;
            if (opciones != null && opciones.Any())
            {
                List<string> listadoElementos = new List<string>();

                // Entries with sub-options are left to DescripcionOpcionesCompuesto2, and entries
                // with a blank title are dropped.
                opciones.Where(p => !p.TieneSubOpciones)
                    .ToList()
                    .ForEach(o =>
                    {
                        if (!string.IsNullOrWhiteSpace(o.Titulo))
                        {
                            if (o.MostrarCantidad)
                            {
                                // 0.#### shows up to four decimals without trailing zeros, so 2.50
                                // of "Queso" gives "2.5 Queso".
                                listadoElementos.Add($"{o.CantidadSeleccionada:0.####} {o.Titulo}");
                            }
                            else
                            {
                                listadoElementos.Add(o.Titulo);
                            }
                        }
                    });

                opcionesCompuestoAMostrar = string.Join(separador, listadoElementos);
            }
            else
            {
                // porDefecto applies only to a null or empty list. A list whose entries are all
                // filtered out yields an empty join and therefore an empty string, not the
                // fallback.
                opcionesCompuestoAMostrar = porDefecto;
            }

            if (string.IsNullOrWhiteSpace(opcionesCompuestoAMostrar))
            {
                return string.Empty;
            }

            return prependNuevaLinea
                ? $"{Environment.NewLine}{opcionesCompuestoAMostrar}"
                : opcionesCompuestoAMostrar;
        }

        public static string DescripcionOpcionesCompuesto2(List<RenglonDestalleCompuestoOpciones> opciones,
            bool prependNuevaLinea = false, string porDefecto = null)
        {
            string opcionesCompuestoAMostrar = null;
            if (opciones != null && opciones.Any())
            {
                List<string> listadoElementos = new List<string>();

                // Takes only entries with sub-options; each is rendered by TituloSubOpciones and
                // placed on its own line.
                opciones.Where(ocs => ocs.TieneSubOpciones)
                    .ToList()
                    .ForEach(ocs =>
                    {
                        listadoElementos.Add(RenglonDestalleCompuestoOpciones.TituloSubOpciones(ocs));
                    });

                opcionesCompuestoAMostrar = string.Join(Environment.NewLine, listadoElementos);
            }
            else
            {
                // As in the other helper, the fallback is used only when the list itself is null
                // or empty.
                opcionesCompuestoAMostrar = porDefecto;
            }

            if (string.IsNullOrWhiteSpace(opcionesCompuestoAMostrar))
            {
                return string.Empty;
            }

            return prependNuevaLinea
                ? $"{Environment.NewLine}{opcionesCompuestoAMostrar}"
                : opcionesCompuestoAMostrar;
        }

        /// <summary>
        /// Returns null for blank notes, which string.Format prints as nothing, so no empty line
        /// appears.
        /// </summary>
        private string DescNotas()
        {
            return string.IsNullOrWhiteSpace(Notas)
                ? null
                : $"{Environment.NewLine}{Notas}";
        }

        /// <summary>
        /// Each optional part brings its own leading newline and is empty when absent, so lines
        /// stack without gaps. For example, Cant 2, ItemDescripcion "Café", Notas "sin azúcar" and
        /// Variantes ["Grande"] give "2 Café", "sin azúcar" and "Grande" on three lines. N0 prints
        /// the quantity with no decimals.
        /// </summary>
        protected override string GenerarDescripcionParaMostrar()
        {
            string precioSum;

          precioSum = string.Format(
              "{0:N0} {1}{2}{3}{4}{5}",
              Cant,
              ItemDescripcion,
              DescNotas(),
              BotonVariantes(SeparadorCompuestoPredeterminado, true),
              BotonOpcionesCompuesto(SeparadorCompuestoPredeterminado, true),
              BotonOpcionesCompuesto2(true));

          if (Entrada)
          {
              // The finished text is passed as the single argument to the resource format.
              precioSum = string.Format(Res.Texto.RestaurantRenglonEntradaModificador,
                  precioSum);
          }

          return precioSum;
        }

        /// <summary>
        /// Es usado para corregir la cantidad cuando se cambia el monto en la celda del pedido de restaurant
        /// </summary>
        public bool CorregirCantidadEntera(decimal nuevaCantidad)
        {
            // Refuses quantities below 1, as well as lines that are saved or have customised
            // option quantities, and returns false without changing anything.
            if (nuevaCantidad >= 1 && PuedeCorregirCantidad)
            {
                if (PrecioMasImpuesto.HasValue)
                {
                    // Keeps the unit price: the old total is divided by the old Cant before Cant
                    // is replaced, so 30 for 3 units becomes 50 for 5.
                    PrecioMasImpuesto = PrecioMasImpuesto / Cant * nuevaCantidad;
                }
                Cant = nuevaCantidad;

                OnPropertyChanged(nameof(DescripcionParaMostrar));

                return true;
            }

            return false;
        }

        public RenglonCuenta Repetir()
        {
            if (!PuedeRepetir)
            {
                return null;
            }

            // The copy shares the same Boton and the same Variantes, options and destination lists
            // by reference, so changing one of those lists in place affects both lines. Notas,
            // Entrada, Quitado and the breakdown texts are not carried over and start at their
            // defaults.
            return new RenglonCuenta
            {
                Boton = this.Boton,
                Clave = Clave,       //formato codigo cat;codigo subcat;codigo item;codigo conversion
                ItemDescripcion = ItemDescripcion,
                ItemVariantes = ItemVariantes,
                ItemComanderasDestino = ItemComanderasDestino,
                IdDeposito = IdDeposito,
                Cant = Cant,
                PrecioMasImpuesto = PrecioMasImpuesto,
                OpcionesCompuestoSeleccionadas = OpcionesCompuestoSeleccionadas,
                Variantes = Variantes
            };
        }
    }
}
