/*
 * Reads a crystal density, atom counts for C, H, N, O, Cl and F, two diameters, a cartridge
 * density and a heat value from the console, then computes and prints detonation parameters. Each
 * entry replaces a preset default, so pressing Enter at every prompt runs the built-in example.
 * The atom counts give M, k0 and n_idea. With the crystal density these yield Ch and the ideal
 * velocity D_idea, which density and diameter ratios scale to D. Pressure, temperature and heat
 * are then derived from D and the cartridge density.
 */
using System;


namespace ConsoleApplication1
{
	/// <summary>
	/// Интерактивное приложение, расчет и вывод в консоль детонационных параметров.
	/// </summary>
	class Program
	{
		/// <summary>
		/// Runs in one pass: prompts, then calculation, then output, then a wait for a key press.
		/// </summary>
		static void Main(string[] args)
		{
			//параметры
			string a = "";
			double v = 0.0;//прочитанное число
			int i = 0;//прочитанное целое число
			double rho_monocrystalla = 1.82;//плотность монокристалла, г/см3
			int C = 3;//количество атомов углерода
			int H = 6;//количество атомов водорода
			int N = 6;//количество атомов азота
			int O = 6;//количество атомов кислорода
			int Cl = 0;//количество атомов хлора
			int F = 0;//количество атомов фтора
			int d_krit = 6;//критический диаметр
			double rho_B = 1.1;//плотность патронирования
			int d_B = 12;//диаметр заряда
			double Q_B = 3600;//теплота образования
			// Intermediate results; k1 is assigned only on the non-negative k0 path and otherwise
			// stays 0.
			double k0 = 0.0, k1 = 0.0, k2 = 0.0, Ch = 0.0, D_idea = 0.0, D = 0.0, n = 0.0;
			double M = 0.0, n_idea = 0.0, Pd = 0.0, Td = 0.0, Qv = 0.0, alfa = 0.0, beta = 0.0;

			//меню ввода параметров
			System.Console.Clear();
			System.Console.Write("Введите плотность монокристалла, г/см3: ");
			a = System.Console.ReadLine();
			// A blank or unparsable entry leaves the default above in place. The
			// same holds for every prompt below.
			if (double.TryParse(a, out v)) rho_monocrystalla = v;

			System.Console.Write("Введите количество атомов углерода C: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) C = i;

			System.Console.Write("Введите количество атомов водорода H: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) H = i;

			System.Console.Write("Введите количество атомов азота N: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) N = i;

			System.Console.Write("Введите количество атомов кислорода O: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) O = i;

			System.Console.Write("Введите количество атомов хлора Cl: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) Cl = i;

			System.Console.Write("Введите количество атомов фтора F: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) F = i;

			System.Console.Write("Введите критический диаметр ВВ, мм: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) d_krit = i;

			System.Console.Write("Введите плотность патронирования ВВ, г/см3: ");
			a = System.Console.ReadLine();
			if (double.TryParse(a, out v)) rho_B = v;

			System.Console.Write("Введите диаметр заряда ВВ, мм: ");
			a = System.Console.ReadLine();
			if (int.TryParse(a, out i)) d_B = i;

			System.Console.Write("Введите теплоту ообразования ВВ, кДж/кг: ");
			a = System.Console.ReadLine();
			if (double.TryParse(a, out v)) Q_B = v;

			//расчет детонационных параметров
			M = 12.0*C + H + 14.0*N + 16.0*O + 35.5*Cl + 19.0*F;
			// The branch depends on which of Cl, F and O are present. With the defaults C=3, H=6,
			// N=6, O=6 and no halogens, k0 = 6/(6+3) ≈ 0.667 and M = 36+6+84+96 = 222.
			if (Cl == 0 && F == 0) {
				k0 = (double)O/(2.0*C + H/2.0);
			} else {
				if (O == 0) {
					k0 = ((double)Cl + (double)F)/(C - ((double)Cl + (double)F)/4.0 + H - Cl - F);
				} else {
					k0 = (double)O/(2.0*C + ((double)H - (double)Cl - (double)F)/2.0);
				}
			}

			if (k0 < 0.0) {
				if (Cl != 0 || F != 0) {
					n_idea = ((double)C + (double)H + 2.0 - Cl - F)/(N + 1.0);
				} else {
					n_idea = ((double)C + (double)H + 2.0)/(C + 1.0);
				}
			} else {
				// With the defaults, k1 = 6 − 6 − 3 = −3, so n_idea = (3+6+2+3)/(6+1) = 2.
				k1 = O - 2.0*C - ((double)H - (double)Cl - (double)F)/2.0;
				n_idea = ((double)C + (double)H + 2.0 - k1 - Cl - F)/(N + 1.0);
			}
			// This is the same rational fit in density that n applies below to rho_B. Here it
			// uses the crystal density.
			k2 = (1.3472202 + 0.48711078*rho_monocrystalla)/(1.0 - 0.39016678*rho_monocrystalla + 0.13704069*rho_monocrystalla*rho_monocrystalla);
			// If k0·n_idea is negative, Math.Pow with a non-integer exponent returns NaN, which
			// then carries into every later result.
			Ch = Math.Pow(rho_monocrystalla, k2)*Math.Pow(k0*n_idea, 1.0/k2);
			// An eighth-degree polynomial in Ch, split over two statements; at Ch = 0 it gives
			// 325.
			D_idea = 325.0 + 8636.23*Ch - 5677.897*Math.Pow(Ch,2.0) + 2195.393*Math.Pow(Ch,3.0) - 506.3889*Math.Pow(Ch,4.0);
			D_idea += 70.867*Math.Pow(Ch,5.0) - 5.8821718*Math.Pow(Ch,6.0) + 0.2658781*Math.Pow(Ch,7.0) - 0.00503613*Math.Pow(Ch,8.0);

			// A positive heat value, such as the 3600 default, selects the first fit; zero or
			// below selects the second. For the defaults, the diameter term is 0.11043372 −
			// e^(−2.92·12/6) ≈ 0.1075.
			if (Q_B > 0.0) {
				D = D_idea*Math.Pow(rho_B/rho_monocrystalla, 0.71)*8.7070862*(0.11043372 - Math.Exp(-2.9216977*d_B/d_krit));
			} else {
				D = D_idea*Math.Pow(rho_B/rho_monocrystalla, 0.76)*1.6025721*(0.61443462 - Math.Exp(-1.1529496*d_B/d_krit));
			}
			// The same rational fit as k2, here taken at the cartridge density.
			n = (1.3472202 + 0.48711078*rho_B)/(1.0 - 0.39016678*rho_B + 0.13704069*Math.Pow(rho_B,2));
			// Multiplying rho_B in g/cm3 by 1000 gives kg/m3, so with D in m/s, Pd is in pascals;
			// the output divides by 10^6.
			Pd = 1000.0*rho_B*Math.Pow(D, 2)/(n + 1.0);
			alfa = 24.94856*(C + H + N + O + Cl + F);
			beta = 6.0/(Math.Pow(n-1.0,2.0)*Math.Pow(n+1.0,2.0)) + 1.0;
			// The n*n − 1 factor in the denominator makes the result infinite or NaN at n = 1.
			Td = Pd*n*M/(1000.0*(n*n - 1.0)*alfa*1000.0*rho_B*beta) + 298.0;
			// Depends only on D: for example, D = 3464 m/s gives 1000/1000 = 1.
			Qv = Math.Pow(D/3.464, 2)/1000.0;

			//вывод результатов
			Console.WriteLine("-------------------");
			Console.WriteLine("Молярная масса: M=" + M.ToString("F2") + " молей");
			// The value printed here is k2, taken at crystal density; the cartridge-density n is
			// printed below.
			Console.WriteLine("Показатель политропы: n=" + k2.ToString("F2"));
			Console.WriteLine("Число детонации: Ч=" + Ch.ToString("F2"));
			Console.WriteLine("Идеальная скорость детонации: Dmax=" + D_idea.ToString("F2") + " м/с");
			Console.WriteLine("Скорость детонации патронированного ВВ: D=" + D.ToString("F2") + " м/с");
			Console.WriteLine("Показатель политропы патронированного ВВ: n=" + n.ToString("F2"));
			Console.WriteLine("Давление детонации: Pd=" + (Pd/1000000.0).ToString("F2") + " МПа");
			Console.WriteLine("Температура во фронте детонации: Td=" + Td.ToString("F2") + " К");
			Console.WriteLine("Теплота взрыва: Qv=" + Qv.ToString("F2") + " Кдж/кг");
			Console.WriteLine("All done, press any key.");
			Console.ReadKey();
		}
	}
}
