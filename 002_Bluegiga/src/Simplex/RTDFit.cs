/*
 * Fits RTD calibration parameters to paired counts and reference temperatures by giving the
 * inherited minimizer a starting simplex. theFunction loads a candidate point into fields. It then
 * converts each count to Celsius and returns the summed squared error. counts and temperature must
 * be set, with equal lengths, before findBestFit.
 */
using System;

namespace Simplex
{
	class RTDFit : SimplexMinimum
	{
        private const Double parallelResistorStd = 0.0;
        private const Double comparisonResistorStd = 1.62F;
        private const Double ntcAstd = 0.0039083;
        private const Double ntcBstd = -0.0000005775;
        private const Double ntcCstd = -0.000000000004183;
        private const Double ntcDstd = 0.0;

		public const Int32 parallelResistorIdx = 0;
		public const Int32 comparisonResistorIdx = 1;
		public const Int32 ntcAidx = 2;
		public const Int32 ntcBidx = 3;
		public const Int32 ntcCidx = 4;
		public const Int32 ntcDidx = 5;

		public const Int32 NUMPARAMS = 6;

		Double parallelResistor;
		Double comparisonResistor;
		Double ntcA, ntcB, ntcC, ntcD;

		public Double[] counts = null;
		public Double[] temperature = null;

		/// <summary>
		/// Full-scale count, so 16384 counts with comparisonResistor 1.62 give a ratio of 0.81.
		/// </summary>
		public Double unitCount = 32768.0;

		public RTDFit(Boolean FLOAT_COUNT)
		{
			if (FLOAT_COUNT)
			{
				unitCount = 1.0;
			}
		}

		/// <summary>
		/// Gives 1 + A·t + B·t² + C·(t−100)·t³ in nested form, with the C term only below 0 °C;
		/// standard coefficients give 1.0 at 0 °C and about 1.385 at 100 °C.
		/// </summary>
		Double celsiusToCountsHelperRTD(Double celsius)
		{
			Double helper;

			if (celsius >= 0) helper = 0.0;
			else helper = ntcC * celsius * (celsius - 100.0);

			helper += ntcB;
			helper *= celsius;
			helper += ntcA;

			helper *= celsius;
			helper += 1.0;

			return helper;
		}

		Single countsToCelsius(Single counts)
		{
			Double low, high, mid;
			Double R;

			// low and high widen in 100 °C steps until they bracket R, clamping at −273.15 or
			// 1000. Bisection then narrows the gap below 0.001 °C, assuming the ratio rises with
			// temperature.
			R = counts / unitCount * comparisonResistor;

			low = 0;
			while (celsiusToCountsHelperRTD(low) > R)
			{
				if (low < -273.15) return -273.15F;
				low -= 100.0;
			}

			high = 140;
			while (celsiusToCountsHelperRTD(high) < R)
			{
				if (high > 1000.0) return 1000.0F;
				high += 100.0;
			}

			while (high - low > 0.001)
			{
				mid = (high + low) / 2.0;
				if (celsiusToCountsHelperRTD(mid) > R)
					high = mid;
				else
					low = mid;
			}

			return (Single)((high + low) / 2.0);

		}

		public override Double theFunction(Double[] point)
		{
			parallelResistor = point[parallelResistorIdx];

			comparisonResistor = point[comparisonResistorIdx];

			ntcA = point[ntcAidx];
			ntcB = point[ntcBidx];
			ntcC = point[ntcCidx];
			ntcD = point[ntcDidx];

			Double res = 0;

			for (Int32 i = 0; i < counts.Length; i++)
			{
				Double n_temp = this.countsToCelsius((Single)counts[i]);
				n_temp -= temperature[i];
				n_temp *= n_temp;

				res += n_temp;
			}

			return res;
		}


		//Ritorna parallelresitor, comparisonresistor, a, b,c,d 
		public Double[] findBestFit()
		{


			// Seven vertices start at the standard values; vertex 1 scales the first two
			// parameters by 1.10 and vertex i (2–6) scales parameter i−1, so 1.62 becomes 1.782.
			simplex = new Double[NUMPARAMS + 1][];

			for (Int32 i = 0; i < NUMPARAMS + 1; i++)
			{
				simplex[i] = new Double[NUMPARAMS];
				simplex[i][parallelResistorIdx] = 0.0;
				simplex[i][comparisonResistorIdx] = RTDFit.comparisonResistorStd;
				simplex[i][ntcAidx] = RTDFit.ntcAstd;
				simplex[i][ntcBidx] = RTDFit.ntcBstd;
				simplex[i][ntcCidx] = RTDFit.ntcCstd;
				simplex[i][ntcDidx] = 0.0;
			}

			simplex[1][parallelResistorIdx] *= 1.10;
			simplex[1][comparisonResistorIdx] *= 1.10;

			for (Int32 i = 2; i <= NUMPARAMS; i++) simplex[i][i - 1] *= 1.10;

			return findMinimum();
		}
	}
}
