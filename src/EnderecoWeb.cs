using System;
using System.Text.RegularExpressions;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	/// <summary>
	/// Struct do objeto de valor EnderecoWeb
	/// </summary>
	[Serializable]
	public struct EnderecoWeb
	{
		#region Atributos

		private String _valor;

		#endregion

		#region Propriedades

		#region Valor

		/// <summary>
		/// Valor do objeto de valor EnderecoWeb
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
					throw new ArgumentException("Endereço web inválido");
				}
			}
		}

		#endregion

		#region Vazio

		/// <summary>
		/// Verifica se o valor do EnderecoWeb está vazio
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
		/// Este método verifica se é uma URL válida
		/// </summary>
		public static Boolean Validar(String url)
		{
			if(!string.IsNullOrWhiteSpace(url))
			{
				var regex = new Regex(@"^(((h|H?)(t|T?)(t|T?)(p|P?)(s|S?))\://)?(www.|[a-zA-Z0-9].)[a-zA-Z0-9\-\.]+\.[a-zA-Z]*$");

				return regex.IsMatch(url);
			}

			return false;
		}

		#endregion

		#endregion

		#region Operadores

		public static implicit operator EnderecoWeb(String valor) { return new EnderecoWeb { Valor = valor }; }

		public static implicit operator String(EnderecoWeb web) { return web._valor; }
		public override String ToString() { return _valor; }

		#endregion
	}
}
