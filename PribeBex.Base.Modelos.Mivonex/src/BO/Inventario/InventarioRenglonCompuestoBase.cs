using PribeBex.Base.Modelos.Fichas.Renglones;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PribeBex.Base.Modelos.Mivonex.BO.Inventario;

/// <summary>
/// Clase base que representa un renglón de inventario compuesto , incluyendo detalles del ítem, costos y opciones aplicables.
/// </summary>
public class InventarioRenglonCompuestoBase : RenglonBase
{

    private const string PUNTEROCLAVE_IDMOVIMIENTOINVENTARIO = "idMovimientoInventario";
    private const string PUNTEROCLAVE_IDITEM = "idItem";
    private const string PUNTEROCLAVE_IDUNIDAD = "idUnidad";


    // Propiedades relacionadas con el ítem y la unidad de medida.
    /// <value>Obtiene o establece el identificador único del ítem asociado al renglón de inventario.</value>
    public string Item { get; set; } = default!;
    /// <value>Obtiene o establece la unidad de medida utilizada para contabilizar el ítem.</value>
    public string Unidad { get; set; } = "DEF";
    public int CodigoMovimientoInventario { get; set; }
    // Propiedades relacionadas con el costo y la cantidad del ítem.
    public decimal CostoUnitario { get; set; }
    public decimal CostoUnitarioEx { get; set; }
    public decimal Cant { get; set; } = 1;

    /// <value>Determina si se debe mostrar el valor de Cant. para este item.</value>
    public bool MostrarCant { get; set; } = false;
    public string Opcion { get; set; }

    public void ProcesoContexto_Cargar_Entidad(MovimientoInventarioCompuestoDetalleA entidad)
    {
        // Configurar los datos clave para este objeto.
        Claves[PUNTEROCLAVE_IDMOVIMIENTOINVENTARIO] = entidad.IdMovimientoInventario;
        Claves[PUNTEROCLAVE_IDITEM] = entidad.IdItem;
        Claves[PUNTEROCLAVE_IDUNIDAD] = entidad.IdUnidad;

        // Dirty is cleared before the values are copied, so a freshly loaded line starts
        // unchanged.
        Dirty = false;

        // Cant is required here: a null Cant throws, while null costs fall back to 0 below.
        Cant = entidad.Cant!.Value;
        CostoUnitario = entidad.CostoUnitario != null ? entidad.CostoUnitario!.Value : 0;

        CostoUnitarioEx = entidad.ExtCostoUnitario != null ? entidad.ExtCostoUnitario!.Value : 0;
        Opcion = entidad.Opcion;
        MostrarCant = entidad.MostrarCantidadOpcion;
    }

    /// <summary>
    /// This neither adds the entity to the context nor saves it; the caller must do both.
    /// </summary>
    public async Task<MovimientoInventarioCompuestoDetalleA> ProcesoContexto_Guardar_Entidad(
        MivonexInvContext contextoDb,
        bool nuevoRegistro, string inv, string itemCapaCodigo, CancellationToken cancellationToken = default)
    {
        // A new record starts with a quantity of 1 and zero costs; the block below then overwrites
        // them with this line's values.
        int? CantTmp = 1;

        MovimientoInventarioCompuestoDetalleA lResult;

        if (nuevoRegistro)
        {
            lResult = new MovimientoInventarioCompuestoDetalleA
            {
                IdMovimientoInventario = CodigoMovimientoInventario,
                IdItem = Item,
                IdUnidad = Unidad,
                
                CostoUnitario = 0.00m,
                ExtCostoUnitario = 0.00m,
                EsMp = 0,
                Cant = CantTmp
            };
           
        }
        else
        {
            // These keys exist only after ProcesoContexto_Cargar_Entidad; the cast throws if the
            // movement key is missing or is not an int.
            int lClaveIdMovimientoInventario = (int)Claves[PUNTEROCLAVE_IDMOVIMIENTOINVENTARIO];
            string lClaveIdItem = Claves[PUNTEROCLAVE_IDITEM].ToString()!;
            string lClaveIdUnidad = Claves[PUNTEROCLAVE_IDUNIDAD].ToString()!;

            lResult = (await contextoDb.MovimientoInventarioCompuestoDetalleA
                .FirstOrDefaultAsync(
                                        X => X.IdMovimientoInventario == lClaveIdMovimientoInventario && 
                                             X.IdItem == lClaveIdItem &&
                                             X.IdUnidad == lClaveIdUnidad
                                    , cancellationToken))!;
        }

        // An existing line that is no longer in the database gives null here, and that null is
        // returned despite the non-nullable type.
        if (lResult != null)
        {
            lResult.Inv = inv;
            lResult.ItemCapaCodigo = itemCapaCodigo;
            lResult.CostoUnitario = CostoUnitario;
            lResult.ExtCostoUnitario = CostoUnitarioEx;
            lResult.Cant = Cant;
            lResult.Opcion = Opcion;
            lResult.MostrarCantidadOpcion = MostrarCant;
        }

        return lResult!;
    }

}
