/*
 * Tests the vehicle identifiers and the address types: plate, chassis, engine, e-mail and web
 * address. Each is checked through static Validar and through the Valor setter, whose
 * ArgumentException message is asserted exactly. Each type has an implicit conversion from string,
 * and the valid case uses it.
 */
using System;
using Xunit;
using ZALDENEX.Comum.Negocio.Dominio;

namespace ZALDENEX.Comum.Negocio.Dominio.Testes
{
	/// <summary>
	/// Placa, chassi, motor, e-mail e endereço web: validação pelo setter e por Validar.
	/// </summary>
	public class VeiculoEnderecoTestes
	{
		#region Placa

		[Fact]
		public void PlacaValidaLLL0000()
		{
			NumeroPlaca placa = "JKL4821";
			Assert.Equal("JKL4821", placa.ToString());

			// Lower-case letters, six characters, and a digit in the third position are each
			// rejected.
			Assert.False(NumeroPlaca.Validar("jkl4821"));
			Assert.False(NumeroPlaca.Validar("JKL482"));
			Assert.False(NumeroPlaca.Validar("JK14821"));
			var ex = Assert.Throws<ArgumentException>(() => new NumeroPlaca { Valor = "JKL-4821" });
			Assert.Equal("Placa inválida", ex.Message);
			// The setter throws on an empty string, unlike the CPF conversion, which maps blank
			// text to null.
			Assert.Throws<ArgumentException>(() => new NumeroPlaca { Valor = "" });
		}

		#endregion

		#region Chassi

		[Fact]
		public void ChassiValidaAlfanumericoDe3A21()
		{
			NumeroChassi chassi = "9BWZZZ377VT004251";
			Assert.Equal("9BWZZZ377VT004251", chassi.Valor);

			// Length is accepted from 3 to 21 inclusive, and a hyphen is rejected at any length.
			Assert.True(NumeroChassi.Validar("ABC"));
			Assert.True(NumeroChassi.Validar(new String('A', 21)));
			Assert.False(NumeroChassi.Validar("AB"));
			Assert.False(NumeroChassi.Validar(new String('A', 22)));
			Assert.False(NumeroChassi.Validar("9BW-ZZZ"));
			var ex = Assert.Throws<ArgumentException>(() => new NumeroChassi { Valor = "AB" });
			Assert.Equal("Número de chassi inválido", ex.Message);
		}

		#endregion

		#region Motor

		[Fact]
		public void MotorValidaAlfanumericoAte60()
		{
			NumeroMotor motor = "AP1234567";
			Assert.Equal("AP1234567", motor.Valor);

			// One character is valid and 61 is one too many. A space or hyphen also fails.
			Assert.True(NumeroMotor.Validar("A"));
			Assert.True(NumeroMotor.Validar(new String('9', 60)));
			Assert.False(NumeroMotor.Validar(new String('9', 61)));
			Assert.False(NumeroMotor.Validar("AP 123"));
			var ex = Assert.Throws<ArgumentException>(() => new NumeroMotor { Valor = "AP-123" });
			Assert.Equal("Número de motor inválido", ex.Message);
		}

		#endregion

		#region E-mail

		[Fact]
		public void EmailValida()
		{
			EnderecoEmail email = "maria.silva@exemplo.com.br";
			Assert.Equal("maria.silva@exemplo.com.br", email.Valor);
			Assert.False(email.Vazio);

			// A bracketed IP domain is accepted. A missing domain, a domain without a dot, or a
			// space is rejected.
			Assert.True(EnderecoEmail.Validar("joao@[10.0.0.1]"));
			Assert.False(EnderecoEmail.Validar("maria@"));
			Assert.False(EnderecoEmail.Validar("maria@exemplo"));
			Assert.False(EnderecoEmail.Validar("maria silva@exemplo.com"));
			// A 39-character local part makes the address exceed an accepted length, even though
			// its shape is valid.
			Assert.False(EnderecoEmail.Validar(new String('a', 39) + "@exemplo.com"));
			var ex = Assert.Throws<ArgumentException>(() => new EnderecoEmail { Valor = "maria@" });
			Assert.Equal("Endereço de e-mail inválido", ex.Message);
		}

		#endregion

		#region Web

		[Fact]
		public void EnderecoWebValida()
		{
			EnderecoWeb web = "https://www.exemplo.com.br";
			Assert.Equal("https://www.exemplo.com.br", web.Valor);

			// No scheme is required, but the host needs a dot and no spaces.
			Assert.True(EnderecoWeb.Validar("exemplo.com"));
			Assert.False(EnderecoWeb.Validar("exemplo"));
			Assert.False(EnderecoWeb.Validar("www.exemplo .com"));
			// A blank string throws in the setter rather than being treated as empty.
			var ex = Assert.Throws<ArgumentException>(() => new EnderecoWeb { Valor = " " });
			Assert.Equal("Endereço web inválido", ex.Message);
		}

		#endregion
	}
}
