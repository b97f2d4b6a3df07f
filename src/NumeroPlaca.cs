using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de Valor Número de Placa
	/// </summary>
	[Serializable]
	public struct NumeroPlaca
	{
		#region Constantes

		public const String Mascara = ">LLL0000";

		#endregion

		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor Número da Placa
		/// </summary>
		public String Valor
		{
			get { return _valor; }
			set
			{
				if(value == null || Validar(value))
				{
					_valor = value;
				}
				else
				{
					throw new ArgumentException("Placa inválida");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número da Placa está vazio
		/// </summary>
		public Boolean Vazio
		{
			get { return string.IsNullOrEmpty(Valor); }
		}

		#endregion

		#endregion

		#region Métodos

		#region Validar

		/// <summary>
		/// Verifica se a Placa informada é cadeia alfanumérica válida e com o tamanho correto
		/// </summary>
		/// <param name="placa">Número da Placa</param>
		/// <returns>True caso o número da Placa seja válido para o SGI</returns>
		public static Boolean Validar(String placa)
		{
			if(!string.IsNullOrWhiteSpace(placa))
			{
				// Only the old three-letter, four-digit uppercase plate format matches; lowercase
				// fails.
				var regex = new Regex("^[A-Z]{3}[0-9]{4}$");

				return regex.IsMatch(placa);
			}

			return false;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroPlaca(String valor) { return new NumeroPlaca { Valor = valor }; }

		public static implicit operator String(NumeroPlaca placa) { return placa._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
