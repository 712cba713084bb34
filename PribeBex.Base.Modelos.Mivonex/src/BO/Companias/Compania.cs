using PribeBex.Base.Utils;
using PribeBex.Base.Interfaces;
using PribeBex.DataContext.Mivonex.EntitiesSecurity;
using PribeBex.Base.Modelos.Mivonex.BO.Dinero;
using PribeBex.Base.Modelos.Mivonex.Reporting.Reportes;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using Microsoft.EntityFrameworkCore;

using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PribeBex.Base.Modelos.Mivonex.BO.Companias
{
    /// <summary>
    /// Clase/objeto que representa los datos de una compañía en los sistemas.<br />
    /// Cargada una compañía desde el contexto de seguridad se obtienen también las monedas manejadas en la instancia de BD de la
    /// visión según los valores de la compañía.
    /// </summary>
    public class Compania : ObjetoNegocioMivonexBase, IConsumeBaseDeDatos
    {
        private readonly Moneda _moneda;

        /// <summary>
        /// Returns the object even when loading failed. Check CargadoOk before using its data.
        /// </summary>
        public static async Task<Compania> GetCompania(MivonexSecurityContext contextoMivonex, CancellationToken cancellationToken = default)
        {
            Compania salida = new ();
            await salida.Cargar(contextoMivonex, cancellationToken);
            return salida;
        }

        /// <summary>
        /// Returns the object even when loading failed. Check CargadoOk before using its data.
        /// </summary>
        public static async Task<Compania> GetCompania(MivonexSecurityContext contextoMivonex, UsuarioDbMivonex usuarioAutenticado, CancellationToken cancellationToken = default)
        {
            Compania salida = new ();
            await salida.Cargar(contextoMivonex, usuarioAutenticado, cancellationToken);
            return salida;
        }

        /// <summary>
        /// Devuelve un objeto <c>Compania</c> con los datos de la compañía y sede cuyos códigos se especifican; si ambos están vacíos, con los de la primera compañía.
        /// </summary>
        public async static Task<Compania> GetCompania(MivonexSecurityContext contextoMivonex, string codigoCompania, string codigoSede, CancellationToken cancellationToken = default)
        {
            Compania salida = new();
            // Only when both codes are blank is the first company used. If just one is blank, an
            // exact match is still attempted.
            if (string.IsNullOrWhiteSpace(codigoCompania) && string.IsNullOrWhiteSpace(codigoSede))
            {
                // coger la primera compañía
                await salida.Cargar(contextoMivonex, cancellationToken);
            }
            else
            {
                // coger la compañía que pida
                await salida.Cargar(contextoMivonex, codigoCompania, codigoSede, false, cancellationToken);
            }
            return salida;
        }

        /// <summary>
        /// Devuelve las descripciones de las responsabilidades de la compañía, unidas por el separador indicado, o null si no tiene ninguna
        /// </summary>
        public async Task<string?> TituloResponsabilidades(MivonexSecurityContext contextoMivonex, string separador = ", ", CancellationToken cancellationToken = default)
        {
            var listado = await contextoMivonex.CompaniasResponsabilidades.Where(r => r.IdCompania == CodigoCompania).AsNoTracking().ToListAsync(cancellationToken);
            if (listado.Count > 0)
            {
                // Only response types of the company's country are looked up, so an id that exists
                // only for another country is skipped.
                var registros = await contextoMivonex.TiposResponsabilidades.Where(t => t.IdPais == CodigoPais).AsNoTracking().ToListAsync(cancellationToken);
                // The separator goes before every description except the first. For "A" and "B"
                // with ", " the result is "A, B".
                string? sep = null;
                StringBuilder sb = new();
                foreach (var item in listado)
                {
                    var tipo = registros.FirstOrDefault(t => t.IdResponsabilidad == item.IdResponsabilidad)?.Descripcion;
                    // Ids with no matching type add nothing. If none match, the result is an empty
                    // string rather than null.
                    if (tipo != null)
                    {
                        sb.Append(sep);
                        sb.Append(tipo);
                        sep = separador;
                    }
                }
                return sb.ToString();
            }
            return null;
        }

        public Guid InstanciaDb
        {
            get;
            protected set;
        }

        public string CodigoCompania
        {
            get;
            protected set;
        }

        public string CodigoSede
        {
            get;
            protected set;
        }

        public string CodigoInventario
        {
            get;
            protected set;
        }

        public string NombreCompania
        {
            get;
            protected set;
        }

        public string EmailCompania
        {
            get;
            protected set;
        }


        public string NombreComercial
        {
            get;
            protected set;
        }

        public string NombreParaMostrar
        {
            get
            {
                // A blank or whitespace commercial name falls back to the legal name.
                if (!string.IsNullOrWhiteSpace(NombreComercial))
                {
                    return NombreComercial;
                }
                return NombreCompania;
            }
        }

        public string IdentificacionFiscal
        {
            get;
            protected set;
        }

        public string NombreSede {
            get;
            protected set;
        }

        public string CodigoPais
        {
            get;
            protected set;
        }

        public string CodigoMoneda
        {
            get;
            protected set;
        }

        public string CodigoMonedaExtranjeraTransaccion
        {
            get;
            protected set;
        }

        /// <summary>
        /// Es la moneda a usar en las posiciones en las que se necesita conocer el código de una moneda. <br />
        /// Devuelve la moneda extranjera de transacción si existe y, si no, la moneda de la compañía.
        /// </summary>
        public string CodigoMonedaParaTransaccion
        {
            get
            {
                // Only null falls back to CodigoMoneda. The foreign code is set only when the
                // database is in a foreign currency.
                return this.CodigoMonedaExtranjeraTransaccion ?? this.CodigoMoneda;
            }
        }

        public bool TieneTasaDeCambioPropia
        {
            get; protected set;
        }

        public string AsegurarCodigoMoneda(string codigoMonedaExt)
        {
            // Blank or whitespace input counts as absent and yields the company currency.
            if (!string.IsNullOrWhiteSpace(codigoMonedaExt))
            {
                return codigoMonedaExt;
            }
            return this.CodigoMoneda;
        }

        public string Direccion
        {
            get;
            protected set;
        }

        public Moneda Moneda
        {
            get;
            private set;
        }

        public bool EsVenezolana
        {
            get;
            private set;
        }

        /// <summary>
        /// When not yet loaded, this reloads the first company, not the one for any user or code
        /// given earlier.
        /// </summary>
        public async Task<bool> AsegurarCargadaOk(MivonexSecurityContext context)
        {
            if (CargadoOk)
            {
                return true;
            }
            return await this.Cargar(context);
        }

        /// <summary>
        /// Carga los datos de la compañia a partir de la primera de la lista y de su primera sede
        /// </summary>
        /// <param name="context">Contexto de seguridad mivonex</param>
        /// <returns>Si la carga ha sido satisfactoria</returns>
        public async Task<bool> Cargar(MivonexSecurityContext context, CancellationToken cancellationToken = default)
        {
            // Reset first so a failed reload does not report an earlier success. Properties from a
            // previous load are not cleared.
            CargadoOk = false;
            // There is no ordering, so "first" means whichever row the database returns first.
            var entidad = await context.Companias.Include(c => c.CompaniasSede).FirstOrDefaultAsync(cancellationToken);
            if (entidad != null)
            {
                // A company with no branches leaves CargadoOk false.
                var primeraSede = entidad.CompaniasSede.FirstOrDefault();
                if (primeraSede != null)
                {
                    CargarDesdeEntidad(entidad, primeraSede);
                    await CargarMonedas(context, cancellationToken);
                }
            }
            return this.CargadoOk;
        }

        public async Task<bool> Cargar(MivonexSecurityContext context, UsuarioDbMivonex usuarioAutenticado, CancellationToken cancellationToken = default)
        {
            // Reset first so a failed reload does not report an earlier success. Properties from a
            // previous load are not cleared.
            CargadoOk = false;
            var entidad = await context.CompaniasUsuarios.Include(c => c.CompaniasSede).ThenInclude(o => o.IdCompaniaNavigation).FirstOrDefaultAsync(c =>
                c.IdUsuario == usuarioAutenticado.Login, cancellationToken);
            // A user with no company assignment falls back to the first company and its first
            // branch, not to a failure.
            if (entidad is null)
            {
                return await Cargar(context, cancellationToken);
            }
            this.CargarDesdeEntidad(entidad.CompaniasSede.IdCompaniaNavigation, entidad.CompaniasSede);

            await CargarMonedas(context, cancellationToken);
            return this.CargadoOk;
        }

        private async Task CargarMonedas(MivonexSecurityContext context, CancellationToken cancellationToken)
        {
            // With no InstanciaDb row, Moneda is not created and CargadoOk stays false, while the
            // company fields set just before keep their values.
            if (await CargarInstanciaDb(context, cancellationToken))
            {
                // Cargar la moneda para la compañia con sus características
                Moneda = new Moneda();
                await Moneda.ProcesoContexto_Cargar(context, this.CodigoMoneda, this, cancellationToken);
                // CargadoOk follows the currency load only when the database is not kept in a
                // foreign currency. If it is, success also needs a currency flagged
                // MonedaParaImportaciones, and that currency becomes
                // CodigoMonedaExtranjeraTransaccion.
                if (Moneda.CargadoOk && Moneda.BaseDeDatosEsEnMonedaExtranjera)
                {
                    // cargar la moneda extranjera de la compañia
                    Monedas? cargaMoneda = await  context.Monedas.FirstOrDefaultAsync(m => m.MonedaParaImportaciones == true, cancellationToken);

                    // Without an import currency, CargadoOk stays false even though Moneda did
                    // load, so callers see the company as not loaded.
                    if (cargaMoneda != null)
                    {
                        this.CodigoMonedaExtranjeraTransaccion = cargaMoneda.IdMoneda;
                        this.CargadoOk = true;
                    }
                }
                else
                {
                    this.CargadoOk = Moneda.CargadoOk;
                }
            }
        }

        private async Task<bool> CargarInstanciaDb(MivonexSecurityContext context, CancellationToken cancellationToken = default)
        {
            Guid? id = (await context.InstanciaDb.FirstOrDefaultAsync(cancellationToken))?.InstanciaDb1;
            if (id.HasValue)
            {
                this.InstanciaDb = id.Value;
                return true;
            }
            return false;
        }

        public async Task<bool> Cargar(MivonexSecurityContext context, string codigoCompania, string codigoSede, bool primeraDisponible = false, CancellationToken cancellationToken = default)
        {
            // Reset first so a failed reload does not report an earlier success. Properties from a
            // previous load are not cleared.
            this.CargadoOk = false;

            // Both codes must match exactly. The primeraDisponible argument is not read here.
            var entidad = await context.CompaniasSede.Include(c => c.IdCompaniaNavigation).FirstOrDefaultAsync(c =>
                c.IdCompania == codigoCompania &&
                c.IdCompaniaSede == codigoSede, cancellationToken);
            if (entidad != null)
            {
                CargarDesdeEntidad(entidad.IdCompaniaNavigation, entidad);
                await CargarMonedas(context, cancellationToken);
            }
            return this.CargadoOk;
        }

        /// <summary>
        /// Names, email, address and tax id are stored encrypted and decrypted here. The codes are
        /// used as stored.
        /// </summary>
        private void CargarDesdeEntidad(DataContext.Mivonex.EntitiesSecurity.Companias registroCompania, CompaniasSede registroSede)
        {
            CodigoCompania = registroCompania.IdCompania;
            NombreCompania = Encriptor.Decrypt(registroCompania.Descripcion);
            EmailCompania = Encriptor.Decrypt(registroCompania.Email);
            NombreComercial = Encriptor.Decrypt(registroCompania.NombreComercial);
            CodigoSede = registroSede.IdCompaniaSede;
            NombreSede = Encriptor.Decrypt(registroSede.Descripcion);
            IdentificacionFiscal = Encriptor.Decrypt(registroCompania.Rif);
            CodigoInventario = registroSede.Inv;
            CodigoPais = registroCompania.IdPais;
            Direccion = Encriptor.Decrypt(registroCompania.Direccion);
            CodigoMoneda = registroCompania.IdMoneda;
            // Case-insensitive, so both "VE" and "ve" mark the company as Venezuelan.
            EsVenezolana = String.Compare(this.CodigoPais, "ve", true) == 0;
            this.TieneTasaDeCambioPropia = registroSede.SepararFactorDeCambioMonedaExtranjera;
        }

        /// <summary>
        /// Indica si la carga de la compañía ha sido satisfactoria.
        /// </summary>
        public bool CargadoOk
        { 
            get;
            set;
        }

        /// <summary>
        /// Devuelve el nombre de la compañía y el de la sede, este entre paréntesis.
        /// </summary>
        /// <returns>Un <c>string</c> en forma "Compañía (Sede)".<br />
        /// Si la carga no ha sido satisfactoria devuelve la constante "Sin especificar".</returns>
        public override string? ToString()
        {
            // This guard keeps a failed load from printing empty or stale names.
            if (!CargadoOk)
            {
                return "Sin especificar";
            }
            return this.NombreCompania + " (" + NombreSede + ")";
        } // ToString

        /// <summary>
        /// The report header takes the legal name, not NombreParaMostrar, and does not check
        /// CargadoOk.
        /// </summary>
        public DatosCompaniaReporte DatosParaReporte()
        {
            DatosCompaniaReporte salida = new()
            {
                Direccion = Direccion,
                Nombre = NombreCompania,
                Rif = IdentificacionFiscal
            };
            return salida;
        } // DatosParaReporte
    }
}
