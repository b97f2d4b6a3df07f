using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de Valor Número de Chassi
	/// </summary>
	[Serializable]
	public struct NumeroChassi
	{
		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor Número do Chassi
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
					throw new ArgumentException("Número de chassi inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número do Chassi está vazio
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
		/// Verifica se o Chassi informado é cadeia alfanumérica válida e com o tamanho correto
		/// </summary>
		/// <param name="chassi">Número do chassi</param>
		/// <returns>True caso o número do chassi seja válido para o SGI</returns>
		public static Boolean Validar(String chassi)
		{
			if(!string.IsNullOrWhiteSpace(chassi))
			{
				var regex = new Regex("^[a-zA-Z0-9]+$");

				// Length must be 3 to 21 after the alphanumeric check; whitespace-only input is
				// rejected earlier.
				return (chassi.Length >= 3) && (chassi.Length <= 21) && regex.IsMatch(chassi);
			}

			return false;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroChassi(String chassi) { return new NumeroChassi { Valor = chassi }; }

		public static implicit operator String(NumeroChassi chassi) { return chassi._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
