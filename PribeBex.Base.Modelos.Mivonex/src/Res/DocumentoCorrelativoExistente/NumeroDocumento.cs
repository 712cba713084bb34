/*
 * Number with a prefix, padded for display, plus optional segment, UBL number, UUID and
 * authorization range.
 */
namespace PribeBex.Base.Modelos.Mivonex.Res.DocumentoCorrelativoExistente
{
    public class NumeroDocumento
    {
        public string Prefijo { get; set; }
        public int TotalDigitos { get; set; } = 8;

        public int? Numero { get; set; }

        /// <summary>
        /// Example: prefix A, number 123 and 8 digits give A00000123. A null prefix adds nothing,
        /// and longer numbers are not cut.
        /// </summary>
        public string NumeroString => Numero != null ? Prefijo + Numero.ToString().PadLeft(TotalDigitos, '0') : null;

        public override string ToString()
        {
            return NumeroString ?? base.ToString();
        }

        public int? Segmento { get; set; }

        public string NumeroUbl { get; set; }


        public SecuenciaNumeroDocumento Secuencia { get; set; }


        public string Uuid { get; set; }
    }
}
