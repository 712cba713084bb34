/*
 * Carries a location chain of country, state, municipality and parish, each as a code and a name,
 * plus display titles and a free-text address.
 */
using PribeBex.Prime.Models;

namespace PribeBex.Dto.Mivonex.Mivonex.BO.Ubicacion
{
    public class EstadoMunicipioParroquia
    {
        public string CodigoPais { get; set; }
        public string NombrePais { get; set; }

        public string CodigoEstado { get; set; }
        public string NombreEstado { get; set; }

        public string CodigoMunicipio { get; set; }
        public string NombreMunicipio { get; set; }

        public string CodigoParroquia { get; set; }
        public string NombreParroquia { get; set; }
        public string TituloEstado { get; set; }
        public string TituloMunicipio { get; set; }
        public string TituloParroquia { get; set; }
        public string Direccion { get; set; }
        /// <summary>
        /// True only when CodigoMunicipio contains a non-whitespace character; null, empty or blank
        /// gives false.
        /// </summary>
        public bool HayMunicipio => !string.IsNullOrWhiteSpace(CodigoMunicipio);
    }
}
