using System;
using System.Linq;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Classe do objeto de valor Letra e Número
	/// </summary>
	[Serializable]
	public struct LetraNumero
	{
		#region Atributos

		private const String Caracteres = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto Campo de Texto com Letras e Número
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
					throw new ArgumentException();
				}
			}
		}

		#endregion

		#endregion

		#region Métodos

		#region Validar

		/// <summary>
		/// Null or empty passes; only uppercase ASCII letters and digits are accepted.
		/// </summary>
		public static Boolean Validar(String s) { return string.IsNullOrEmpty(s) || s.All(item => Caracteres.Contains(item.ToString())); }

		#endregion

		#region Substituir

		/// <summary>
		/// Corrige o conteúdo inserido aceitando Acentos e caracteres especiais,
		/// porém tira o excesso (os que não são letras e números)
		/// </summary>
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

			// Characters outside the whitelist are found in the uppercased text and removed from
			// the accent-folded copy.
			return upper.Where(item => !Caracteres.Contains(item.ToString())).Aggregate(ret, (current, item) => current.Replace(item.ToString(), ""));
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator LetraNumero(String valor) { return new LetraNumero { Valor = valor }; }

		public static implicit operator String(LetraNumero s) { return s._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
