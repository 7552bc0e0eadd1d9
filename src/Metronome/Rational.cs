/*
 * Represents a fraction of two longs, kept in lowest terms with a positive denominator. Because
 * that form is unique for each value, Equals, CompareTo and GetHashCode agree. The arithmetic
 * methods build new instances, while the set methods overwrite this one in place. The plus method
 * can return one of its operands itself, so mutating a result can change an input.
 */
using System;
namespace Metronome
{

    //Rational number.
    public class Rational : IComparable
    {
        private long num;
        private long den;

        /// <summary>
        /// plus compares against this value to return early when either operand is zero.
        /// </summary>
        public static Rational zero = new Rational(0, 1);

        public Rational(long numerator)
            : this(numerator, 1)
        {
        }

        /// <summary>
        /// Example: (6, -4) has a gcd of 2, which gives 3/-2, and the sign flip then gives -3/2. A
        /// denominator of 0 with a nonzero numerator becomes 1/0, and (0, 0) throws
        /// DivideByZeroException.
        /// </summary>
        public Rational(long numerator, long denominator)
        {
            long g = gcd(numerator, denominator);
            num = numerator / g;
            den = denominator / g;

            //The denominator is traditionally positive, so we correct the signs.
            if (den < 0)
            {
                den = -den;
                num = -num;
            }
        }

        public long Numerator
        {
            get
            {
                return num;
            }
        }

        public long Denominator
        {
            get
            {
                return den;
            }
        }

        public double toDouble()
        {
            return (double)num / (double)den;
        }

        public override string ToString()
        {
            if (den == 1)
            {
                return num + "";
            }
            else
            {
                return num + "/" + den;
            }
        }

        public int CompareTo(object o)
        {
            Rational r = (Rational)o;
            // Cross-multiplying keeps the order correct because both denominators are positive.
            long a = num * r.den;
            long b = den * r.num;
            if (a < b) { return -1; }
            if (a > b) { return 1; }
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(Rational))
            {
                return false;
            }
            return CompareTo(obj) == 0;
        }

        public override int GetHashCode()
        {
            // Equal values have the same reduced form, so they produce the same string and hash.
            return ToString().GetHashCode();
        }

        //This method is related to the Stern-Brocot tree.  It returns the mediant of
        //two rational numbers: the sums of their numerators over the sums of their denominators.
        public static Rational mediant(Rational r, Rational s)
        {
            return new Rational(r.num + s.num, r.den + s.den);
        }

        /// <summary>
        /// Euclid's algorithm on absolute values; the result is never negative. Example: gcd(12,
        /// 18) goes to gcd(18, 12), then gcd(12, 6), then gcd(6, 0), which is 6.
        /// </summary>
        private static long gcd(long m, long n)
        {
            if (m < 0) { m = -m; }
            if (n < 0) { n = -n; }

            if (0 == n)
            {
                return m;
            }
            else
            {
                return gcd(n, m % n);
            }
        }

        private static long lcm(long m, long n)
        {
            if (m < 0) { m = -m; }
            if (n < 0) { n = -n; }
            // Dividing before multiplying keeps the intermediate value small. Example: lcm(4, 6) =
            // 4 * (6 / 2) = 12.
            return m * (n / gcd(m, n));
        }



        //The following are methods that return new rationals.
        public Rational times(Rational b)
        {
            Rational a = this;
            // Cross-reduces before multiplying so the products stay small. Example: for (2/3) *
            // (9/4), 2/4 reduces to 1/2 and 9/3 to 3/1, giving 3/2.
            Rational a_div_b = new Rational(a.num, b.den);
            Rational b_div_a = new Rational(b.num, a.den);
            return new Rational(a_div_b.num * b_div_a.num, a_div_b.den * b_div_a.den);
        }

        public Rational plus(long b)
        {
            return plus(new Rational(b));
        }

        public Rational plus(Rational b)
        {
            Rational a = this;

            if (a.Equals(zero))
            {
                // Returns the operand itself, not a copy.
                return b;
            }
            if (b.Equals(zero))
            {
                return a;
            }
            // Common factors are taken out of the numerators and denominators before multiplying.
            // Example: 2/3 + 4/5 has a numerator gcd of 2 and a denominator gcd of 1. That gives 1
            // * 5 + 2 * 3 = 11 over lcm 15, and multiplying the numerator by 2 gives 22/15.
            long numGcd = gcd(a.num, b.num);
            long denGcd = gcd(a.den, b.den);

            Rational sum = new Rational(a.num / numGcd * (b.den / denGcd) + (b.num / numGcd) * (a.den / denGcd), lcm(a.den, b.den));
            sum.num *= numGcd;
            return sum;
        }

        public Rational negate()
        {
            return new Rational(-num, den);
        }


        public Rational minus(Rational b)
        {
            Rational a = this;
            return a.plus(b.negate());
        }

        public Rational reciprocal()
        {
            // The reciprocal of zero comes out as 1/0, with no exception.
            return new Rational(den, num);
        }

        public Rational divides(Rational b)
        {
            Rational a = this;
            return a.times(b.reciprocal());
        }

        public long toLong()
        {
            // Integer division truncates toward zero, so -7/2 gives -3.
            return num / den;
        }

        public int toInt()
        {
            return (int)(num / den);
        }


        //The following are set-methods.  They return this object, just set to their arguments
        public Rational set(long val)
        {
            // Setting the denominator to 1 keeps the value in lowest terms.
            num = val;
            den = 1;
            return this;
        }

        public Rational set(Rational other)
        {
            // The source fields are already reduced, so copying them keeps the invariant.
            num = other.num;
            den = other.den;
            return this;
        }
    }
}
