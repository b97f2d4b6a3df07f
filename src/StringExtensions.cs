using System;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	internal static class StringExtensions
	{
		#region Métodos

		/// <summary>
		/// Verifica se uma string está vazia ou somente com espaços em branco.
		/// </summary>
		/// <param name="value">String a ser testada</param>
		/// <returns>True caso a string esteja vazia ou com espaços em branco</returns>
		internal static Boolean IsNullOrWhiteSpace(this String value)
		{
			// Trim-based test for null, empty or whitespace-only text.
			return value == null || string.IsNullOrEmpty(value.Trim());
		}

		#endregion
	}
}
