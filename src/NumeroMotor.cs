using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de Valor Número de Motor
	/// </summary>
	[Serializable]
	public struct NumeroMotor
	{
		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor Número do Motor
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
					throw new ArgumentException("Número de motor inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número do Motor está vazio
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
		/// Verifica se o Motor informado é cadeia alfanumérica válida e com o tamanho correto
		/// </summary>
		/// <param name="motor">Número do Motor</param>
		/// <returns>True caso o número do Motor seja válido para o SGI</returns>
		public static Boolean Validar(String motor)
		{
			if(!string.IsNullOrWhiteSpace(motor))
			{
				var regex = new Regex("^[a-zA-Z0-9]+$");

				// Only a maximum of 60 is enforced; a single character is accepted.
				return (motor.Length <= 60) && regex.IsMatch(motor);
			}

			return false;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroMotor(String motor) { return new NumeroMotor { Valor = motor }; }

		public static implicit operator String(NumeroMotor motor) { return motor._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
