/*
 * Checks that Encrypt and Decrypt round-trip, and that Decrypt returns an empty string for input
 * it cannot read, such as plain text, foreign Base64 or null.
 */
using PribeBex.Base.Utils;

namespace Backend.Tests.Base;

public class EncriptorTests
{
    [Fact]
    public void Cifra_y_descifra_y_lo_no_cifrado_da_blanco()
    {
        var cifrado = Encriptor.Encrypt("Compañía Ñandú, C.A.");

        // Encrypt gives a different output on each call for the same text, yet each output
        // decrypts back.
        Assert.NotEqual(cifrado, Encriptor.Encrypt("Compañía Ñandú, C.A."));
        Assert.Equal("Compañía Ñandú, C.A.", Encriptor.Decrypt(cifrado));
        Assert.Equal("", Encriptor.Decrypt("Server=db01;Database=Ventas;"));
        Assert.Equal("", Encriptor.Decrypt(Convert.ToBase64String(new byte[40])));
        Assert.Equal("", Encriptor.Decrypt(null));
    }
}
