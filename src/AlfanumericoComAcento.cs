using System;
using System.Text;
using System.Linq;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	[Serializable]
	public static class AlfanumericoComAcento
	{
		#region Métodos

		/// <summary>
		/// Keeps every Unicode letter or digit, accented ones included, and drops the rest; null
		/// yields an empty string.
		/// </summary>
		public static String RemoveCaracteres(String str)
		{
			var sBuilder = new StringBuilder();
			if (str != null)
			{
				foreach (var x in str)
				{
					if (Char.IsLetterOrDigit(x))
					{
						sBuilder.Append(x);
					}
				}
			}

			return sBuilder.ToString().Trim();
		}

		public static Boolean Validar(String s)
		{
			// Null or empty passes; otherwise every character must be a letter or digit, accented or
			// not, as RemoveCaracteres keeps.
			return String.IsNullOrEmpty(s) || s.All(Char.IsLetterOrDigit);
		}

		#endregion


	}
}
