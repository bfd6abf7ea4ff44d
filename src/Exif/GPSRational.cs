namespace Exif
{
    /// <summary>
    /// A GPS position part (latitude or longitude) as three rationals: degrees, minutes, seconds.
    /// </summary>
    public sealed class GPSRational
    {
        private URational degrees;
        private URational minutes;
        private URational seconds;

        public GPSRational(URational degrees, URational minutes, URational seconds)
        {
            this.degrees = degrees;
            this.minutes = minutes;
            this.seconds = seconds;
        }

        public URational method_0()
        {
            return this.degrees;
        }

        public URational method_2()
        {
            return this.minutes;
        }

        public URational method_4()
        {
            return this.seconds;
        }

        /// <summary>
        /// The tag's 24-byte EXIF value: each rational as its numerator then its denominator,
        /// 4-byte unsigned little-endian.
        /// </summary>
        public static byte[] smethod_0(URational degrees, URational minutes, URational seconds)
        {
            uint[] values = new uint[] { degrees.numerator, degrees.denominator, minutes.numerator, minutes.denominator, seconds.numerator, seconds.denominator };
            byte[] buffer = new byte[24];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = (byte)(values[i / 4] >> (8 * (i % 4)));
            }
            return buffer;
        }
    }
}
