using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de Valor NumeroCEP
	/// </summary>
	[Serializable]
	public struct NumeroCEP
	{
		#region Constantes

		public const String Mascara = "99999-999";

		#endregion

		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor NumeroCEP
		/// </summary>
		public String Valor
		{
			get { return _valor; }
			set
			{
				// Blank input is accepted and stored as null by RemoverSeparadores.
				if(string.IsNullOrWhiteSpace(value) || Validar(value))
				{
					_valor = RemoverSeparadores(value);
				}
				else
				{
					throw new ArgumentException("CEP inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número do CEP está vazio
		/// </summary>
		public Boolean Vazio
		{
			get { return string.IsNullOrEmpty(Valor); }
		}

		#endregion

		#endregion

		#region Métodos

		#region Formatar

		/// <summary>
		/// Formata o número do CEP
		/// </summary>
		public String Formatar()
		{
			if(Valor == null)
			{
				return string.Empty;
			}

			// Expects eight stored digits.
			return string.Format("{0}-{1}", Valor.Substring(0, 5), Valor.Substring(5));
		}

		#endregion

		#region Remover separadores

		/// <summary>
		/// Remove os caracteres separadores e deixa o CEP apenas com números
		/// </summary>
		/// <param name="cep">CEP a ser processado</param>
		private static String RemoverSeparadores(String cep)
		{
			// Example: " 01310-100 " becomes "01310100".
			return string.IsNullOrWhiteSpace(cep) ? null : cep.Trim().Replace("-", "").Replace(".", "");
		}

		#endregion

		#region Validar

		/// <summary>
		/// Verifica se o CEP informado é um número de CEP válido
		/// </summary>
		public static Boolean Validar(String cep)
		{
			if(!string.IsNullOrWhiteSpace(cep))
			{
				// Separators are removed before the check, so "01310-100" and "01.310-100" both
				// pass.
				cep = RemoverSeparadores(cep);
				var regex = new Regex("^[0-9]{8}$");

				return regex.IsMatch(cep);
			}
			return false;
		}

		#endregion

		#region Formatar

		/// <summary>
		/// Formata uma string de CEP no padrão do tipo
		/// </summary>
		/// <param name="obj">CEP a ser formatado</param>
		/// <returns>CEP formatado</returns>
		public static String Formatar(Object obj)
		{
			if(obj != null && Validar(obj.ToString()))
			{
				NumeroCEP cep = obj.ToString();

				return cep.Formatar();
			}

			return string.Empty;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroCEP(String valor) { return new NumeroCEP { Valor = valor }; }

		public static implicit operator String(NumeroCEP cep) { return cep._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
