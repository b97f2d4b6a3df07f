/*
 * Checks the Brazilian document-number types: CPF, CNPJ, CEP, telephone and RENAVAM. Each test
 * follows the same pattern. An implicit string conversion keeps only the digits. Formatar adds the
 * separators back. Static Validar and Formatar reject bad input quietly, returning false or an
 * empty string. The Valor setter throws ArgumentException with a fixed message, and the tests pin
 * that message.
 */
using System;
using Xunit;
using ZALDENEX.Comum.Negocio.Dominio;

namespace ZALDENEX.Comum.Negocio.Dominio.Testes
{
	/// <summary>
	/// CPF, CNPJ, CEP, telefone e RENAVAM: validação, separadores e Formatar.
	/// </summary>
	public class DocumentosTestes
	{
		#region CPF

		[Fact]
		public void CPFValidoGuardaDigitosEFormata()
		{
			// The conversion strips the dots and hyphen, so Valor holds only the eleven digits.
			NumeroCPF cpf = "529.982.247-25";

			Assert.Equal("52998224725", cpf.Valor);
			Assert.Equal("529.982.247-25", cpf.Formatar());
			// Leading zeros survive, so the static Formatar works on the text rather than on a
			// number.
			Assert.Equal("001.234.567-97", NumeroCPF.Formatar("00123456797"));
		}

		[Fact]
		public void CPFInvalidoRecusado()
		{
			// The first two cases differ from the valid number in only the last digit or only the
			// tenth. The third is all one digit, and the fourth has only ten digits.
			Assert.False(NumeroCPF.Validar("529.982.247-26"));
			Assert.False(NumeroCPF.Validar("529.982.247-15"));
			Assert.False(NumeroCPF.Validar("111.111.111-11"));
			Assert.False(NumeroCPF.Validar("5299822472"));
			Assert.Equal(String.Empty, NumeroCPF.Formatar("529.982.247-26"));
			// A null argument gives an empty string instead of throwing.
			Assert.Equal(String.Empty, NumeroCPF.Formatar(null));

			var ex = Assert.Throws<ArgumentException>(() => new NumeroCPF { Valor = "111.111.111-11" });
			Assert.Equal("Número de CPF inválido", ex.Message);

			// Blank text converts to a null Valor without throwing. A bad value in the setter
			// throws instead.
			NumeroCPF vazio = " ";
			Assert.Null(vazio.Valor);
			Assert.Equal(String.Empty, vazio.Formatar());
		}

		#endregion

		#region CNPJ

		[Fact]
		public void CNPJValidoGuardaDigitosEFormata()
		{
			NumeroCNPJ cnpj = "11.222.333/0001-81";

			Assert.Equal("11222333000181", cnpj.Valor);
			Assert.Equal("11.222.333/0001-81", cnpj.Formatar());
			Assert.Equal("01.234.567/0001-95", NumeroCNPJ.Formatar("01234567000195"));
		}

		[Fact]
		public void CNPJInvalidoRecusado()
		{
			Assert.False(NumeroCNPJ.Validar("11.222.333/0001-82"));
			Assert.False(NumeroCNPJ.Validar("11.222.333/0001-91"));
			// A CNPJ made of one repeated digit is rejected, like the all-ones CPF.
			Assert.False(NumeroCNPJ.Validar("22.222.222/2222-22"));
			Assert.False(NumeroCNPJ.Validar("1122233300018"));
			Assert.Equal(String.Empty, NumeroCNPJ.Formatar("11.222.333/0001-82"));

			var ex = Assert.Throws<ArgumentException>(() => new NumeroCNPJ { Valor = "11222333000182" });
			Assert.Equal("Número de CNPJ inválido", ex.Message);

			// An empty string also leaves Valor null, matching the CPF's blank case.
			NumeroCNPJ vazio = "";
			Assert.Null(vazio.Valor);
		}

		#endregion

		#region CEP

		[Fact]
		public void CEPValidaOitoDigitosEFormata()
		{
			// Surrounding spaces and the dot are discarded before the eight digits are stored.
			NumeroCEP cep = " 01.310-100 ";

			Assert.Equal("01310100", cep.Valor);
			Assert.Equal("01310-100", cep.Formatar());
			Assert.Equal("01310-100", NumeroCEP.Formatar("01310100"));

			Assert.False(NumeroCEP.Validar("0131010"));
			Assert.False(NumeroCEP.Validar("0131010A"));
			Assert.Equal(String.Empty, NumeroCEP.Formatar("0131010"));
			var ex = Assert.Throws<ArgumentException>(() => new NumeroCEP { Valor = "0131010" });
			Assert.Equal("CEP inválido", ex.Message);

			NumeroCEP vazio = " ";
			// Vazio reports the blank case, which Formatar turns into an empty string.
			Assert.True(vazio.Vazio);
			Assert.Equal(String.Empty, vazio.Formatar());
		}

		#endregion

		#region Telefone

		[Fact]
		public void TelefoneFormataDezOuOnzeDigitos()
		{
			NumeroTelefone celular = "(11)98765-4321";
			NumeroTelefone fixo = "1133334444";

			Assert.Equal("11987654321", celular.Valor);
			Assert.Equal("(11)98765-4321", celular.Formatar());
			// Ten digits give a four-digit prefix and eleven give five, both after the two-digit
			// area code in parentheses.
			Assert.Equal("(11)3333-4444", fixo.Formatar());
			Assert.Equal("(11)3333-4444", NumeroTelefone.Formatar("(11)3333-4444"));
		}

		[Fact]
		public void TelefoneInvalidoRecusado()
		{
			// Invalidos is one string with entries separated by newlines. The number 11999999999,
			// whose last nine digits match an entry, fails Validar.
			Assert.Contains("999999999", NumeroTelefone.Invalidos.Split('\n'));
			Assert.False(NumeroTelefone.Validar("11999999999"));
			Assert.False(NumeroTelefone.Validar("(21)1234-5678"));
			// A space in place of the parentheses is not accepted, even though the digits are the
			// same.
			Assert.False(NumeroTelefone.Validar("11 98765-4321"));
			Assert.False(NumeroTelefone.Validar("113333444"));
			Assert.Equal(String.Empty, NumeroTelefone.Formatar("11999999999"));

			var ex = Assert.Throws<ArgumentException>(() => new NumeroTelefone { Valor = "11999999999" });
			Assert.Equal("Telefone inválido", ex.Message);

			NumeroTelefone vazio = " ";
			Assert.Null(vazio.Valor);
			Assert.Equal(String.Empty, vazio.Formatar());
		}

		#endregion

		#region RENAVAM

		[Fact]
		public void RENAVAMValidoFormata()
		{
			// The two static values exercise the eleven-digit and nine-digit forms. Formatar puts
			// a hyphen before the last digit.
			NumeroRENAVAM onze = NumeroRENAVAM.Padrao11Digitos;
			NumeroRENAVAM nove = NumeroRENAVAM.Padrao9Digitos;

			Assert.Equal("1111111111-6", onze.Formatar());
			Assert.Equal("11111111-0", nove.Formatar());
			Assert.Equal("1111111111-6", NumeroRENAVAM.Formatar("1111111111-6"));
		}

		[Fact]
		public void RENAVAMInvalidoRecusado()
		{
			Assert.False(NumeroRENAVAM.Validar("11111111117"));
			Assert.False(NumeroRENAVAM.Validar("11111111111"));
			Assert.False(NumeroRENAVAM.Validar("1111111110"));
			Assert.False(NumeroRENAVAM.Validar("11111111A16"));
			Assert.Equal(String.Empty, NumeroRENAVAM.Formatar("11111111117"));

			// Unlike the CPF blank conversion, assigning an empty string through the setter
			// throws. A default instance still formats to an empty string.
			var ex = Assert.Throws<ArgumentException>(() => new NumeroRENAVAM { Valor = "" });
			Assert.Equal("Número de RENAVAM inválido", ex.Message);
			Assert.Equal(String.Empty, new NumeroRENAVAM().Formatar());
		}

		#endregion
	}
}
