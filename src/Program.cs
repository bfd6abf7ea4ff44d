using System;
using System.Windows.Forms;

/// <summary>
/// The start: opens the Edit Tag dialog on the tag given by the arguments
/// ID NAME DESCRIPTION DEG MIN SEC, the last three EXIF rationals written "n/d".
/// </summary>
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length < 6)
        {
            Console.WriteLine("usage: EditTag.exe ID NAME DESCRIPTION DEG MIN SEC (for example: 2 GPSLatitude \"North or south latitude\" 12/1 30/1 36/1)");
            return;
        }
        byte[] bytes = Exif.GPSRational.smethod_0(Exif.URational.smethod_4(args[3]), Exif.URational.smethod_4(args[4]), Exif.URational.smethod_4(args[5]));
        FormModifyGPSRATIONALTag form = new FormModifyGPSRATIONALTag();
        form.gpsrationalexifTag_0 = new Exif.GPSRATIONALExifTag(int.Parse(args[0]), args[1], args[2], bytes);
        if (form.ShowDialog() == DialogResult.OK)
        {
            Exif.GPSRational value = form.gpsrationalexifTag_0.method_5();
            Console.WriteLine(form.gpsrationalexifTag_0.imethod_0());
            Console.WriteLine(value.method_0().method_0() + " " + value.method_2().method_0() + " " + value.method_4().method_0());
            Console.WriteLine(BitConverter.ToString(form.gpsrationalexifTag_0.imethod_2()));
        }
    }
}
