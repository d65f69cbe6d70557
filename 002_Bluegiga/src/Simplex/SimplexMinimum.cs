/*
 * Minimizes a function with a downhill simplex (Nelder–Mead style) search and applies it to
 * polynomial least-squares fits, two test surfaces and a thermistor calibration. Each subclass
 * supplies theFunction and a findBestFit that fills the shared simplex field with starting
 * vertices, then calls findMinimum. findMinimum moves the worst vertex by reflection, expansion or
 * contraction, or shrinks the whole simplex toward the best vertex. It edits simplex in place and
 * returns a copy of the best vertex. SteinhartHartFit's theFunction also stores each evaluated
 * point in private fields, and countsToCelsius reads those fields afterwards.
 */
using System;

namespace Simplex
{
	public class exception : ApplicationException
	{
		public exception(string message) : base(message)
		{
		}
	}

	public class exceptionNOCONV : exception 
	{
		public exceptionNOCONV() : base("Simplex fails to converge to minimum")
		{
		}
	}

    abstract class SimplexMinimum {
		abstract public double theFunction(double[] point) ;
		
		/// <summary>
		/// Rows are vertices. findMinimum needs at least two rows, and every row needs at least
		/// simplex.Length - 1 entries, which is the coordinate count it uses.
		/// </summary>
		public double[][] simplex = null ;

		/// <summary>
		/// The loop ends once the spread between worst and best value has stayed below epsilon for
		/// epsilonSteps + 2 consecutive iterations; with epsilonSteps = 0, two iterations in a row
		/// are enough.
		/// </summary>
		public double epsilon = 0.001 ;
		public uint epsilonSteps = 100 ;
		/// <summary>
		/// steps counts the initial evaluations, one per iteration, expansions and shrink
		/// evaluations. Once it passes maximumSteps the current best vertex is returned and no
		/// exception is raised.
		/// </summary>
		public uint maximumSteps = 10000 ;
		/// <summary>
		/// ALPHA = -1 makes XS the mirror of the worst vertex through the centroid. GAMMA = 2 is
		/// the expansion factor, and BETA = 0.5 serves both the contraction toward the centroid and
		/// the shrink toward the best vertex.
		/// </summary>
		public double ALPHA =  -1.0 ;
		public double BETA =  0.5 ;
		public double GAMMA =  2.0 ;

		public double[] findMinimum() {

			int ncoords = simplex.Length - 1 ;
			int steps = 0 ;
			int epsilonCount = 0 ;

			double[] values = new double[ncoords + 1] ;
			double[] X0 = new double[ncoords], XS = new double[ncoords], XR = new double[ncoords], XE = new double[ncoords] ;
			double fe, fr, fs ;
			int maxV, minV, nextMaxV ;
			
			int i, j ;

			for (i = 0; i <= ncoords; i++) {
				values[i] = theFunction(simplex[i]) ;
				steps++ ;
			}
			
			for (;;) {
				// minV, maxV and nextMaxV are the best, worst and second-worst vertices. maxV and
				// nextMaxV are seeded from vertices 0 and 1, and the scan keeps them distinct.
				minV = 0 ;
				if (values[0] > values[1]) {
					maxV = 0 ;
					nextMaxV = 1 ;
				}
				else {
					maxV = 1 ;
					nextMaxV = 0 ;
				}
				
				for (i = 0; i <= ncoords; i++) {
					if (values[i] < values[minV]) minV = i ;
					if (values[i] > values[maxV]) {
						nextMaxV = maxV ;
						maxV = i ;
					}
					else if (values[i] > values[nextMaxV] && i != maxV) nextMaxV = i ;
				}

				if (values[maxV] - values[minV] < epsilon) {
					if (epsilonCount++ > epsilonSteps) {
						break ;
					}
				}
				else epsilonCount = 0 ;

				if (steps++ > maximumSteps) {
					break ;
				}
				
				// X0 is the centroid of every vertex except the worst one.
				for (i = 0; i < ncoords; i++) X0[i] = 0 ;
				for (i = 0; i <= ncoords; i++) {
					if (i == maxV) continue ;
					for (j = 0; j < ncoords; j++) X0[j] = X0[j] + simplex[i][j] ;
				}

				for (i = 0; i < ncoords; i++) X0[i]  = X0[i] / ncoords ;

				for (i = 0; i < ncoords; i++) XS[i] = X0[i] + ALPHA * (simplex[maxV][i] - X0[i]) ;

				fs = theFunction(XS) ;

				// A reflected point better than the worst replaces it before the expansion and
				// contraction tests run.
				if (fs < values[maxV]) {
					for (i = 0; i < ncoords; i++) simplex[maxV][i] = XS[i] ;
					values[maxV] = fs ;
				}

				// Trace for TestParabola (x², vertices 1.0 and 1.2): X0 = 1.0, and XS = 0.8 with
				// fs = 0.64 replaces 1.2. Since 0.64 < 1.0, the expansion XE = 1.0 + 2·(0.8 − 1.0)
				// = 0.6 gives 0.36 and is kept. simplex[maxV] already holds XS here, so XE lies
				// twice as far from the centroid.
				if (fs < values[minV]) {
					for (i = 0; i < ncoords; i++) XE[i] = X0[i] + GAMMA * (simplex[maxV][i] - X0[i]) ;
					fe = theFunction(XE) ;
					steps++ ;
					if (fe < values[maxV]) {
						for (i = 0; i < ncoords; i++) simplex[maxV][i] = XE[i] ;
						values[maxV] = fe ;
					}

				}

				else if (fs >= values[nextMaxV]) {
					// Reached when the reflected point is no better than the second-worst. XR lies
					// halfway between the current worst vertex (XS if it was accepted) and the
					// centroid.
					for (i = 0; i < ncoords; i++) XR[i] = simplex[maxV][i] + BETA * (X0[i] - simplex[maxV][i]) ;
					fr = theFunction(XR) ;
					if (fr < values[maxV]) {
						for (i = 0; i < ncoords; i++) simplex[maxV][i] = XR[i] ;
						values[maxV] = fr ;
					}
					else {
						// If contraction also fails, every vertex except the best is pulled
						// halfway toward it and re-evaluated.
						for (i = 0; i <= ncoords; i++) {
							if (i == minV) continue ;
							for (j = 0; j < ncoords; j++) {
								simplex[i][j] = simplex[minV][j] + BETA * (simplex[i][j] - simplex[minV][j]) ;
								values[i] = theFunction(simplex[i]) ;
								steps++ ;
							}
						}
					}

				}

			} 	

			// minV comes from the ranking at the top of the last iteration, which ran before any
			// vertex moved, so it still names the best vertex.
			double[] XMIN = new double[ncoords] ;

			for (i = 0; i < ncoords; i++) XMIN[i] = simplex[minV][i] ;

			return XMIN ;
		}
	
	}

	/// <summary>
	/// Fits a polynomial of degree N to the pairs (X[i], Y[i]) by least squares. A point holds the
	/// coefficients from the constant term upward.
	/// </summary>
	class PolynomialFit : SimplexMinimum {
		public double[] X = null ;
		public double[] Y = null ;
		public int N = 0 ;

		public override double theFunction(double[] point)	{
			double res = 0.0 ;
			double yval ;

			// Horner evaluation starting from the highest coefficient; coefficients {1, 2} at x =
			// 3 give 2·3 + 1 = 7. Y needs at least X.Length entries.
			for (int i = 0; i < X.Length; i++) {
				yval = point[point.Length-1] ;
				for (int j = point.Length - 2; j >= 0; j--) yval = yval * X[i] + point[j] ;
				yval = yval - Y[i] ;
				res += yval * yval ; 
			}
			
			return res ;
		}

		public double[] findBestFit() {
			// Builds N+2 vertices of N+1 coefficients. Vertex 0 is all zeros, and vertex i+1 sets
			// only coefficient i, to ymax / xmax^i. For example, ymax = 10, xmax = 2 and N = 2
			// give 10, 5 and 2.5.
			simplex = new double[N + 2][] ;
			for (int i = 0; i < N + 2; i++) simplex[i] = new double[N + 1] ;

			double xmax = 0 ;
			for (int i = 0; i < X.Length; i++) {
				double a = Math.Abs(X[i]) ;
				if (a > xmax) xmax = a ;
			} 
			double ymax = 0 ;
			for (int i = 0; i < Y.Length; i++) {
				double a = Math.Abs(Y[i]) ;
				if (a > ymax) ymax = a ;
			}

			// Keeps the division below defined when every X is zero.
			if (xmax == 0) xmax = 1.0 ;

			for (int i = 0; i < N + 1; i++) {
				simplex[i+1][i] = ymax ;
				ymax = ymax / xmax ;
			}

			return findMinimum() ;

		}
	}

	/// <summary>
	/// Small test problem whose minimum is at 0, started from the one-dimensional simplex 1.0 and
	/// 1.2.
	/// </summary>
	class TestParabola : SimplexMinimum {
		public override double theFunction(double[] point)	{
			return point[0]*point[0] ;
		}
		
		public double[] findBestFit() {
			simplex = new double[2][] ;
			simplex[0] = new double[ 1] ;
			simplex[1] = new double[ 1] ;
			
			simplex[0][0] = 1.0 ;
			simplex[1][0] = 1.2 ;

			return findMinimum() ;

		}


	}

	/// <summary>
	/// Two-dimensional counterpart with its minimum at the origin, started from a right-angle
	/// triangle of side 0.1 at (1, 1).
	/// </summary>
	class TestParaboloid : SimplexMinimum {
		public override double theFunction(double[] point)	{
			return point[0]*point[0] + point[1]*point[1] ;
		}
		
		public double[] findBestFit() {
			simplex = new double[3][] ;

			simplex[0] = new double[] { 1.0, 1.0 } ;
			simplex[1] = new double[] { 1.1, 1.0 } ;
			simplex[2] = new double[] { 1.0, 1.1 } ;

			return findMinimum() ;

		}


	}

	/// <summary>
	/// Fits six parameters, the parallel and comparison resistors plus coefficients A to D, so that
	/// countsToCelsius maps each counts value to its measured temperature.
	/// </summary>
	class SteinhartHartFit : SimplexMinimum {
		public double[] counts = null ;
		public double[] temperature = null ;
		public double unitCount = 0x8000 ;
		
		public const int parallelResistorIdx =  0 ;
		public const int comparisonResistorIdx =  1 ;
		public const int ntcAidx =  2 ;
		public const int ntcBidx =  3 ;
		public const int ntcCidx =  4 ;
		public const int ntcDidx =  5 ;
		public const int NUMPARAMS = 6 ;
		
		private double parallelResistor ;
		private double comparisonResistor ;
		private double ntcA ;
		private double ntcB ;
		private double ntcC ;
		private double ntcD ;

		private double parallelResistorStd = 0.2f ;
		private double comparisonResistorStd = 0.2f ;
		private double ntcAstd = 33.539908472448587e-4 ;
		private double ntcBstd = 2.578877320047468e-4 ;
		private double ntcCstd = 2.5364809062011773e-6 ;
		private double ntcDstd = 5.3216393069988044e-08 ;

		/// <summary>
		/// FLOAT_COUNT switches to a counts scale of 1 instead of 0x8000, other starting resistor
		/// values and tighter limits. findBestFit later overrides epsilon and epsilonSteps again,
		/// so only maximumSteps from here takes effect.
		/// </summary>
		public SteinhartHartFit(bool FLOAT_COUNT ) {
			if (FLOAT_COUNT) {
				unitCount = 1 ;
				parallelResistorStd = 1.1885000467300415 ;
				comparisonResistorStd = 0.43474000692367554 ;
				epsilon = 1e-6 ;
				epsilonSteps = 1000 ;
				maximumSteps = 20000 ;
			}
		}

		/// <summary>
		/// Uses the fixed default coefficients, not the fitted ones, and serves only the bisection
		/// in SteinhartHartInverse.
		/// </summary>
		private float resistanceToCelsius(float r) {
			if (r <= 0) return (float)(1e6 * (1.0 - r)) ;
			double res = Math.Log(r) ;
			double res1 = ntcDstd ;
			res1 = res1 * res + ntcCstd ;
			res1 = res1 * res + ntcBstd ;
			res1 = res1 * res + ntcAstd ;
			res1 = 1 / res1 - 273.15 ;
			return (float)res1 ;			
		}
		
		public float countsToCelsius(float counts) {
			// Counts are scaled to a resistance against the comparison resistor, and a nonzero
			// parallel resistor is then removed with 1/R = 1/xr − 1/Rp. Non-positive results
			// return 1e6·(1 − xr), e.g. 1e6 for xr = 0, so such a parameter set gives a huge
			// squared error.
			double xr = counts / unitCount * comparisonResistor ;
			if (parallelResistor != 0) {
				xr = 1 / xr - 1 / parallelResistor ;
				xr = 1 / xr ;
			}
			if (xr <= 0) return (float)(1e6 * (1 - xr)) ;
			// Horner form of 1/T = A + B·ln R + C·ln²R + D·ln³R, with T in kelvin.
			double res = Math.Log(xr) ;
			double res1 = ntcD ;
			res1 = res1 * res + ntcC ;
			res1 = res1 * res + ntcB ;
			res1 = res1 * res + ntcA ;
			res1 = 1 / res1 - 273.15 ;
			return (float)res1 ;
		}

		/// <summary>
		/// The point is written into the coefficient fields first because countsToCelsius reads
		/// them. The result is the sum of squared temperature errors.
		/// </summary>
		public override double theFunction(double[] point) {
			parallelResistor = point[parallelResistorIdx] ;
			comparisonResistor = point[comparisonResistorIdx] ;
			ntcA = point[ntcAidx] ;
			ntcB = point[ntcBidx] ;
			ntcC = point[ntcCidx] ;
			ntcD = point[ntcDidx] ;

			double res = 0.0 ;
			double Tclc ;
			
			for (int i = 0; i < counts.Length; i++) {
				Tclc = countsToCelsius((float)counts[i]) ;
				Tclc -= temperature[i] ;
				Tclc *= Tclc ;
				res += Tclc ;
			}

			return res ;
		}

		// temperature to resistance by dichotomy over the resistance range [0.01; 100]
		private float SteinhartHartInverse(float t) {
			// Assumes temperature falls as resistance rises, so a midpoint that is too cold lowers
			// the upper bound. About 27 halvings bring the width under 1e-6.
			double T, Tmax = 100, Tmin = 0.01 ;
			while (Tmax - Tmin > 0.000001) {
				T = (Tmax + Tmin) / 2 ;
				if (resistanceToCelsius((float)T) < t) Tmax = T ;
				else Tmin = T ;
			}
			 
			return (float)((Tmax + Tmin) / 2) ;
		}

		// calculate parallelResistor and comparisonResistor based on max and min counts values
		private void recalcStartCoefficient() {
			double minCounts = double.MaxValue, tmin = double.MaxValue ;
			double maxCounts = double.MinValue, tmax = double.MinValue;

			for (int i = 0; i < counts.Length; i++) {
				if (minCounts > counts[i]) {
					minCounts = counts[i] ; tmin = temperature[i] ;
				}
				if (maxCounts < counts[i]) {
					maxCounts = counts[i] ; tmax = temperature[i] ;
				}
			}

			// Converts the temperatures at the extreme counts to resistances with the default
			// coefficients.
			double r1 = SteinhartHartInverse((float)tmin) ;
			double r2 = SteinhartHartInverse((float)tmax) ;

			// Solves −1/r = −(unitCount/counts)·k1 + k2 for the min and max counts. This is the
			// countsToCelsius relation with k1 = 1/comparisonResistor and k2 = 1/parallelResistor.
			// Needs two distinct counts values, otherwise the denominator is zero.
			double k1 = (-1/r1-(-1/r2))/(-unitCount/minCounts-(-unitCount/maxCounts)) ;
			double k2 = unitCount/minCounts*k1+(-1/r1) ;

			comparisonResistor = 1/k1 ;
			parallelResistor = 1/k2 ;
		}

		public double[] findBestFit() {
			recalcStartCoefficient() ;
			
			simplex = new double[NUMPARAMS+1][] ;

			int i ;
			// Every vertex starts at the estimated resistors and default coefficients. Vertex 1
			// raises both resistors by 10%, and vertices 2 to 6 each raise one of parameters 1 to
			// 5, so parameter 1 is varied twice and parameter 0 only together with it.
			for (i = 0; i <= NUMPARAMS; i++) {
				simplex[i] = new double[NUMPARAMS] ;
				simplex[i][parallelResistorIdx] =  parallelResistor;
				simplex[i][comparisonResistorIdx] =  comparisonResistor;
				simplex[i][ntcAidx] =  ntcAstd;
				simplex[i][ntcBidx] =  ntcBstd;
				simplex[i][ntcCidx] =  ntcCstd;
				simplex[i][ntcDidx] =  ntcDstd;
			}

			simplex[1][parallelResistorIdx] *= 1.1 ;
			simplex[1][comparisonResistorIdx] *= 1.1 ;
			
			for (i = 2; i <= NUMPARAMS; i++) simplex[i][i - 1] *= 1.1 ;

			// With epsilonSteps = 0, two consecutive iterations with a spread under 1e-9 end the
			// search.
			epsilon = 1e-9 ;
			epsilonSteps = 0 ;
			return findMinimum() ;
		}
	}
}
