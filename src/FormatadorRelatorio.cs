/*
 * Turns report field values into printable strings or image bytes. Nullable dates and decimals
 * become fixed-pattern text, or an empty string when they have no value. Object and text fields
 * share one rule that swaps null or an empty string for a placeholder chosen by each wrapper. The
 * integer formatters build on FormataDecimal.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ZALDENEX.Comum.Negocio.Dominio
{
	public static class FormatadorRelatorio
	{
		#region Métodos

		/// <summary>
		/// Null gives an empty array. A value that is not an Image also ends as an empty array,
		/// because the as cast hands null to ImageToByteArray.
		/// </summary>
		public static Byte[] TrataImagem(Object campo)
		{
			return campo == null ? new Byte[0] : ImageToByteArray(campo as Image);
		}

		private static Byte[] ImageToByteArray(Image imageIn)
		{
			if(imageIn != null)
			{
				using(var ms = new MemoryStream())
				{
					// Re-encodes the image as JPEG whatever its source format; ToArray copies the
					// bytes out before the stream is disposed.
					imageIn.Save(ms, ImageFormat.Jpeg);

					return ms.ToArray();
				}
			}

			return new Byte[0];
		}

		/// <summary>
		/// Only an empty string maps to sigla; a whitespace-only string is returned unchanged.
		/// </summary>
		private static String TrataCampoTexto(Object campo, String sigla)
		{
			if(campo is String)
			{
				return String.IsNullOrEmpty(campo.ToString()) ? sigla : campo.ToString();
			}

			return campo == null ? sigla : campo.ToString();
		}

		public static String TrataCampoDocumentoEspaco(Object campo)
		{
			return TrataCampoTexto(campo, " ");
		}

		public static String TrataCampoDocumento(Object campo)
		{
			return TrataCampoTexto(campo, String.Empty);
		}
		
		public static String TrataCampoDocumentoNa(Object campo)
		{
			return TrataCampoTexto(campo, "NA");
		}

		public static String TrataCampoDocumentoNC(Object campo)
		{
			return TrataCampoTexto(campo, "NC");
		}

		public static String TrataCampoDocumentoND(Object campo)
		{
			return TrataCampoTexto(campo, "ND");
		}

		public static String TrataCampoDocumentoNI(Object campo)
		{
			return TrataCampoTexto(campo, "N/I");
		}

		public static String FormataData(DateTime? dt)
		{
			return dt.HasValue ? dt.Value.ToString("dd/MM/yyyy") : String.Empty;
		}

		public static String FormataDataMesExtenso(DateTime? dt)
		{
			return dt.HasValue ? string.Format("{0}/{1}/{2}", dt.Value.ToString("dd"), dt.Value.ToString("MMMM").ToUpper(), dt.Value.ToString("yyyy")) : String.Empty;
		}

		public static String FormataDataMesAbreviado(DateTime? dt)
		{
			// MMM gives the current culture's abbreviated month name, which is upper-cased and cut
			// to its first three characters.
			return dt.HasValue ? string.Format("{0}/{1}/{2}", dt.Value.ToString("dd"), dt.Value.ToString("MMM").ToUpper().Substring(0, 3), dt.Value.ToString("yyyy")) : String.Empty;
		}

		public static String FormataDataHora(DateTime? dt)
		{
			return dt.HasValue ? dt.Value.ToString("dd/MM/yyyy HH:mm") : String.Empty;
		}

		public static String FormataMes(DateTime? dt)
		{
			return dt.HasValue ? string.Format("{0}/{1}", dt.Value.ToString("MMMM").ToUpper(), dt.Value.ToString("yyyy")) : String.Empty;
		}

		public static String FormataMesAbreviado(DateTime? dt)
		{
			return dt.HasValue ? string.Format("{0}/{1}", dt.Value.ToString("MMM").ToUpper().Substring(0, 3), dt.Value.ToString("yyyy")) : String.Empty;
		}

		public static String FormataDecimal(Decimal? campo)
		{
			// The cast truncates toward zero and throws OverflowException outside the Int32 range.
			// Comparing it back with campo picks the form, so 4.00 prints 4 while 3.5 prints 3.50.
			var valorInt = (Int32?) campo;
			var temDecimais = valorInt.HasValue && valorInt.Value != campo;
			if(valorInt == null)
			{
				return String.Empty;
			}

			return temDecimais ? String.Format("{0:0.00}", campo.Value) : valorInt.Value.ToString();
		}

		public static String FormataDecimal1Casa(Decimal? campo)
		{
			return campo.HasValue ? string.Format("{0:0.0}", campo.Value) : String.Empty;
		}

		public static String FormataDecimal2Casa(Decimal? campo)
		{
			return campo.HasValue ? string.Format("{0:0.00}", campo.Value) : String.Empty;
		}

		public static String FormataInteiro(Decimal? campo)
		{
			// Truncates rather than rounds, so 7.9 prints 7.
			var valorInt = (Int32?) campo;
			return valorInt.HasValue ? string.Format("{0}", valorInt) : String.Empty;
		}

		public static String FormataInteiroNA(Decimal? campo)
		{
			// Values that are not null go through FormataDecimal, so 2.5 gives 2.50 and 3 gives 3.
			return campo == null ? "NA" : FormataDecimal(campo);
		}

		public static String FormataInteiroSinal(Decimal? campo)
		{
			if(campo == null)
			{
				return "NA";
			}
			else
			{
				// Only positive values get a plus sign. Zero prints 0 and negatives keep their own
				// minus, so 2 gives +2 and -1.5 gives -1.50.
				var sinal = campo.Value > 0 ? "+" : "";
				var numero = FormataDecimal(campo);

				return string.Format("{0}{1}", sinal, numero);
			}
		}

		public static String FormataObjeto(Object campo)
		{
			return FormataTexto(campo, String.Empty);
		}

		/// <summary>
		/// Uses the same rule as TrataCampoTexto: null or an empty string yields sigla, and
		/// anything else yields its ToString text.
		/// </summary>
		public static String FormataTexto(Object campo, String sigla)
		{
			if(campo is String)
			{
				return String.IsNullOrEmpty(campo.ToString()) ? sigla : campo.ToString();
			}
			else
			{
				return campo == null ? sigla : campo.ToString();
			}
		}
		public static String FormataTextoEspaco(Object campo)
		{
			return FormataTexto(campo, " ");
		}

		public static String FormataTextoNA(Object campo)
		{
			return FormataTexto(campo, "NA");
		}

		public static String FormataTextoNC(Object campo)
		{
			return FormataTexto(campo, "NC");
		}

		public static String FormataTextoND(Object campo)
		{
			return FormataTexto(campo, "ND");
		}

		public static String FormataTextoNI(Object campo)
		{
			return FormataTexto(campo, "N/I");
		}

		#endregion
	}
}
