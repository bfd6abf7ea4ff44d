using System;

namespace Exif
{
    /// <summary>
    /// An EXIF unsigned rational: a uint numerator over a uint denominator.
    /// </summary>
    public sealed class URational
    {
        internal uint numerator;
        internal uint denominator;

        public URational(uint numerator, uint denominator)
        {
            this.numerator = numerator;
            this.denominator = denominator;
        }

        public double method_0()
        {
            return ((double)this.numerator) / this.denominator;
        }

        /// <summary>
        /// The rational for a non-negative value, such as fractional seconds, over a fixed
        /// denominator of 1000.
        /// </summary>
        public static URational smethod_2(double value)
        {
            return new URational((uint)Math.Round(value * 1000.0), 1000);
        }

        /// <summary>
        /// Parses "numerator/denominator" text. A numerator with a decimal part, such as the
        /// dialog's "30.5/1", goes in through smethod_2.
        /// </summary>
        public static URational smethod_4(string text)
        {
            string[] parts = text.Split('/');
            uint numerator;
            if (!uint.TryParse(parts[0], out numerator))
            {
                return smethod_2(double.Parse(parts[0]) / uint.Parse(parts[1]));
            }
            return new URational(numerator, uint.Parse(parts[1]));
        }
    }
}
