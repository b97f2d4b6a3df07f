/*
 * Checks FormatadorRelatorio, the static helpers that turn values into report text. They cover
 * JPEG bytes from an image, placeholder abbreviations for empty text, and pt-BR dates and numbers.
 * The date and number tests run inside EmPortugues, because the formatters follow the thread's
 * current culture, and the expected commas and month names hold only under pt-BR.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;
using ZALDENEX.Comum.Negocio.Dominio;

namespace ZALDENEX.Comum.Negocio.Dominio.Testes
{
	/// <summary>
	/// FormatadorRelatorio: imagem, textos, datas e números (datas e números em pt-BR).
	/// </summary>
	public class FormatadorRelatorioTestes
	{
		#region Auxiliares

		/// <summary>
		/// Swaps the thread culture and restores it in finally. A failing assertion therefore
		/// cannot leave pt-BR in place for later tests on the same thread.
		/// </summary>
		private static void EmPortugues(Action acao)
		{
			var anterior = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
			try
			{
				acao();
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = anterior;
			}
		}

		#endregion

		#region Imagem

		[Fact]
		public void TrataImagemGeraJpeg()
		{
			using(var bitmap = new Bitmap(20, 10))
			{
				bitmap.SetPixel(3, 4, Color.Red);
				var bytes = FormatadorRelatorio.TrataImagem(bitmap);

				// Decoding the returned bytes shows TrataImagem writes JPEG and keeps the pixel
				// size.
				using(var imagem = Image.FromStream(new MemoryStream(bytes)))
				{
					Assert.Equal(ImageFormat.Jpeg, imagem.RawFormat);
					Assert.Equal(new Size(20, 10), imagem.Size);
				}
			}

			Assert.Empty(FormatadorRelatorio.TrataImagem(null));
			// A file-name string yields an empty array, the same as null, rather than loading the
			// file.
			Assert.Empty(FormatadorRelatorio.TrataImagem("imagem.png"));
		}

		#endregion

		#region Textos

		[Fact]
		public void CamposDeTextoUsamSiglaQuandoVazios()
		{
			// The Espaco variants fall back to a single space. The others fall back to a fixed
			// abbreviation, and a non-empty value or number passes through as its text.
			Assert.Equal(" ", FormatadorRelatorio.TrataCampoDocumentoEspaco(""));
			Assert.Equal(String.Empty, FormatadorRelatorio.TrataCampoDocumento(null));
			Assert.Equal("NA", FormatadorRelatorio.TrataCampoDocumentoNa(null));
			Assert.Equal("NC", FormatadorRelatorio.TrataCampoDocumentoNC(""));
			Assert.Equal("ND", FormatadorRelatorio.TrataCampoDocumentoND(null));
			Assert.Equal("N/I", FormatadorRelatorio.TrataCampoDocumentoNI(""));
			Assert.Equal("42", FormatadorRelatorio.TrataCampoDocumentoNa(42));
			Assert.Equal("Texto", FormatadorRelatorio.TrataCampoDocumentoNI("Texto"));

			Assert.Equal(" ", FormatadorRelatorio.FormataTextoEspaco(null));
			Assert.Equal("NA", FormatadorRelatorio.FormataTextoNA(""));
			Assert.Equal("NC", FormatadorRelatorio.FormataTextoNC(null));
			Assert.Equal("ND", FormatadorRelatorio.FormataTextoND(""));
			Assert.Equal("N/I", FormatadorRelatorio.FormataTextoNI(null));
			Assert.Equal("X", FormatadorRelatorio.FormataTexto("", "X"));
			Assert.Equal(String.Empty, FormatadorRelatorio.FormataObjeto(null));
			Assert.Equal("42", FormatadorRelatorio.FormataObjeto(42));
		}

		#endregion

		#region Datas

		[Fact]
		public void DatasFormatadas()
		{
			EmPortugues(() =>
			{
				DateTime? data = new DateTime(2026, 3, 5, 14, 7, 0);

				Assert.Equal("05/03/2026", FormatadorRelatorio.FormataData(data));
				Assert.Equal("05/03/2026 14:07", FormatadorRelatorio.FormataDataHora(data));
				// The month name comes back in upper case, accent included, and the abbreviation
				// is the first three letters.
				Assert.Equal("05/MARÇO/2026", FormatadorRelatorio.FormataDataMesExtenso(data));
				Assert.Equal("05/MAR/2026", FormatadorRelatorio.FormataDataMesAbreviado(data));
				Assert.Equal("MARÇO/2026", FormatadorRelatorio.FormataMes(data));
				Assert.Equal("MAR/2026", FormatadorRelatorio.FormataMesAbreviado(data));

				Assert.Equal(String.Empty, FormatadorRelatorio.FormataData(null));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataDataHora(null));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataDataMesExtenso(null));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataDataMesAbreviado(null));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataMes(null));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataMesAbreviado(null));
			});
		}

		#endregion

		#region Números

		[Fact]
		public void NumerosFormatados()
		{
			EmPortugues(() =>
			{
				Assert.Equal("3,50", FormatadorRelatorio.FormataDecimal(3.5m));
				// Whole values drop the decimals: 3.5 gives "3,50" but 3.00 gives "3".
				Assert.Equal("3", FormatadorRelatorio.FormataDecimal(3.00m));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataDecimal(null));
				// 2.26 rounds to one decimal place as "2,3".
				Assert.Equal("2,3", FormatadorRelatorio.FormataDecimal1Casa(2.26m));
				Assert.Equal("2,00", FormatadorRelatorio.FormataDecimal2Casa(2m));
				Assert.Equal(String.Empty, FormatadorRelatorio.FormataDecimal2Casa(null));
				// -2.9 becomes "-2", so FormataInteiro truncates toward zero instead of rounding.
				Assert.Equal("-2", FormatadorRelatorio.FormataInteiro(-2.9m));
				Assert.Equal("NA", FormatadorRelatorio.FormataInteiroNA(null));
				Assert.Equal("4,50", FormatadorRelatorio.FormataInteiroNA(4.5m));
				// Positive values get an explicit plus, zero gets no sign, and null gives "NA".
				Assert.Equal("+3", FormatadorRelatorio.FormataInteiroSinal(3m));
				Assert.Equal("0", FormatadorRelatorio.FormataInteiroSinal(0m));
				Assert.Equal("-1,50", FormatadorRelatorio.FormataInteiroSinal(-1.5m));
				Assert.Equal("NA", FormatadorRelatorio.FormataInteiroSinal(null));
			});
		}

		#endregion
	}
}
