using PribeBex.DataContext.Mivonex.EntitiesInv;
using PribeBex.Dto.Mivonex.Models.Tipos;
using Microsoft.EntityFrameworkCore;
using Cliente = PribeBex.Base.Modelos.Mivonex.BO.Ventas.Cliente;

namespace PribeBex.Base.Modelos.Mivonex.Fichas
{
    public static class Ubicar
    {
        /// <summary>
        /// Cliente cuyo WhatsApp (WhatsAppPrefijo + WhatsAppNumero) es el número dado, o null. Un número sin código de
        /// país se lee como del país de la compañía (código ISO, p. ej. "VE"). Se comparan solo los dígitos y sin ceros
        /// a la izquierda, así "0412-123.45.67" y "4121234567" son el mismo número; el prefijo solo se compara cuando
        /// ambos lo tienen. Con varios clientes del mismo número se toma el de menor código.
        /// </summary>
        public static async Task<Cliente?> UbicarClientePorWhatsApp(MivonexInvContext contextoDb, NumeroTelefonico numeroTelefonico,
            string? codigoPais, CancellationToken cancellationToken = default)
        {
            string prefijo = Digitos(numeroTelefonico?.CodigoPais);
            string cuerpo = Digitos(numeroTelefonico?.Cuerpo).TrimStart('0');
            if (prefijo.Length == 0 && cuerpo.Length > 0 && !string.IsNullOrWhiteSpace(codigoPais))
            {
                var normalizado = new NumeroTelefonico(numeroTelefonico.Cuerpo, codigoPais);
                prefijo = Digitos(normalizado.CodigoPais);
                cuerpo = Digitos(normalizado.Cuerpo).TrimStart('0');
            }
            if (cuerpo.Length == 0)
            {
                return null;
            }

            // The last digit narrows the query in the database (no separator can split one digit); separators and
            // leading zeros are compared in memory.
            string finalNumero = cuerpo[^1..];
            var candidatos = await contextoDb.Clientes
                .Where(c => c.WhatsAppNumero != null && c.WhatsAppNumero.Contains(finalNumero))
                .OrderBy(c => c.IdCliente)
                .AsNoTracking()
                .ToListAsync(cancellationToken);

            var cliente = candidatos.FirstOrDefault(c => Digitos(c.WhatsAppNumero).TrimStart('0') == cuerpo
                && (prefijo.Length == 0 || Digitos(c.WhatsAppPrefijo).Length == 0 || Digitos(c.WhatsAppPrefijo) == prefijo));
            if (cliente is null)
            {
                return null;
            }

            return new Cliente
            {
                Id = cliente.IdCliente,
                Nombre = cliente.Descripcion,
                Rif = cliente.Rif,
                Direccion = cliente.Direccion,
                Email = cliente.Email,
                WhatsApp = new NumeroTelefonico { CodigoPais = Digitos(cliente.WhatsAppPrefijo), Cuerpo = Digitos(cliente.WhatsAppNumero).TrimStart('0') }
            };
        }

        private static string Digitos(string? texto) => texto is null ? string.Empty : new string(texto.Where(char.IsAsciiDigit).ToArray());
    }
}
