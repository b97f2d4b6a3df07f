/*
 * Tests three text cleaners with different character sets. LetraNumero keeps only upper-case
 * unaccented letters and digits. AlfanumericoSemAcento also keeps spaces and some punctuation.
 * AlfanumericoComAcento keeps accented letters but drops spaces and punctuation. Substituir or
 * RemoveCaracteres cleans the text, and Validar or the Valor setter checks it.
 */
using System;
using Xunit;
using ZALDENEX.Comum.Negocio.Dominio;

namespace ZALDENEX.Comum.Negocio.Dominio.Testes
{
	/// <summary>
	/// LetraNumero, AlfanumericoSemAcento e AlfanumericoComAcento.
	/// </summary>
	public class TextoTestes
	{
		#region LetraNumero

		[Fact]
		public void LetraNumeroSubstituiEValida()
		{
			// Letters are upper-cased and their accents removed. Spaces and punctuation are
			// dropped, and "º" disappears while the "n" before it stays.
			LetraNumero texto = LetraNumero.Substituir("São Paulo, nº 5");
			Assert.Equal("SAOPAULON5", texto.Valor);

			// "ñ" is removed outright rather than mapped to "N".
			Assert.Equal("AO", LetraNumero.Substituir("Año"));
			Assert.True(LetraNumero.Validar(""));
			Assert.False(LetraNumero.Validar("abc"));
			Assert.False(LetraNumero.Validar("AB C"));
			Assert.Throws<ArgumentException>(() => new LetraNumero { Valor = "ÁB" });
		}

		#endregion

		#region AlfanumericoSemAcento

		[Fact]
		public void AlfanumericoSemAcentoSubstituiEValida()
		{
			AlfanumericoSemAcento texto = AlfanumericoSemAcento.Substituir("Conceição, 45!");
			Assert.Equal("CONCEICAO, 45!", texto.Valor);

			// The underscore is dropped, but the trailing space is kept.
			Assert.Equal("AO ", AlfanumericoSemAcento.Substituir("Año_ "));
			Assert.True(AlfanumericoSemAcento.Validar("RUA 4/5 #10"));
			Assert.False(AlfanumericoSemAcento.Validar("rua"));
			Assert.False(AlfanumericoSemAcento.Validar("SÃO"));
			Assert.Throws<ArgumentException>(() => new AlfanumericoSemAcento { Valor = "São" });
		}

		#endregion

		#region AlfanumericoComAcento

		[Fact]
		public void AlfanumericoComAcentoRemoveCaracteresEValida()
		{
			var texto = AlfanumericoComAcento.RemoveCaracteres("Conceição, nº 45!");
			Assert.Equal("Conceiçãonº45", texto);
			Assert.True(AlfanumericoComAcento.Validar(texto));

			Assert.Equal(String.Empty, AlfanumericoComAcento.RemoveCaracteres(null));
			// Null counts as valid, and so does an accented word, but a space or "!" does not.
			Assert.True(AlfanumericoComAcento.Validar(null));
			Assert.True(AlfanumericoComAcento.Validar("ABC45"));
			Assert.True(AlfanumericoComAcento.Validar("São"));
			Assert.False(AlfanumericoComAcento.Validar("Rua 45"));
			Assert.False(AlfanumericoComAcento.Validar("45!"));
		}

		#endregion
	}
}
