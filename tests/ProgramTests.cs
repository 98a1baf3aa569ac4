using System;
using System.Diagnostics;
using System.IO;
using Xunit;


namespace ConsoleApplication1
{
	/// <summary>
	/// Запускает собранную программу, как пользователь, и проверяет выведенные параметры.
	/// </summary>
	public class ProgramTests
	{
		// Starts Program.dll through dotnet, answers its eleven questions one a line and checks
		// that it printed each value. The closing ReadKey throws on piped input, after all is printed.
		static void AssertPrints(string answers, params string[] values)
		{
			var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Program.dll") + "\"");
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			start.Environment["DOTNET_SYSTEM_GLOBALIZATION_INVARIANT"] = "1";
			using (var process = Process.Start(start))
			{
				process.StandardInput.Write(answers.Replace("|", "\n") + "\n");
				process.StandardInput.Close();
				process.BeginErrorReadLine();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				foreach (string value in values)
				{
					Assert.Contains(value, output);
				}
			}
		}

		[Fact]
		public void PrintsDetonationParametersOfRdx()
		{
			AssertPrints("1.82|3|6|6|6|||6|1.1|12|3600", "Введите теплоту ообразования ВВ, кДж/кг: ", "M=222.00 ", "n=3.00\n", "Ч=6.65\n", "Dmax=8537.68 ", "D=5591.13 ", "n=2.56\n", "Pd=9669.34 ", "Td=1736.57 ", "Qv=2605.21 ");
		}

		[Theory]
		[InlineData("1.65|7|5|3|6|0|0|8|1.0|30|-250", "Dmax=8150.83 ", "D=5367.08 ")]
		[InlineData("1.7|2|4|2|4|1|0|5|1.5|20|1500", "M=155.50 ", "Ч=6.16\n", "Dmax=8325.66 ")]
		[InlineData("1.5|0|0|1|0|0|3|4|1.2|10|800", "M=71.00 ", "Ч=2.33\n", "Dmax=6488.91 ")]
		[InlineData("||||||||||", "M=222.00 ", "Dmax=8537.68 ", "D=5591.13 ", "Td=1736.57 ")]
		public void EachBranchGivesItsValues(string answers, params string[] values)
		{
			AssertPrints(answers, values);
		}
	}
}
