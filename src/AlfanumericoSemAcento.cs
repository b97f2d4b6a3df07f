/*
 * Holds text limited to unaccented capital letters, digits, space and a fixed set of punctuation.
 * Validar checks a string against that set. The Valor setter and the implicit conversion from
 * string throw ArgumentException when the check fails. Substituir turns free text into a string
 * that passes.
 */
using System;
using System.Linq;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	[Serializable]
	public struct AlfanumericoSemAcento
	{
		#region Atributos

		private const String Caracteres = "ABCDEFGHIJKLMNOPQRSTUVWXYZ ./-&=#\"*+,:!$%;?<>0123456789";
		private String _valor;

		#endregion

		#region Propriedades

		public String Valor
		{
			get { return _valor; }
			set
			{
				// Null is stored as is, and an empty string also passes Validar.
				if(value == null || Validar(value))
				{
					_valor = value;
				}
				else
				{
					throw new ArgumentException();
				}
			}
		}

		#endregion

		#region Métodos

		public static Boolean Validar(String s)
		{
			return String.IsNullOrEmpty(s) || s.All(item => Caracteres.Contains(item.ToString()));
		}

		public static String Substituir(String s)
		{
			var upper = s.ToUpper();
			var ret = upper.Replace("Á", "A")
				.Replace("Â", "A")
				.Replace("Ã", "A")
				.Replace("À", "A")
				.Replace("É", "E")
				.Replace("Ê", "E")
				.Replace("Í", "I")
				.Replace("Ô", "O")
				.Replace("Õ", "O")
				.Replace("Ó", "O")
				.Replace("Ú", "U")
				.Replace("Ü", "U")
				.Replace("Ç", "C");

			// Removes from ret every character of the upper-cased input that is outside
			// Caracteres, so "Ação_1" becomes "ACAO_1" and then "ACAO1"; s must not be null.
			return upper.Where(item => !Caracteres.Contains(item.ToString())).Aggregate(ret, (current, item) => current.Replace(item.ToString(), ""));
		}

		#endregion

		#region Operadores

		public static implicit operator AlfanumericoSemAcento(String valor) { return new AlfanumericoSemAcento { Valor = valor }; }

		public static implicit operator String(AlfanumericoSemAcento s) { return s._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
