using PribeBex.Base.Utils.Texto;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

/// <summary>
/// Clase base que representa una ficha tipo patrón para el renglón de INVENTARIO..
/// </summary>
public class InventarioRenglonPatronesBase
{

    #region Declaracion de Constantes Privadas

    private const int MAX_TALLAS = 36;

    #endregion

    #region Declaracion de Variables Privadas


    private string? _Descripcion;
    private string? _Titulo;
    private string? _CodigoPatron;
    private List<string?>? _Etiquetas;
    /// <summary>
    /// This array is only copied by the List constructor, never written, so every instance starts
    /// from its own 36 zeros.
    /// </summary>
    private static readonly int[] _CantidadesVacias = new int[36];
    private List<int>? _Cantidades;

    #endregion

    #region Procedimientos Privados


    private void Limpiar()
    {
        // Identificación del patrón.
        _CodigoPatron = null;

        // Cantidades por talla.
        _Cantidades = null;

        // Etiquetas o nombres de las tallas.
        _Etiquetas = null;


        // Información adicional.
        _Descripcion = null;
        _Titulo = null;
    }

    #endregion

    #region Expansion Procedimientos Accesores

    /// <value>Código principal del patrón aplicado.</value>
    public string? CodigoPatron
    {
        get
        {
            return _CodigoPatron;
        }
        set
        {
            _CodigoPatron = value;
        }
    }

    /// <value>Lista de etiquetas asociadas a cada talla del patrón.</value>
    protected List<string?> Etiquetas
    {
        get
        {
            if (_Etiquetas == null)
            {
                // Inicializar la lista con 36 posiciones vacías si es null
                _Etiquetas = new List<string?>();
                // The list always has exactly MAX_TALLAS entries so positions 1..36 can be indexed
                // directly.
                for (int i = 1; i <= MAX_TALLAS; i++) // MAX_TALLAS = 36
                {
                    _Etiquetas.Add(null);
                }
            }
            return _Etiquetas;
        }
    }


    /// <value>Lista que maneja las cantidades correspondientes a cada talla del patrón.</value>
    protected List<int> Cantidades
    {
        get
        {
            if (_Cantidades == null)
            {
                _Cantidades = new List<int>(_CantidadesVacias); // Inicializa con MAX_TALLAS ceros
            }

            return _Cantidades;
        }
    }

    /// <value>Cantidad total de unidades de producto. (Suma de cantidades en todas las posiciones)</value>
    public int TotalCantidad
    {
        get
        {
            return Cantidades.Sum();
        }
    }

    #endregion


    #region Procedimientos Funcionales Publicos

    /// <summary>
    /// Devuelve la descripción de una posición en el patrón indicado.
    /// </summary>
    /// <param name="Posicion">Identificador de la posición.</param>
    /// <returns>Cadena representando la cantidad de la posición juntamente con la etiqueta de la talla o null si no existe cantidad.</returns>
    public string? GetTallaDesc(int Posicion)
    {


        int? TallaRow = GetTalla(Posicion);

        // Zero counts are left out, so ToString lists only sizes with a quantity.
        if (TallaRow != null && TallaRow != 0)
        {
            // GetTalla returns null outside 1..36, so the index here is always in range. A null
            // label still gives text such as "4:".
            return string.Format("{0}:{1}", TallaRow.Value, Etiquetas[Posicion - 1]);
        }
        else
        {
            return null;
        }
    }


    /// <summary>
    /// Devuelve el valor del parametro de la posición en el patrón indicado o null si no existe el parametro.
    /// </summary>
    /// <param name="Posicion">Identificador de la posición.</param>
    /// <returns>Entero indicando la cantidad actual o null si la posición está fuera de rango.</returns>
    public int? GetTalla(int Posicion)
    {

        // Positions are 1-based (1..36), while the list is 0-based.
        if (Posicion < 1 || Posicion > MAX_TALLAS)
            return null;
        else
            return Cantidades[Posicion - 1];
    }

    /// <summary>
    /// Asigna un nuevo valor en el patrón indicado en la posición pedida.
    /// </summary>
    /// <param name="Posicion">Identificador de la posición.</param>
    /// <param name="Valor">Cantidad para la talla.</param>
    public void SetTalla(int Posicion, int Valor)
    {

        // A position outside 1..36 is ignored without an error.
        if (Posicion >= 1 && Posicion <= MAX_TALLAS)
        {
            Cantidades[Posicion - 1] = Valor;
        }
    }

    /// <summary>
    /// Suma un nuevo valor en el patrón indicado en la posición pedida.
    /// </summary>
    /// <param name="Posicion">Identificador de la posición.</param>
    /// <param name="Valor">Cantidad a sumar a la talla.</param>
    public void SumarTalla(int Posicion, int Valor)
    {
        // A position outside 1..36 is ignored; the addition is unchecked, so a very large total
        // wraps around.
        if (Posicion >= 1 && Posicion <= MAX_TALLAS)
        {
            Cantidades[Posicion - 1] += Valor;
        }
    }

    /// <value>Identifica si se configuro un patrón dentro de la ficha.</value>
    public bool HayPatron
    {
        get
        {
            return !string.IsNullOrWhiteSpace(CodigoPatron);

        }
    }

    public bool Vacio
    {
        get
        {
            // Negative counts also make this false, even when TotalCantidad adds up to zero.
            return !(Cantidades.Where(x => x != 0).Any());
        }
    }

    #endregion

    #region Procedimientos Funcionales + Contexto

    public void ProcesoContexto_ConfigurarPatron(MivonexInvContext contextoDb, string idPatron)
    {
        // Limpiar also drops quantities and labels, so reconfiguring a pattern resets every size
        // count to zero.
        Limpiar();

        CodigoPatron = idPatron;

        // A null or whitespace id counts as having no pattern; labels and title then stay null.
        if (HayPatron)
        {
            CantidadesPatrones? Patron = contextoDb.CantidadesPatrones.Where(x => x.IdPatron == CodigoPatron).FirstOrDefault();

            // An id with no matching record still leaves CodigoPatron set, so HayPatron is true
            // while the title and all labels stay null.
            if (Patron != null)
            {
                _Descripcion = Patron.Descripcion;
                _Titulo = Patron.Titulo;


                Etiquetas[0] = Patron.T01;
                Etiquetas[1] = Patron.T02;
                Etiquetas[2] = Patron.T03;
                Etiquetas[3] = Patron.T04;
                Etiquetas[4] = Patron.T05;
                Etiquetas[5] = Patron.T06;
                Etiquetas[6] = Patron.T07;
                Etiquetas[7] = Patron.T08;
                Etiquetas[8] = Patron.T09;
                Etiquetas[9] = Patron.T10;

                Etiquetas[10] = Patron.T11;
                Etiquetas[11] = Patron.T12;
                Etiquetas[12] = Patron.T13;
                Etiquetas[13] = Patron.T14;
                Etiquetas[14] = Patron.T15;
                Etiquetas[15] = Patron.T16;
                Etiquetas[16] = Patron.T17;
                Etiquetas[17] = Patron.T18;
                Etiquetas[18] = Patron.T19;
                Etiquetas[19] = Patron.T20;

                Etiquetas[20] = Patron.T21;
                Etiquetas[21] = Patron.T22;
                Etiquetas[22] = Patron.T23;
                Etiquetas[23] = Patron.T24;
                Etiquetas[24] = Patron.T25;
                Etiquetas[25] = Patron.T26;
                Etiquetas[26] = Patron.T27;
                Etiquetas[27] = Patron.T28;
                Etiquetas[28] = Patron.T29;
                Etiquetas[29] = Patron.T30;

                Etiquetas[30] = Patron.T31;
                Etiquetas[31] = Patron.T32;
                Etiquetas[32] = Patron.T33;
                Etiquetas[33] = Patron.T34;
                Etiquetas[34] = Patron.T35;
                Etiquetas[35] = Patron.T36;
            }

        }
    }

    public void ProcesoContexto_AgregarPatronRenglon(MivonexInvContext contextoDb, int idMovimientoInventario)
    {
        // Consultar el patrón del movimiento de inventario asignado.
        MovimientoInventarioPatronesA? Fila = contextoDb.MovimientoInventarioPatronesA.Where(p => p.IdMovimientoInventario == idMovimientoInventario).FirstOrDefault();
        bool NuevoRegistro = (Fila == null);

        if (NuevoRegistro)
        {
            Fila = new MovimientoInventarioPatronesA()
            {
                IdMovimientoInventario = idMovimientoInventario
            };
        }

        // With no pattern, an existing row for the movement is deleted and a missing one is never
        // created.
        if (HayPatron)
        {
            // Asignar los valores de la lista al registro de la base de datos.
            Fila!.IdPatron = CodigoPatron;
            Fila.TipoCantidad = 1; // Unidades Totales.
            Fila.C01 = GetTalla( 1);
            Fila.C02 = GetTalla( 2);
            Fila.C03 = GetTalla( 3);
            Fila.C04 = GetTalla( 4);
            Fila.C05 = GetTalla( 5);
            Fila.C06 = GetTalla( 6);
            Fila.C07 = GetTalla( 7);
            Fila.C08 = GetTalla( 8);
            Fila.C09 = GetTalla( 9);
            Fila.C10 = GetTalla( 10);
            Fila.C11 = GetTalla( 11);
            Fila.C12 = GetTalla( 12);
            Fila.C13 = GetTalla( 13);
            Fila.C14 = GetTalla( 14);
            Fila.C15 = GetTalla( 15);
            Fila.C16 = GetTalla( 16);
            Fila.C17 = GetTalla( 17);
            Fila.C18 = GetTalla( 18);
            Fila.C19 = GetTalla( 19);
            Fila.C20 = GetTalla( 20);
            Fila.C21 = GetTalla( 21);
            Fila.C22 = GetTalla( 22);
            Fila.C23 = GetTalla( 23);
            Fila.C24 = GetTalla( 24);
            Fila.C25 = GetTalla( 25);
            Fila.C26 = GetTalla( 26);
            Fila.C27 = GetTalla( 27);
            Fila.C28 = GetTalla( 28);
            Fila.C29 = GetTalla( 29);
            Fila.C30 = GetTalla( 30);
            Fila.C31 = GetTalla( 31);
            Fila.C32 = GetTalla( 32);
            Fila.C33 = GetTalla( 33);
            Fila.C34 = GetTalla( 34);
            Fila.C35 = GetTalla( 35);
            Fila.C36 = GetTalla(MAX_TALLAS);

            // The text is cut to 255 characters. For example, title "Adult" with size 1 = 2
            // labelled "S" and size 3 = 5 labelled "L" gives "Adult: 2:S 5:L ".
            Fila.Descripcion = this.ToString().Left(255);

            // Only a new row is added; an existing row is already tracked from the query above, so
            // its changes are saved without Add.
            if (NuevoRegistro)
            {
                contextoDb.Set<MovimientoInventarioPatronesA>().Add(Fila!);
            }

            // SaveChanges is synchronous and commits every pending change tracked by the context,
            // not only this row.
            contextoDb.SaveChanges();
        }
        else
        {
            if (!NuevoRegistro)
            {
                contextoDb.Set<MovimientoInventarioPatronesA>().Remove(Fila!);
                contextoDb.SaveChanges();
            }
        }
    }

    #endregion


    #region Implementacion Interfaz

    /// <summary>
    /// Sobrecarga el método ToString para proporcionar una representación textual del objeto basado en su estado actual.
    /// </summary>
    /// <returns>Una cadena que describe el estado actual del objeto.</returns>
    /// <remarks>
    /// - Si el objeto tiene un patrón (<see cref="HayPatron"/> = true), genera una cadena con el título del patrón 
    ///   y las consultas de talla para cada posición válida del patrón.
    /// - Si no hay ningún patrón asociado, devuelve una representación predeterminada indicando que es un caso de talla única.
    /// </remarks>
    /// <example>
    /// Ejemplo devuelto cuando hay un patrón definido: "PatronName: 1:Talla1 2:Talla2 "
    /// Ejemplo devuelto cuando no hay un patrón definido: "(Talla Unica)"
    /// </example>
    public override string ToString()
    {
        if (HayPatron)
        {
            StringBuilder SB = new StringBuilder();
            // A pattern that was not found has a null title, which leaves the text starting with
            // ": ".
            SB.AppendFormat("{0}: ", _Titulo);
            for (int i = 1; i <= MAX_TALLAS; i++)
            {
                string? TtmpDesc = GetTallaDesc(i);
                if (!string.IsNullOrWhiteSpace(TtmpDesc))
                {
                    SB.AppendFormat("{0} ", TtmpDesc);
                }
            }
            return SB.ToString();
        }
        else
        {
            return "(Talla Unica)";
        }

    }
    #endregion



}
