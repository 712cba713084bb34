/*
 * Immutable permission key made of a numeric code and a module string. SoloDef stays false unless
 * the three-argument constructor sets it.
 */
namespace PribeBex.Base.Modelos.Mivonex.Usuarios
{
    public class ClavePermiso
    {
        public ClavePermiso(int numero, string modulo)
        {
            this.Numero=numero;
            this.Modulo=modulo;
        }
        public ClavePermiso(int numero, string modulo, bool soloDef)
        {
            this.Numero=numero;
            this.Modulo=modulo;
            this.SoloDef=soloDef;
        }

        public string Modulo { get; }
        public int Numero { get; }
        public bool SoloDef { get; }
    }
}
