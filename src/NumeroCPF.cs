using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Objeto de valor NumeroCPF
	/// </summary>
	[Serializable]
	public struct NumeroCPF
	{
		#region Constantes

		public const String Mascara = @"999\.999\.999-99";

		#endregion

		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor NumeroCPF
		/// </summary>
		public String Valor
		{
			get { return _valor; }
			set
			{
				// Blank input is accepted and stored as null.
				if(String.IsNullOrWhiteSpace(value) || Validar(value))
				{
					_valor = RemoverSeparadores(value);
				}
				else
				{
					throw new ArgumentException("Número de CPF inválido");
				}
			}
		}

		#endregion

		#endregion

		#region Métodos

		#region Formatar

		/// <summary>
		/// Formata o número do CPF
		/// </summary>
		public String Formatar()
		{
			if(Valor == null)
			{
				return string.Empty;
			}

			// Leading zeros are lost on parsing and restored by the 11-position format pattern.
			var numero = Convert.ToInt64(Valor);

			return string.Format(@"{0:0##\.###\.###-##}", numero);
		}

		#endregion

		#region Remover separadores

		/// <summary>
		/// Remove os caracteres separadores e deixa o CPF apenas com números
		/// </summary>
		/// <param name="cpf">CPF a ser processado</param>
		private static String RemoverSeparadores(String cpf)
		{
			return string.IsNullOrWhiteSpace(cpf) ? null : cpf.Trim().Replace(".", "").Replace("-", "");
		}

		#endregion

		#region Validar

		public static Boolean Validar(String cpf)
		{
			cpf = RemoverSeparadores(cpf);

			// Repeated-digit sequences are rejected even though their check digits would work out.
			if(string.IsNullOrEmpty(cpf) || cpf.Length != 11 || cpf == new String(cpf[0], 11) || !Regex.IsMatch(cpf, @"((\d{11})$)"))
			{
				return false;
			}

			var baseCalculo = cpf.Substring(0, 9);

			//dígitos verificadores 
			var soma1 = 0;

			var pesos1 = new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
			for(var i = 0; i < 9; i++)
			{
				soma1 += int.Parse(baseCalculo[i].ToString()) * pesos1[i];
			}

			// Remainder 0 or 1 gives digit 0; otherwise 11 minus the remainder, so a sum of 210
			// gives remainder 1 and digit 0.
			var resto = soma1 % 11;
			var digito1 = resto < 2 ? 0 : 11 - resto;

			// The second digit is computed over the nine base digits plus the first check digit.
			baseCalculo = baseCalculo + digito1;
			var soma2 = 0;
			var pesos2 = new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
			for(var i = 0; i < 10; i++)
			{
				soma2 += int.Parse(baseCalculo[i].ToString()) * pesos2[i];
			}

			resto = soma2 % 11;
			var digito2 = resto < 2 ? 0 : 11 - resto;
			var digitos = string.Format("{0}{1}", digito1, digito2);

			return cpf.EndsWith(digitos);
		}

		#endregion

		#region Formatar

		/// <summary>
		/// Formata uma string de CPF no padrão do tipo 999.999.999-99
		/// </summary>
		/// <param name="obj">CPF a ser formatado</param>
		/// <returns>CPF formatado</returns>
		public static String Formatar(Object obj)
		{
			if(obj != null && Validar(obj.ToString()))
			{
				NumeroCPF cpf = obj.ToString();

				return cpf.Formatar();
			}

			return string.Empty;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator NumeroCPF(String valor) { return new NumeroCPF { Valor = valor }; }

		public static implicit operator String(NumeroCPF cpf) { return cpf._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
