/*
 * Holds an e-mail address that is either null or passes Validar. A failing string, including an
 * empty one, throws ArgumentException through Valor or the implicit conversion.
 */
using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de valor EnderecoEmail
	/// </summary>
	[Serializable]
	public struct EnderecoEmail
	{
		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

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
					throw new ArgumentException("Endereço de e-mail inválido");
				}
			}
		}

		public Boolean Vazio
		{
			get { return string.IsNullOrEmpty(Valor); }
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Este método verifica se é um email válido
		/// </summary>
		public static Boolean Validar(String email)
		{
			// Blank input and anything over 50 characters fail before the pattern runs.
			if(!string.IsNullOrWhiteSpace(email) && email.Length <= 50)
			{
				var regex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");

				return regex.IsMatch(email);
			}

			return false;
		}

		#endregion

		#region Operadores

		public static implicit operator EnderecoEmail(String valor) { return new EnderecoEmail { Valor = valor }; }

		public static implicit operator String(EnderecoEmail email) { return email._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
