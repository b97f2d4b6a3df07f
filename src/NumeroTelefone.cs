using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de Valor NumeroTelefone
	/// </summary>
	[Serializable]
	public struct NumeroTelefone
	{
		#region Constantes

		public const String Mascara = "(99)99999-9999";
		/// <summary>
		/// Subscriber numbers of 8 or 9 digits, compared after the two-digit area code.
		/// </summary>
		private static readonly String[] Incorretos = {
														  "77777777",
														  "00000000",
														  "12345678",
														  "10000000",
														  "20000000",
														  "30000000",
														  "40000000",
														  "50000000",
														  "60000000",
														  "70000000",
														  "80000000",
														  "90000000",
														  "11000000",
														  "22000000",
														  "12341234",
														  "99000000",
														  "88888888",
														  "99999999",
														  "777777777",
														  "000000000",
														  "123456789",
														  "100000000",
														  "200000000",
														  "300000000",
														  "400000000",
														  "500000000",
														  "600000000",
														  "700000000",
														  "800000000",
														  "900000000",
														  "110000000",
														  "220000000",
														  "990000000",
														  "888888888",
														  "999999999"
													  };

		#endregion

		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Invalidos

		public static String Invalidos
		{
			// Newline-joined list of rejected subscriber numbers.
			get { return string.Join("\n", Incorretos); }
		}

		#endregion

		#region Valor

		/// <summary>
		/// Valor do objeto de valor NumeroTelefone
		/// </summary>
		public String Valor
		{
			get { return _valor; }
			set
			{
				if(String.IsNullOrWhiteSpace(value) || Validar(value))
				{
					_valor = RemoverSeparadores(value);
				}
				else
				{
					throw new ArgumentException("Telefone inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do número do Telefone está vazio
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
		/// Formata o número do Telefone
		/// </summary>
		public String Formatar()
		{
			if(Valor == null)
			{
				return string.Empty;
			}

			// Eleven digits means a nine-digit subscriber number, split 5+4; ten digits split 4+4.
			if(Valor.Length == 11)
			{
				return string.Format("({0}){1}-{2}", Valor.Substring(0, 2), Valor.Substring(2, 5), Valor.Substring(7));
			}

			return string.Format("({0}){1}-{2}", Valor.Substring(0, 2), Valor.Substring(2, 4), Valor.Substring(6));
		}

		#endregion

		#region Remover separadores

		/// <summary>
		/// Remove os caracteres separadores e deixa o Telefone apenas com números ou zeros
		/// </summary>
		private static String RemoverSeparadores(String fone)
		{
			return string.IsNullOrWhiteSpace(fone) ? null : fone.Trim().Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
		}

		#endregion

		#region Validar

		/// <summary>
		/// Verifica se o número do Telefone informado é um número de Telefone válido
		/// </summary>
		public static Boolean Validar(String fone)
		{
			var retorno = false;

			// Raw input with any space is rejected, even though RemoverSeparadores would strip
			// spaces.
			if(!string.IsNullOrWhiteSpace(fone) && !fone.Contains(" "))
			{
				fone = RemoverSeparadores(fone);

				var regex10 = new Regex("^[0-9]{10}$");
				var regex11 = new Regex("^[0-9]{11}$");

				if(regex10.IsMatch(fone) || regex11.IsMatch(fone))
				{
					// Example: "11999999999" has subscriber "999999999", which is in the list and
					// rejected.
					retorno = !Incorretos.Contains(fone.Substring(2));
				}
			}

			return retorno;
		}

		#endregion

		#region Formatar

		/// <summary>
		/// Formata uma string de Telefone no padrão do tipo (99)9999-9999
		/// </summary>
		/// <param name="obj">Telefone a ser formatado</param>
		/// <returns>Telefone formatado</returns>
		public static String Formatar(Object obj)
		{
			if(obj != null && Validar(obj.ToString()))
			{
				NumeroTelefone fone = obj.ToString();

				return fone.Formatar();
			}

			return string.Empty;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroTelefone(String valor) { return new NumeroTelefone { Valor = valor }; }

		public static implicit operator String(NumeroTelefone fone) { return fone._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
