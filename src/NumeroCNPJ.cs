using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de valor NumeroCNPJ
	/// </summary>
	[Serializable]
	public struct NumeroCNPJ
	{
		#region Constantes

		public const String Mascara = @"99\.999\.999/9999-99";

		#endregion

		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor NumeroCNPJ
		/// </summary>
		public String Valor
		{
			get { return _valor; }
			set
			{
				// Blank input is accepted and stored as null.
				if(string.IsNullOrWhiteSpace(value) || Validar(value))
				{
					_valor = RemoverSeparadores(value);
				}
				else
				{
					throw new ArgumentException("Número de CNPJ inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número do CNPJ está vazio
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
		/// Formata o número do CNPJ
		/// </summary>
		public String Formatar()
		{
			if(Valor == null)
			{
				return string.Empty;
			}

			// Parsing to Int64 drops leading zeros; the "0#" pattern pads back to 14 digits.
			var numero = Convert.ToInt64(Valor);

			return string.Format(@"{0:0#\.###\.###\/####-##}", numero);
		}

		#endregion

		#region Remover separadores

		/// <summary>
		/// Remove os caracteres separadores e deixa o CNPJ apenas com números
		/// </summary>
		/// <param name="cnpj">CNPJ a ser processado</param>
		private static String RemoverSeparadores(String cnpj)
		{
			return string.IsNullOrWhiteSpace(cnpj) ? null : cnpj.Replace(".", "").Replace("-", "").Replace("/", "");
		}

		#endregion

		#region Validar

		/// <summary>
		/// Verifica se o CNPJ informado é um número de CNPJ válido
		/// </summary>
		public static Boolean Validar(String cnpj)
		{
			cnpj = RemoverSeparadores(cnpj);

			// Rejects sequences of a single repeated digit, such as "11111111111111", which would
			// otherwise pass the check digits.
			if(string.IsNullOrEmpty(cnpj) || cnpj.Length != 14 || cnpj == new String(cnpj[0], 14) ||
				!Regex.IsMatch(cnpj, @"((\d{14})$)"))
			{
				return false;
			}

			var baseCalculo = cnpj.Substring(0, 12);

			// dígitos verificadores                                             
			var soma1 = 0;
			var pesos1 = new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
			for(var i = 0; i < 12; i++)
			{
				soma1 += int.Parse(baseCalculo[i].ToString()) * pesos1[i];
			}

			// A remainder below 2 gives check digit 0; for example, a sum of 255 gives remainder 2
			// and digit 9.
			var resto = soma1 % 11;
			var digito1 = resto < 2 ? 0 : 11 - resto;

			// The first check digit joins the base so the second digit covers 13 positions.
			baseCalculo = baseCalculo + digito1;
			var soma2 = 0;

			var pesos2 = new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
			for(var i = 0; i < 13; i++)
			{
				soma2 += int.Parse(baseCalculo[i].ToString()) * pesos2[i];
			}

			resto = soma2 % 11;
			var digito2 = resto < 2 ? 0 : 11 - resto;
			var digitos = string.Format("{0}{1}", digito1, digito2);

			return cnpj.EndsWith(digitos);
		}

		#endregion

		#region Formatar

		/// <summary>
		/// Formata uma string de CNPJ no padrão do tipo 99.999.999/9999-99
		/// </summary>
		/// <param name="obj">CNPJ a ser formatado</param>
		/// <returns>CNPJ formatado</returns>
		public static String Formatar(Object obj)
		{
			if(obj != null && Validar(obj.ToString()))
			{
				NumeroCNPJ cnpj = obj.ToString();

				return cnpj.Formatar();
			}

			return string.Empty;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroCNPJ(String valor) { return new NumeroCNPJ { Valor = valor }; }

		/// <summary>
		/// Unlike the other types, this operator reads Valor rather than the field, which gives the
		/// same value.
		/// </summary>
		public static implicit operator String(NumeroCNPJ cnpj) { return cnpj.Valor; }
		public override String ToString() { return _valor; }

		#endregion

	}
}
