/*
 * Drives the Edit Tag dialog the way a user would, by finding its controls by name, setting their
 * text or clicking them, and reading the results back. The last two tests exercise the byte
 * encoding and TreeNodeEventArgs directly. Every dialog test starts from 12°30'36" unless it says
 * otherwise.
 */
using System.Reflection;
using System.Windows.Forms;
using Exif;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EditTagTests
{
    private static GPSRATIONALExifTag Tag(int id, string degrees, string minutes, string seconds)
    {
        // Builds the bytes the same way Program.Main does, from "n/d" strings, so the tag's value
        // is the one decoded from those bytes.
        return new GPSRATIONALExifTag(id, "GPSLatitude", "North or south latitude", GPSRational.smethod_0(URational.smethod_4(degrees), URational.smethod_4(minutes), URational.smethod_4(seconds)));
    }

    private static FormModifyGPSRATIONALTag Show(GPSRATIONALExifTag tag)
    {
        FormModifyGPSRATIONALTag form = new FormModifyGPSRATIONALTag();
        // The tag is set before Show is called, and the tests read the boxes as soon as Show
        // returns.
        form.gpsrationalexifTag_0 = tag;
        form.Show();
        return form;
    }

    private static Control Box(Form form, string name)
    {
        // Searching children recursively finds boxes inside nested containers, and [0] throws if
        // no control has the name.
        return form.Controls.Find(name, true)[0];
    }

    private static string[] Texts(Form form, params string[] names)
    {
        return System.Array.ConvertAll(names, name => Box(form, name).Text);
    }

    /// <summary>
    /// Three degree, minute and second boxes come first, then the three decimal boxes; every
    /// expected array below follows this order.
    /// </summary>
    private static readonly string[] AllBoxes = { "textBoxValue1", "textBoxValue2", "textBoxValue3", "digitTextBox1", "digitTextBox2", "digitTextBox3" };

    [Fact]
    public void Load_ShowsTheTagAndItsValueInAllThreeForms()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(2, "12/1", "30/1", "36/1")))
        {
            Assert.Equal(new[] { "GPSLatitude", "2", "RATIONAL", "North or south latitude" }, Texts(form, "textBoxName", "textBoxTagId", "textBoxType", "textBoxDescription"));
            // 36 seconds is 0.6 minutes, giving 30.6 minutes, and 30.6 minutes is 0.51 degrees,
            // giving 12.51 degrees.
            Assert.Equal(new[] { "12", "30", "36", "12", "30.6", "12.51" }, Texts(form, AllBoxes));
        }
    }

    [Fact]
    public void RadioButtons_MakeExactlyOneFormEditable()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(2, "12/1", "30/1", "36/1")))
        {
            string[] radios = { "radioButton2", "radioButton3", "radioButton1" };
            // Each row follows AllBoxes: radioButton2 enables digitTextBox1 and digitTextBox2,
            // radioButton3 enables only digitTextBox3, and radioButton1 enables the three degree,
            // minute and second boxes.
            bool[][] enabled = { new[] { false, false, false, true, true, false }, new[] { false, false, false, false, false, true }, new[] { true, true, true, false, false, false } };
            for (int i = 0; i < radios.Length; i++)
            {
                ((RadioButton)Box(form, radios[i])).Checked = true;
                Assert.Equal(enabled[i], System.Array.ConvertAll(AllBoxes, name => Box(form, name).Enabled));
            }
        }
    }

    [Fact]
    public void EditingDegreesMinutesSeconds_DropsLeadingZerosAndUpdatesTheOtherForms()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(2, "12/1", "30/1", "36/1")))
        {
            Box(form, "textBoxValue1").Text = "045";
            // The new whole degrees carry through to the decimal degrees: 45 + 0.51 = 45.51.
            Assert.Equal(new[] { "45", "30", "36", "45", "30.6", "45.51" }, Texts(form, AllBoxes));
        }
    }

    [Fact]
    public void EditingDecimalMinutes_SplitsThemIntoMinutesAndSeconds()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(2, "12/1", "30/1", "36/1")))
        {
            ((RadioButton)Box(form, "radioButton2")).Checked = true;
            Box(form, "digitTextBox2").Text = "15.5";
            // 15.5 minutes become 15 minutes and 30 seconds. The decimal degrees are expected in
            // double.ToString form, so the check does not depend on a hand-written rounding.
            Assert.Equal(new[] { "12", "15", "30", "12", "15.5", (12 + 15.5 / 60).ToString() }, Texts(form, AllBoxes));
        }
    }

    [Fact]
    public void EditingDecimalDegrees_SplitsThemIntoDegreesMinutesAndSeconds()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(4, "12/1", "30/1", "36/1")))
        {
            ((RadioButton)Box(form, "radioButton3")).Checked = true;
            Box(form, "digitTextBox3").Text = "45.5";
            // 45.5 degrees become 45 degrees and 0.5 × 60 = 30 minutes, with 0 seconds left.
            Assert.Equal(new[] { "45", "30", "0", "45", "30", "45.5" }, Texts(form, AllBoxes));
        }
    }

    [Fact]
    public void Ok_WritesTheEditedBytesValueAndFlag()
    {
        GPSRATIONALExifTag tag = Tag(2, "12/1", "30/1", "36/1");
        using (FormModifyGPSRATIONALTag form = Show(tag))
        {
            Box(form, "digitTextBox3").Text = "45.5";
            ((Button)Box(form, "buttonOk")).PerformClick();
        }
        Assert.True(tag.imethod_0());
        // The values come back as 45/1, 30/1 and 0/1000; the bytes E8 03 are 1000 little-endian,
        // the denominator that URational.smethod_2 uses.
        Assert.Equal(new byte[] { 45, 0, 0, 0, 1, 0, 0, 0, 30, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0xE8, 3, 0, 0 }, tag.imethod_2());
        Assert.Equal(new[] { 45.0, 30.0, 0.0 }, new[] { tag.method_5().method_0().method_0(), tag.method_5().method_2().method_0(), tag.method_5().method_4().method_0() });
        using (FormModifyGPSRATIONALTag form = Show(tag))
        {
            // Reopens the same tag and types a decimal minute value; the stored minutes are
            // expected to keep the fraction, 30.5.
            Box(form, "textBoxValue2").Text = "30.5";
            ((Button)Box(form, "buttonOk")).PerformClick();
        }
        Assert.Equal(30.5, tag.method_5().method_2().method_0());
    }

    [Theory]
    [InlineData("36/1")]
    [InlineData("98/3")]
    public void Ok_WithoutEdits_LeavesTheTagAndItsFlag(string seconds)
    {
        // 98/3 seconds has no finite decimal form (32.666…). Assert.Same checks that the very same
        // array and object remain after OK, not just equal ones.
        GPSRATIONALExifTag tag = Tag(2, "52/1", "4/1", seconds);
        byte[] bytes = tag.imethod_2();
        object value = tag.imethod_22();
        using (FormModifyGPSRATIONALTag form = Show(tag))
        {
            ((Button)Box(form, "buttonOk")).PerformClick();
        }
        Assert.False(tag.imethod_0());
        Assert.Same(bytes, tag.imethod_2());
        Assert.Same(value, tag.imethod_22());
    }

    [Theory]
    [InlineData(2, "95", "90")]
    [InlineData(4, "95", "95")]
    [InlineData(4, "200", "180")]
    [InlineData(3, "200", "180")]
    public void Degrees_AreBoundedAt90ForId2And180Otherwise(int id, string typed, string shown)
    {
        // Id 2 is bounded at 90 degrees and every other id at 180; 95 under id 4 is within bounds
        // and stays.
        using (FormModifyGPSRATIONALTag form = Show(Tag(id, "12/1", "30/1", "36/1")))
        {
            Box(form, "textBoxValue1").Text = typed;
            // The bound shows both in the box typed into and in the matching decimal box.
            Assert.Equal(new[] { shown, shown }, Texts(form, "textBoxValue1", "digitTextBox1"));
            Box(form, "digitTextBox3").Text = typed;
            Assert.Equal(shown, Box(form, "digitTextBox3").Text);
        }
    }

    [Fact]
    public void MinutesAndSeconds_AreClampedAt60()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(2, "12/1", "30/1", "36/1")))
        {
            Box(form, "textBoxValue2").Text = "75";
            Box(form, "textBoxValue3").Text = "61.5";
            // Values above 60 are clamped to 60, including fractional ones such as 61.5.
            Assert.Equal(new[] { "60", "60" }, Texts(form, "textBoxValue2", "textBoxValue3"));
            Box(form, "digitTextBox2").Text = "70";
            Assert.Equal("60", Box(form, "digitTextBox2").Text);
        }
    }

    private static bool Accepts(Control box, char key)
    {
        KeyPressEventArgs e = new KeyPressEventArgs(key);
        // OnKeyPress is protected, so reflection raises it as a typed key would; Handled set to
        // true means the box refused the key.
        typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
        return !e.Handled;
    }

    [Fact]
    public void KeyFilters_AllowDigitsBackspaceAndOneSeparatorWhereDecimalsAreAllowed()
    {
        using (FormModifyGPSRATIONALTag form = Show(Tag(2, "12/1", "30/1", "36/1")))
        {
            foreach (string name in new[] { "textBoxValue1", "digitTextBox1" })
            {
                Control box = Box(form, name);
                // Degree boxes take whole numbers only, so the separator is refused.
                Assert.Equal(new[] { true, true, false, false }, new[] { Accepts(box, '7'), Accepts(box, '\b'), Accepts(box, '.'), Accepts(box, 'a') });
            }
            foreach (string name in new[] { "textBoxValue2", "textBoxValue3", "digitTextBox2", "digitTextBox3" })
            {
                Control box = Box(form, name);
                box.Text = "1";
                Assert.Equal(new[] { true, true, true, false }, new[] { Accepts(box, '7'), Accepts(box, '\b'), Accepts(box, '.'), Accepts(box, 'a') });
                box.Text = "1.5";
                // Once a '.' is present a second one is refused, while backspace still goes
                // through.
                Assert.Equal(new[] { false, true }, new[] { Accepts(box, '.'), Accepts(box, '\b') });
            }
        }
    }

    [Fact]
    public void Bytes_RoundTripThroughTheLittleEndianRationals()
    {
        // 0x01020304 has four different bytes, so the byte order shows in the output.
        // smethod_2(59.9999) rounds 59999.9 to 60000, giving 60000/1000.
        byte[] bytes = GPSRational.smethod_0(new URational(0x01020304, 1), URational.smethod_4("59/1"), URational.smethod_2(59.9999));
        Assert.Equal(new byte[] { 4, 3, 2, 1, 1, 0, 0, 0 }, new System.ArraySegment<byte>(bytes, 0, 8));
        // The tag is only a way to call imethod_24; its own value plays no part.
        GPSRational value = Tag(4, "0/1", "0/1", "0/1").imethod_24(bytes);
        // 0x01020304 as a double is 16909060, and 60000/1000 reads back as 60.
        Assert.Equal(new[] { 0x01020304, 59.0, 60.0 }, new[] { value.method_0().method_0(), value.method_2().method_0(), value.method_4().method_0() });
    }

    [Fact]
    public void TreeNodeEventArgs_ReportsTheNodeItsItemAndTheItemsName()
    {
        NodeItem item = new NodeItem("GPS");
        TreeNode node = new TreeNode("GPS") { Tag = item };
        TreeNodeEventArgs e = new TreeNodeEventArgs(node);
        // The event arguments report the node they were built with, the NodeItem held in its Tag,
        // and the name that item was created with.
        Assert.Same(node, e.GetNode());
        Assert.Same(item, e.GetItem());
        Assert.Equal("GPS", e.GetItemName());
    }
}
