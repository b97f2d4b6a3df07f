using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de Valor Número de Renavam
	/// </summary>
	[Serializable]
	public struct NumeroRENAVAM
	{
		#region Constantes

		public const String Mascara = "9999999999-9";

		#endregion

		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Padrao9Digitos

		/// <summary>
		/// Retorna um padrão de renavam com 9 dígitos
		/// </summary>
		public static String Padrao9Digitos
		{
			get { return "111111110"; }
		}

		#endregion

		#region Padrao11Digitos

		/// <summary>
		/// Retorna um padrão de renavam com 11 dígitos
		/// </summary>
		public static String Padrao11Digitos
		{
			get { return "11111111116"; }
		}

		#endregion

		#region Valor

		/// <summary>
		/// Valor do objeto de valor Número do Renavam
		/// </summary>
		public String Valor
		{
			get { return _valor; }
			set
			{
				// Unlike the CPF and CNPJ, an empty string reaches Validar and throws.
				if(value == null || Validar(value))
				{
					_valor = RemoverSeparadores(value);
				}
				else
				{
					throw new ArgumentException("Número de RENAVAM inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número do Renavam está vazio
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
		/// Formata o número do Renavam
		/// </summary>
		public String Formatar()
		{
			if(Valor == null)
			{
				return string.Empty;
			}

			// Eleven digits split 10+1; otherwise assumes nine and splits 8+1.
			if(Valor.Length == 11)
			{
				return string.Format("{0}-{1}", Valor.Substring(0, 10), Valor.Substring(10));
			}

			return string.Format("{0}-{1}", Valor.Substring(0, 8), Valor.Substring(8));
		}

		#endregion

		#region Remover separadores

		/// <summary>
		/// Remove os caracteres separadores e deixa o Renavam apenas com números ou zeros
		/// </summary>
		/// <param name="renavam">Renavam a ser processado</param>
		private static String RemoverSeparadores(String renavam)
		{
			return (renavam == null) ? null : renavam.Trim().Replace("-", "");
		}

		#endregion

		#region Validar

		/// <summary>
		/// Verifica se o número do Renavam informado é um número de Renavam válido
		/// </summary>
		public static Boolean Validar(String renavam)
		{
			renavam = RemoverSeparadores(renavam);

			// Repeated-digit values of 9 or 11 characters are rejected; lengths other than 9 and
			// 11 fail.
			if(!String.IsNullOrEmpty(renavam) &&
				renavam != new String(renavam[0], 9) &&
				renavam != new String(renavam[0], 11) &&
				!renavam.Contains(" ") &&
				(renavam.Length == 9 || renavam.Length == 11) &&
				(renavam.Length != 9 || Regex.IsMatch(renavam, @"((\d{9})$)")) &&
				(renavam.Length != 11 || Regex.IsMatch(renavam, @"((\d{11})$)")))
			{
				// A nine-digit value is padded to eleven so both lengths use the same weights.
				renavam = renavam.PadLeft(11, '0');

				var baseCalculo = renavam.Substring(0, 10);

				var soma = 0;
				int[] pesos = {3, 2, 9, 8, 7, 6, 5, 4, 3, 2};
				for(var i = 0; i < 10; i++)
				{
					soma += int.Parse(baseCalculo[i].ToString(CultureInfo.InvariantCulture)) * pesos[i];
				}

				var resto = soma % 11;
				// Only one check digit, the last character, is verified.
				var digitoVer = resto < 2 ? 0 : (11 - resto);

				return renavam.EndsWith(digitoVer.ToString(CultureInfo.InvariantCulture));
			}

			return false;
		}

		#endregion

		#region Formatar

		/// <summary>
		/// Formata uma string de Renavam no padrão do tipo 9999999999-9
		/// </summary>
		/// <param name="obj">Renavam a ser formatado</param>
		/// <returns>Renavam formatado</returns>
		public static String Formatar(Object obj)
		{
			if(obj != null && Validar(obj.ToString()))
			{
				NumeroRENAVAM renavam = obj.ToString();

				return renavam.Formatar();
			}

			return string.Empty;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroRENAVAM(String valor) { return new NumeroRENAVAM { Valor = valor }; }

		public static implicit operator String(NumeroRENAVAM renavam) { return renavam._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
