/*
 * Fits Steinhart–Hart coefficients and a comparison resistor to count/temperature pairs. The
 * parallel resistor is first solved from the lowest- and highest-count samples, then held fixed
 * while the inherited minimizer searches the other five parameters through theFunction.
 * findBestFit widens the five-value result to six, puts parallelResistor first and stores the fit
 * as the next starting coefficients.
 */
using System;

namespace Simplex
{
    class SteinhartHartFitI : SimplexMinimum
    {
		private const Int32 MYcomparisonResistorIdx = 0;
		private const Int32 MYntcAidx = 1;
		private const Int32 MYntcBidx = 2;
		private const Int32 MYntcCidx = 3;
		private const Int32 MYntcDidx = 4;

		private const Int32 MYNUMPARAMS = 5;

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

		public Double[] counts=null;
		public Double[] temperature=null;

		public Double unitCount=32768.0;

		Double parallelResistorStd=0.2F;
		Double comparisonResistorStd=0.2F;
		
		Double ntcAstd=0.0033539908472448587;
		Double ntcBstd=0.0002578877320047468;
		Double ntcCstd=0.0000025364809062011773;
		Double ntcDstd=0.00000005321639306998804;

		public Double countsToCelsius(Double counts)
		{
			Double R;

			// Count ratio times comparisonResistor gives the parallel combination; subtracting
			// 1/parallelResistor recovers the sensor resistance. A non-positive result returns
			// 1e6·(1−R), e.g. 1.5e6 for R = −0.5, so the squared error becomes huge.
			R=counts/unitCount*comparisonResistor;

			if (parallelResistor!=0.0)
			{
				R=1.0/R;
				R-=1.0/parallelResistor;
				R=1.0/R;
			}

			if (R<=0.0) return (1000000.0)*(1.0-R);

			// 1/T = A + B·lnR + C·lnR² + D·lnR³ in kelvin, evaluated in nested form.
			R=Math.Log(R);
			Double t=ntcD;
			t*=R;
			t+=ntcC;
			t*=R;
			t+=ntcB;
			t*=R;
			t+=ntcA;

			return 1.0/t-273.15;
		}

		public SteinhartHartFitI(Boolean FLOAT_COUNT)
		{
			if (FLOAT_COUNT)
			{
				unitCount=1.0;

				parallelResistorStd=11885.0F/10000.0F;
				comparisonResistorStd=43474.0F/100000.0F;

				this.epsilon=0.0000000000001;
				this.epsilonSteps=1000;
				this.maximumSteps=100000;
			}


		}

		public override  Double theFunction(Double[] point)
		{
			comparisonResistor=point[MYcomparisonResistorIdx];

			ntcA=point[MYntcAidx];
			ntcB=point[MYntcBidx];
			ntcC=point[MYntcCidx];
			ntcD=point[MYntcDidx];

			Double res=0;

			for (Int32 i=0; i<counts.Length; i++)
			{
				Double n_temp=this.countsToCelsius(counts[i]);
				n_temp-=temperature[i];
				n_temp*=n_temp;

				res+=n_temp;
			}

			return res;
		}

		Double resistanceToCelsius(Double r)
		{
			if (r<=0.0) return (1000000.0)*(1.0-r);

			Double R=Math.Log(r);
			Double t=ntcDstd;
			t=t*R+ntcCstd;
			t=t*R+ntcBstd;
			t=t*R+ntcAstd;

			return 1.0/t-273.15;
		}

		/// <summary>
		/// Bisects resistance between 0.01 and 100 to 1e-6. A temperature below t means the
		/// resistance is too high for a falling curve, so high moves down.
		/// </summary>
		Double SteinhartHartInverse(Double t)
		{
			Double mid;
			Double low=0.01;
			Double high=100.0;

			Double precision=0.000001;

			while (high-low>precision)
			{
				mid=(high+low)/2.0;

				if (resistanceToCelsius(mid)<t)
					high=mid;
				else
					low=mid;
			}

			return (high+low)/2.0;
		}

		void recalcStartCoefficient()
		{
			Double minCount=Double.MaxValue;
			Double minTemp=Double.MaxValue;

			Double maxCount=Double.MinValue;
			Double maxTemp=Double.MinValue;

			// Strict comparisons keep the first sample on ties.
			for (Int32 i=0; i<counts.Length; i++)
			{
				if (minCount>counts[i])
				{
					minCount=counts[i];
					minTemp=temperature[i];
				}

				if (maxCount<counts[i])
				{
					maxCount=counts[i];
					maxTemp=temperature[i];
				}
			}


			Double RTmin=SteinhartHartInverse(minTemp);
			Double RTmax=SteinhartHartInverse(maxTemp);

			// From count/unitCount·Rc = R and 1/R = 1/RT + 1/Rp, unitCount/count·k = 1/RT + m with
			// k = 1/Rc and m = 1/Rp; two samples give these two unknowns.
			Double k=(-1.0/RTmin-(-1.0/RTmax))/
				(-unitCount/minCount-(-unitCount/maxCount));

			Double m=unitCount/minCount*k-1.0/RTmin;

			comparisonResistor=1.0/k;
			parallelResistor=1.0/m;
		}

		public Double [] findBestFit( )
		{
			parallelResistor=parallelResistorStd;
			comparisonResistor=comparisonResistorStd;

			ntcA=ntcAstd;
			ntcB=ntcBstd;
			ntcC=ntcCstd;
			ntcD=ntcDstd;

			recalcStartCoefficient();

			simplex = new Double[MYNUMPARAMS +1][];

			for (Int32 i=0; i<MYNUMPARAMS+1; i++)
			{
				simplex[i] = new Double[MYNUMPARAMS];
				simplex[i][MYcomparisonResistorIdx]=comparisonResistor;
				simplex[i][MYntcAidx]=ntcAstd;
				simplex[i][MYntcBidx]=ntcBstd;
				simplex[i][MYntcCidx]=ntcCstd;
				simplex[i][MYntcDidx]=ntcDstd;

			}

			// Vertex 1 scales comparisonResistor and A by 1.10; vertex i (2–5) scales parameter
			// i−1.
			simplex[1][MYcomparisonResistorIdx]*=1.10;
			simplex[1][MYntcAidx]*=1.10;

			for (Int32 i=2; i<=MYNUMPARAMS; i++) simplex[i][i-1]*=1.10;

			// Replaces the constructor's epsilonSteps of 1000.
			epsilon=0.0000000000001;
			epsilonSteps=0;

			Double [] res= findMinimum();

			Double [] r = new Double[NUMPARAMS];

			r[parallelResistorIdx] = parallelResistor;

			// The solver's indices are one lower than the public layout, so res[0] lands in r[1].
			for (Int32 i=1; i<NUMPARAMS; i++)
			{ 
				r[i]=res[i-1];
			}

			comparisonResistor=r[comparisonResistorIdx];

			// A later call starts from these values, and recalcStartCoefficient converts
			// temperatures with them.
			ntcAstd=r[ntcAidx];
			ntcBstd=r[ntcBidx];
			ntcCstd=r[ntcCidx];
			ntcDstd=r[ntcDidx];

			return r;
		}
	}

}
