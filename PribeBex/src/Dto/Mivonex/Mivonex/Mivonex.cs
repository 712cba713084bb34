namespace PribeBex.Dto.Mivonex.Mivonex
{
	/// <summary>
	/// Respuesta simple para un servicio de autocompletado
	/// </summary>
	public class RespuestaSimple<T>
	{
		/// <summary>
		/// Holds the single value a lookup returns. With the parameterless constructor it starts at
		/// the type's default.
		/// </summary>
		public T Respuesta
		{
			get; set;
		}

		public RespuestaSimple() { }
		/// <summary>
		/// Stores the given value as the reply, for services that return one value.
		/// </summary>
		public RespuestaSimple(T valorPredeterminado)
		{
			Respuesta = valorPredeterminado;
		}
	}
	/// <summary>
	/// Respuesta (string) simple para un servicio de autocompletado
	/// </summary>
	public class RespuestaSimpleString : RespuestaSimple<string>
	{
		/// <summary>
		/// Passes the value to the base so the reply starts with it.
		/// </summary>
		public RespuestaSimpleString(string valorPredeterminado) : base(valorPredeterminado) { }
		public RespuestaSimpleString() : base() { }
	}
	/// <summary>
	/// Respuesta (lógica) simple para un servicio de autocompletado
	/// </summary>
	public class RespuestaSimpleLogica : RespuestaSimple<bool>
	{
		public RespuestaSimpleLogica() : base()
		{

		}

		/// <summary>
		/// With the parameterless constructor the reply is false.
		/// </summary>
		public RespuestaSimpleLogica(bool valorPredeterminado) : base(valorPredeterminado) { }
	}
	/// <summary>
	/// Respuesta (entero) simple para un servicio de autocompletado
	/// </summary>
	public class RespuestaSimpleEntero : RespuestaSimple<int>
	{
		public RespuestaSimpleEntero() : base() { }
		/// <summary>
		/// With the parameterless constructor the reply is 0.
		/// </summary>
		public RespuestaSimpleEntero(int valorPredeterminado) : base(valorPredeterminado) { }
	}
}
