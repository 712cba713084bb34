/*
 * Holds a user account: group, credentials, access flags, last access, menu options and usage data
 * as raw bytes, seller assignment, contact and notification settings, language and token settings,
 * and the points the user may reach. The constructor starts IdPunto, which is a collection of
 * Puntos rather than a point id, as an empty list.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace PribeBex.DataContext.Mivonex.EntitiesInv
{
    public class Usuarios
    {
        public Usuarios()
        {
            IdPunto = new List<Puntos>();
        }

        public string IdUsuario { get; set; }
        public string IdGrupo { get; set; }
        public string Contrasena { get; set; }
        public byte? PermitirAcceso { get; set; }
        public string Descripcion { get; set; }
        public DateTime? UltimoAcceso { get; set; }
        public string Desde { get; set; }
        /// <summary>
        /// OpcionesMenu and UsageData are byte arrays held by reference, so changing an array's
        /// contents after assignment changes what the instance holds.
        /// </summary>
        public byte[] OpcionesMenu { get; set; }
        public byte[] UsageData { get; set; }
        public byte? PermisosCambiados { get; set; }
        public int? CambiarPwd { get; set; }
        public string AsignarVendedor { get; set; }
        public string BioHuella { get; set; }
        public byte? UtilizaPin { get; set; }
        public string Pin { get; set; }
        public string Msrid { get; set; }
        public byte[] Rwvs { get; set; }
        public byte FijarEnPuntosSyretroWeb { get; set; }
        public string Email { get; set; }
        public bool RecibeEmailGerencial { get; set; }
        public bool RecibeCopiaDeEmailEnviados { get; set; }
        public bool FijarEnTodosLosPuntosAweb { get; set; }
        public bool PermitirMensajeria { get; set; }
        public int Idioma { get; set; }
        public string Token { get; set; }
        public bool UtilizaToken { get; set; }

        public virtual Personal AsignarVendedorNavigation { get; set; }
        public virtual ICollection<Puntos> IdPunto { get; set; }
    }
}
