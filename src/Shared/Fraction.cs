/*
 * Stores a fraction as numerator and denominator without reducing it, so ToString keeps the
 * written form. Equals, the operators and the hash code compare by value.
 */
using System;

namespace Telrovik.Shared
{
    /// <summary>
    /// Bruch als Anteil, z.B. 1/3. Zwei Brüche sind gleich, wenn sie denselben Wert haben (1/3 == 2/6).
    /// </summary>
    [Serializable]
    public struct Fraction : IEquatable<Fraction>
    {
        public Fraction(int numerator, int denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public int Numerator { get; set; }

        public int Denominator { get; set; }

        public bool Equals(Fraction other)
        {
            // Cross-multiplies in long so that the product of two ints cannot overflow. The zero
            // check keeps 0/0 from equalling 1/2 (0*2 == 1*0), while every fraction with
            // denominator 0 equals every other one.
            return (long)Numerator * other.Denominator == (long)other.Numerator * Denominator
                   && (Denominator == 0) == (other.Denominator == 0);
        }

        public override bool Equals(object obj) => obj is Fraction other && Equals(other);

        public override int GetHashCode()
        {
            if (Denominator == 0)
            {
                return 0;
            }

            // Reduces by the gcd and moves the sign to the numerator, so 2/-6 and -1/3 both hash
            // as (-1, 3), and 0/5 hashes as (0, 1).
            var gcd = Gcd(Math.Abs(Numerator), Math.Abs(Denominator));
            var sign = Denominator < 0 ? -1 : 1;
            return HashCode.Combine(sign * Numerator / gcd, sign * Denominator / gcd);
        }

        public static bool operator ==(Fraction left, Fraction right) => left.Equals(right);

        public static bool operator !=(Fraction left, Fraction right) => !left.Equals(right);

        public override string ToString() => $"{Numerator}/{Denominator}";

        private static int Gcd(int a, int b) => b == 0 ? a : Gcd(b, a % b);
    }
}
