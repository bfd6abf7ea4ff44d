/*
 * Holds one GPS RATIONAL tag both as its raw 24 bytes and as the GPSRational they decode to. The
 * constructor decodes the bytes once through imethod_24. After that, the bytes, the value and the
 * modified flag change only through their own setters, and none of them updates another. method_5
 * is a typed read of the stored value.
 */
namespace Exif
{
    /// <summary>
    /// A GPS tag of type RATIONAL (GPSLatitude, id 2, or GPSLongitude, id 4): its 24 bytes, the
    /// GPSRational they encode and a flag set when the value is modified.
    /// </summary>
    public sealed class GPSRATIONALExifTag : Interface0, Interface1
    {
        private int id;
        private string name;
        private string description;
        private byte[] bytes;
        private object value;
        private bool modified;

        public GPSRATIONALExifTag(int id, string name, string description, byte[] bytes)
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.bytes = bytes;
            // Decoding here means imethod_22 holds a GPSRational from the start, which is what
            // method_5 casts to.
            this.value = this.imethod_24(bytes);
        }

        public bool imethod_0()
        {
            return this.modified;
        }

        public void imethod_1(bool modified)
        {
            this.modified = modified;
        }

        public byte[] imethod_2()
        {
            return this.bytes;
        }

        public void imethod_3(byte[] bytes)
        {
            // Replaces only the bytes: value is not decoded again, so keeping bytes and value in
            // step is up to the caller, through imethod_5.
            this.bytes = bytes;
        }

        public void imethod_5(object value)
        {
            this.value = value;
        }

        public int imethod_12()
        {
            return this.id;
        }

        public string imethod_15()
        {
            return "RATIONAL";
        }

        public string imethod_16()
        {
            return this.name;
        }

        public string imethod_20()
        {
            return this.description;
        }

        public object imethod_22()
        {
            return this.value;
        }

        /// <summary>
        /// The GPSRational that 24 bytes encode: the inverse of GPSRational.smethod_0.
        /// </summary>
        public GPSRational imethod_24(byte[] bytes)
        {
            uint[] values = new uint[6];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each group of 4 bytes is a little-endian uint; for example, bytes 04 03 02 01
                // give values[0] = 0x01020304. Fewer than 24 bytes leave the last values 0, and
                // more than 24 throw IndexOutOfRangeException.
                values[i / 4] |= ((uint)bytes[i]) << (8 * (i % 4));
            }
            return new GPSRational(new URational(values[0], values[1]), new URational(values[2], values[3]), new URational(values[4], values[5]));
        }

        public GPSRational method_5()
        {
            // Throws InvalidCastException if imethod_5 stored anything other than a GPSRational.
            return (GPSRational)this.imethod_22();
        }
    }
}
