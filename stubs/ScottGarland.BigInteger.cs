// Replacement for ScottGarland.BigInteger: whole numbers of any size, handing the arithmetic on to System.Numerics.BigInteger.
using System;

namespace ScottGarland
{
    public struct BigInteger : IComparable<BigInteger>
    {
        readonly System.Numerics.BigInteger value;

        BigInteger(System.Numerics.BigInteger value) { this.value = value; }
        public BigInteger(long number) { value = number; }
        public BigInteger(string digits) { value = System.Numerics.BigInteger.Parse(digits, System.Globalization.CultureInfo.InvariantCulture); }

        public static implicit operator BigInteger(int value) { return new BigInteger(value); }
        public static implicit operator BigInteger(long value) { return new BigInteger(value); }

        public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.value + b.value); }
        public static BigInteger operator -(BigInteger a, BigInteger b) { return new BigInteger(a.value - b.value); }
        public static BigInteger operator -(BigInteger a) { return new BigInteger(-a.value); }
        public static BigInteger operator *(BigInteger a, BigInteger b) { return new BigInteger(a.value * b.value); }
        public static BigInteger operator /(BigInteger a, BigInteger b) { return new BigInteger(a.value / b.value); }
        public static BigInteger Multiply(BigInteger a, BigInteger b) { return a * b; }
        public static BigInteger Divide(BigInteger a, BigInteger b) { return a / b; }

        public static bool operator ==(BigInteger a, BigInteger b) { return a.value == b.value; }
        public static bool operator !=(BigInteger a, BigInteger b) { return a.value != b.value; }
        public static bool operator <(BigInteger a, BigInteger b) { return a.value < b.value; }
        public static bool operator <=(BigInteger a, BigInteger b) { return a.value <= b.value; }
        public static bool operator >(BigInteger a, BigInteger b) { return a.value > b.value; }
        public static bool operator >=(BigInteger a, BigInteger b) { return a.value >= b.value; }

        public static int ToInt32(BigInteger value) { return (int)value.value; }
        public static long ToInt64(BigInteger value) { return (long)value.value; }

        public int CompareTo(BigInteger other) { return value.CompareTo(other.value); }
        public override bool Equals(object obj) { return obj is BigInteger b && b.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
}
