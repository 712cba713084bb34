/*
 * Phone number split into a country calling code and a national number using libphonenumber;
 * ToString joins the parts back into one string.
 */
using PhoneNumbers;

namespace PribeBex.Dto.Mivonex.Models.Tipos;

public class NumeroTelefonico
{
    public NumeroTelefonico()
    { }

    /// <summary>
    /// When parsing fails or the number is invalid, the raw text goes to Cuerpo with no country
    /// code; if either argument is null both properties stay null.
    /// </summary>
    public NumeroTelefonico(string valor, string codigoPais)
    {
        if (valor != null && codigoPais != null)
        {
            PhoneNumberUtil phoneUtil = PhoneNumberUtil.GetInstance();
            try
            {
                var phoneNumber = phoneUtil.Parse(valor, codigoPais);
                if (phoneUtil.IsValidNumber(phoneNumber))
                {
                    this.CodigoPais = phoneNumber.CountryCode.ToString();
                    this.Cuerpo = phoneNumber.NationalNumber.ToString();
                }
                else
                {
                    this.Cuerpo = valor;
                }
            }
            catch (NumberParseException)
            {
                this.Cuerpo = valor;
            }
        }
    }

    public string CodigoPais { get; set; }
    public string Cuerpo { get; set; }

    /// <summary>
    /// Returns null when Cuerpo is blank; e.g. CodigoPais 58 and Cuerpo 4141234567 give
    /// +584141234567.
    /// </summary>
    public override string ToString()
    {
        if (!string.IsNullOrWhiteSpace(Cuerpo))
        {
            if (!string.IsNullOrWhiteSpace(CodigoPais))
            {
                return "+" + CodigoPais + Cuerpo;
            }
            return Cuerpo;
        }
        return null;
    }
}
