/*
 * Command-line driver that reads arguments as "type value" pairs and prints "type: result" for
 * each one. Each pair goes through Tratar, which converts the value into the matching domain type,
 * or into a report-formatted string, and returns text. Main turns an ArgumentException into its
 * message, so one bad value does not stop the run. The tests show the Valor setters raise such
 * exceptions for invalid input.
 */
using System;
using System.Drawing;
using System.Globalization;
using ZALDENEX.Comum.Negocio.Dominio;

namespace Exemplo
{
	/// <summary>
	/// Recebe pares "tipo valor" na linha de comando e imprime "tipo: resultado" para cada par.
	/// </summary>
	internal static class Program
	{
		#region Métodos

		private static void Main(String[] args)
		{
			// Stepping by two with i + 1 < args.Length means a trailing unpaired argument is
			// silently ignored.
			for(var i = 0; i + 1 < args.Length; i += 2)
			{
				String resultado;
				// Only ArgumentException is caught. A FormatException from the parses or a missing
				// image file still ends the program.
				try
				{
					resultado = Tratar(args[i], args[i + 1]);
				}
				catch(ArgumentException ex)
				{
					resultado = ex.Message;
				}

				Console.WriteLine("{0}: {1}", args[i], resultado);
			}
		}

		private static String Tratar(String tipo, String valor)
		{
			// Most cases rely on implicit conversion from string into a domain type. For example,
			// "cpf 52998224725" prints "cpf: 529.982.247-25", per the tests.
			switch(tipo)
			{
				case "cpf":
					NumeroCPF cpf = valor;
					return cpf.Formatar();
				case "cnpj":
					NumeroCNPJ cnpj = valor;
					return cnpj.Formatar();
				case "cep":
					NumeroCEP cep = valor;
					return cep.Formatar();
				case "telefone":
					NumeroTelefone fone = valor;
					return fone.Formatar();
				case "renavam":
					NumeroRENAVAM renavam = valor;
					return renavam.Formatar();
				// These cases return the domain object itself, so they depend on an implicit
				// conversion back to String.
				case "placa":
					NumeroPlaca placa = valor;
					return placa;
				case "chassi":
					NumeroChassi chassi = valor;
					return chassi;
				case "motor":
					NumeroMotor motor = valor;
					return motor;
				case "email":
					EnderecoEmail email = valor;
					return email;
				case "web":
					EnderecoWeb web = valor;
					return web;
				case "letranumero":
					LetraNumero letraNumero = LetraNumero.Substituir(valor);
					return letraNumero;
				case "alfanumerico":
					AlfanumericoSemAcento alfanumerico = AlfanumericoSemAcento.Substituir(valor);
					return alfanumerico;
				case "texto":
					// Validar runs on the already cleaned text, and its Boolean is printed next to
					// it.
					var texto = AlfanumericoComAcento.RemoveCaracteres(valor);
					return String.Format("{0} (Validar: {1})", texto, AlfanumericoComAcento.Validar(texto));
				case "data":
					// The input is parsed with the invariant culture, but FormatadorRelatorio
					// formats with the current culture.
					var data = DateTime.Parse(valor, CultureInfo.InvariantCulture);
					return String.Format("{0} {1}", FormatadorRelatorio.FormataData(data), FormatadorRelatorio.FormataDataMesExtenso(data));
				case "decimal":
					var numero = Decimal.Parse(valor, CultureInfo.InvariantCulture);
					return String.Format("{0} {1}", FormatadorRelatorio.FormataDecimal(numero), FormatadorRelatorio.FormataInteiroSinal(numero));
				case "imagem":
					// The using block disposes the image even though the return sits inside it.
					using(var imagem = Image.FromFile(valor))
					{
						return String.Format("{0} bytes", FormatadorRelatorio.TrataImagem(imagem).Length);
					}
				default:
					return "tipo desconhecido";
			}
		}

		#endregion
	}
}
