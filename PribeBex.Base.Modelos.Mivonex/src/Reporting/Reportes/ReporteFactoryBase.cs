using PribeBex.Base.Interfaces;
using PribeBex.Base.Modelos.Mivonex.BO;
using PribeBex.Base.Modelos.Mivonex.BO.Companias;
using PribeBex.Base.Modelos.Mivonex.Usuarios;
using PribeBex.DataContext.Mivonex.Entities;
using Microsoft.EntityFrameworkCore;

namespace PribeBex.Base.Modelos.Mivonex.Reporting.Reportes
{

    public abstract class ReporteFactoryBase<TContext,TReporteBase>(Compania compania, UsuarioDbMivonex usuarioDbMivonex) : ObjetoNegocioMivonexCompaniaBase(compania), IProporcionaExcepcionManejada
        where TContext:DbContext
        where TReporteBase: IReporteBase
    {
        public bool RequiereAutenticacionUsuario { get; protected set; }

        /// <summary>
        /// Passes when authentication is not required; otherwise depends on the user's Autenticado
        /// flag.
        /// </summary>
        protected bool UsuarioAutenticadoOk()
        {
            return !RequiereAutenticacionUsuario || UsuarioDbMivonex.Autenticado;
        }

        public UsuarioDbMivonex UsuarioDbMivonex { get; protected set; } = usuarioDbMivonex;

        /// <summary>
        /// Base implementation yields the default value (null for reference types); subclasses
        /// override to build the report.
        /// </summary>
        public virtual async Task<TReporteBase> Generar(TContext context,CancellationToken cancellationToken=default)
        {
            return await Task.FromResult(default(TReporteBase));
        }

        private Exception? ultimoError;

        public Exception? UltimoError
        {
            get => ultimoError;
            // Every assignment, including null, is stored and also forwarded to the
            // handled-exception logger tagged with the runtime type name.
            set
            {
                ultimoError = value;

                Interfaces
                    .ContenedorExcepcionManejadaLogger
                    .ReportarExcepcionManejada(value, this.GetType().ToString());
            }
        }

        /// <summary>
        /// Si esta en true no se verifican las fechas, y es para utilizarse para los link a kardex.
        /// </summary>
        public bool SoloParaDevolverCuenta { get; set; } = false;

        /// <summary>
        /// l resultado de la cuenta cuando se solicite SoloParaDevolverCuenta
        /// </summary>
        public int SoloParaDevolverCuentaResultado { get; set; }

        /// <summary>
        /// Utilizado o seteado cuando la fuente de datos es paginada.
        /// </summary>
        public Modelos.Reporting.DatosPaginacion DatosPaginacion { get; set; }
    }
}
