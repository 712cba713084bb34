/*
 * Identifies the current workstation with an ID kept in the registry and makes sure a matching row
 * exists in the workstation table. The ID is read from, or generated into, a LOCAL branch under
 * the application's registry branch. AsegurarCargaEnDb then finds or creates the database row,
 * refreshes its machine name and reads the assigned cash register. It then marks the object as
 * loaded so later calls skip the work. GetEstacionDeTrabajo wraps this into a factory that returns
 * null when loading fails.
 */
using System;
using System.Linq;
using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.DataContext.Mivonex.EntitiesInv;
using Microsoft.EntityFrameworkCore;
using Microsoft.Win32;
using static PribeBex.Base.Utils.Registro;

namespace PribeBex.Base.Modelos.Mivonex.EstacionDeTrabajo;

public class EstacionDeTrabajo : ObjetoNegocioMivonexBase, IConsumeBaseDeDatos
{
    #region Constantes
    private const string STR_IDWS = "IDWS";
    private const string STR_LOCAL = "LOCAL";
    #endregion

    #region Propiedades
    public string IdWS { get; private set; }
    public string NombrePC { get; private set; }
    public string CajaAsignada
    {
        get
        {
            // A workstation with no cash register assigned in the database falls back to the code
            // DEF.
            if (string.IsNullOrWhiteSpace(CajaAsignadaEquipo)) return "DEF";
            return CajaAsignadaEquipo;
        }
    }
    public string CajaAsignadaEquipo { get; private set; }
    #endregion

    #region Constructores
    public EstacionDeTrabajo()
    {

    }
    #endregion

    #region Metodos privados
    private bool ObtenerEstacionRegistro()
    {
        // Returns false without setting IdWS if either the application branch or its LOCAL subkey
        // comes back null.
        var rama = RamaAplicacion("Syretro", true);
        if (rama is not null)
        {
            rama = AsegurarRamaExiste(rama, STR_LOCAL, true);
            if (rama is not null)
            {
                // Reuses an existing IDWS value so the workstation keeps its identity across runs.
                // Otherwise a new upper-case GUID is generated and written back for the next run.
                if (rama.GetValueNames().Where(X => (X ?? "") == STR_IDWS).Any())
                    IdWS = Convert.ToString(rama.GetValue(STR_IDWS));
                else
                {
                    IdWS = Guid.NewGuid().ToString().ToUpper();
                    rama.SetValue(STR_IDWS, IdWS);
                }
                return true;
            }
        }
        return false;
    }
    #endregion

    #region Metodos publicos
    public bool AsegurarCargaEnDb(MivonexInvContext context)
    {
        // Once loaded, further calls return at once without touching the registry or the context.
        if (CargadoOk) return true;
        if (ObtenerEstacionRegistro())
        {
            bool crear = false;
            NombrePC = Environment.MachineName;
            var item = context.EstacionesDeTrabajo.Where(X => X.IdEstacion == IdWS).FirstOrDefault();
            if (item is null)
            {
                crear = true;
                // New rows start with Ha, He, Hs, Ht, Hv and SoportaTouch at zero, so IdCaja is
                // whatever the entity defaults to.
                item = new EstacionesDeTrabajo()
                {
                    Ha = 0,
                    He = 0,
                    Hs = 0,
                    Ht = 0,
                    Hv = 0,
                    SoportaTouch = 0,
                    IdEstacion = IdWS
                };
            }
            item.Nombre = NombrePC;
            CajaAsignadaEquipo = item.IdCaja;
            if (crear)
                context.EstacionesDeTrabajo.Add(item);
            // Saves either the new row or the changed machine name on an existing one. If saving
            // throws, CargadoOk stays false.
            context.SaveChanges();
            CargadoOk = true;
            return true;
        }
        return false;
    }
    #endregion

    #region IConsumeBaseDeDatos
    public bool CargadoOk { get; set; }
    #endregion

    #region Static
    public static EstacionDeTrabajo GetEstacionDeTrabajo(MivonexInvContext context)
    {
        var item = new EstacionDeTrabajo();
        if (item.AsegurarCargaEnDb(context))
            return item;
        return null;
    }
    #endregion
}
