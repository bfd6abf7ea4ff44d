/*
 * Edits a GPS rational Exif tag as an angle, shown in three linked forms: degrees/minutes/seconds
 * in textBoxValue1-3, whole degrees plus decimal minutes in digitTextBox1-2, and decimal degrees
 * in digitTextBox3. The radio buttons choose which group can be typed into. Each TextChanged
 * handler first filters and clamps its own box. Then, unless the updating flag is set, it converts
 * its group's values and rewrites all six boxes through one of the three Update methods. Load
 * fills the boxes from gpsrationalexifTag_0, and Ok reads only the degrees/minutes/seconds boxes,
 * writing them back to the tag when they differ from its current values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class FormModifyGPSRATIONALTag : Form
{
    /// <summary>
    /// Set while an Update method rewrites the six boxes, so the TextChanged events raised by those
    /// writes skip their own resync. Without it, the first write would start a resync from siblings
    /// not yet updated, and the handlers would recurse into each other.
    /// </summary>
    private bool updating;
    /// <summary>
    /// The tag being edited. Load reads it with no null check, so the caller assigns it before
    /// showing the form; Ok writes the new value back into this same object.
    /// </summary>
    public Exif.GPSRATIONALExifTag gpsrationalexifTag_0;
    private IContainer components;
    /// <summary>
    /// Upper bound for the degree boxes. The 90 and 180 that Load picks match the latitude and
    /// longitude ranges.
    /// </summary>
    private int maxDegrees = 180;
    private Label labelType;
    private TextBox textBoxType;
    private Button buttonCancel;
    private Button buttonOk;
    private Label labelName;
    private TextBox textBoxName;
    private Label labelTagId;
    private TextBox textBoxTagId;
    private Label labelDescription;
    private Label labelDescriptValue;
    private TextBox textBoxDescription;
    private GroupBox groupBox1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    /// <summary>
    /// Degrees/minutes/seconds group: whole degrees, minutes, and seconds that may carry a decimal
    /// part. Only this group feeds the Ok handler.
    /// </summary>
    private TextBox textBoxValue1;
    /// <summary>
    /// Whole degrees plus decimal minutes; digitTextBox3 alone holds decimal degrees.
    /// </summary>
    private TextBox digitTextBox1;
    private TextBox textBoxValue2;
    private TextBox textBoxValue3;
    private TextBox digitTextBox2;
    private TextBox digitTextBox3;

    public FormModifyGPSRATIONALTag()
    {
        this.InitializeComponent();
    }

    private void buttonOk_Click(object sender, EventArgs e)
    {
        Interface0 tag = this.gpsrationalexifTag_0;
        // Each box is compared with the tag's current part, formatted the same way, so pressing Ok
        // without edits leaves the tag untouched. Edits made in the other two modes still count,
        // because their sync writes the converted values into these three boxes.
        if ((this.textBoxValue1.Text != this.gpsrationalexifTag_0.method_5().method_0().method_0().ToString()) || ((this.textBoxValue2.Text != this.gpsrationalexifTag_0.method_5().method_2().method_0().ToString()) || (this.textBoxValue3.Text != this.gpsrationalexifTag_0.method_5().method_4().method_0().ToString())))
        {
            double result = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double.TryParse(this.textBoxValue1.Text, out result);
            double.TryParse(this.textBoxValue2.Text, out num2);
            double.TryParse(this.textBoxValue3.Text, out num3);
            // Degrees and minutes go in as "n/1" text, which smethod_4 also takes with a decimal
            // part, such as minutes of "30.5". Seconds may be fractional and go in as a double.
            byte[] buffer = Exif.GPSRational.smethod_0(Exif.URational.smethod_4(this.textBoxValue1.Text + "/1"), Exif.URational.smethod_4(this.textBoxValue2.Text + "/1"), Exif.URational.smethod_2(num3));
            // The packed bytes go to the tag, then through imethod_24 into a second setter, and
            // finally the tag is called with true.
            tag.imethod_3(buffer);
            tag.imethod_5(this.gpsrationalexifTag_0.imethod_24(buffer));
            tag.imethod_1(true);
        }
    }

    private void digitTextBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Whole-number field: only digits and backspace get through, so no sign or separator can
        // be typed.
        if (!char.IsDigit(e.KeyChar) && (e.KeyChar != '\b'))
        {
            e.Handled = true;
        }
    }

    private void digitTextBox1_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // Round-trips the text through int to drop leading zeros, so "007" becomes "7", then
            // caps it at maxDegrees. An empty box makes int.Parse throw, and the catch swallows
            // that. The resync below then gets 0 from TryParse and writes "0" back into the box.
            this.digitTextBox1.Text = int.Parse(this.digitTextBox1.Text).ToString();
            if (int.Parse(this.digitTextBox1.Text) > this.maxDegrees)
            {
                this.digitTextBox1.Text = this.maxDegrees.ToString();
            }
        }
        catch
        {
        }
        if (!this.updating)
        {
            double result = 0.0;
            double num2 = 0.0;
            this.updating = true;
            double.TryParse(this.digitTextBox1.Text, out result);
            double.TryParse(this.digitTextBox2.Text, out num2);
            this.UpdateFromDegreesMinutes(result, num2);
            this.updating = false;
        }
    }

    private void digitTextBox2_KeyPress(object sender, KeyPressEventArgs e)
    {
        string currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        // Lets through digits, backspace, and the first character of the current culture's decimal
        // separator, the last only while the box has none yet. This allows at most one separator
        // to be typed.
        if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != currencyDecimalSeparator.ToCharArray()[0]) || (this.digitTextBox2.Text.IndexOf(currencyDecimalSeparator) != -1)))
        {
            if (e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }

    private void digitTextBox2_TextChanged(object sender, EventArgs e)
    {
        string currencyDecimalSeparator;
        bool refresh = false;
        try
        {
            currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // Skips reformatting while the separator is first or last, as in "30." mid-typing.
            // Here double.Parse plus ToString would give "30" and erase the separator just typed,
            // so the sync waits for the next digit. An empty box also skips, since IndexOf gives
            // -1 and TextLength - 1 is -1, so clearing the box starts no sync.
            if ((this.digitTextBox2.Text.IndexOf(currencyDecimalSeparator) != 0) && (this.digitTextBox2.Text.IndexOf(currencyDecimalSeparator) != (this.digitTextBox2.TextLength - 1)))
            {
                this.digitTextBox2.Text = double.Parse(this.digitTextBox2.Text).ToString();
                // Decimal minutes are capped at 60.
                if (double.Parse(this.digitTextBox2.Text) > 60.0)
                {
                    this.digitTextBox2.Text = "60";
                }
                refresh = true;
            }
        }
        catch
        {
            // A parse failure still syncs, with TryParse falling back to 0 for this box.
            refresh = true;
        }
        if (refresh && !this.updating)
        {
            double result = 0.0;
            double num2 = 0.0;
            this.updating = true;
            double.TryParse(this.digitTextBox1.Text, out result);
            double.TryParse(this.digitTextBox2.Text, out num2);
            this.UpdateFromDegreesMinutes(result, num2);
            this.updating = false;
        }
    }

    private void digitTextBox3_KeyPress(object sender, KeyPressEventArgs e)
    {
        string currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != currencyDecimalSeparator.ToCharArray()[0]) || (this.digitTextBox3.Text.IndexOf(currencyDecimalSeparator) != -1)))
        {
            if (e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }

    private void digitTextBox3_TextChanged(object sender, EventArgs e)
    {
        string currencyDecimalSeparator;
        bool refresh = false;
        try
        {
            currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            if ((this.digitTextBox3.Text.IndexOf(currencyDecimalSeparator) != 0) && (this.digitTextBox3.Text.IndexOf(currencyDecimalSeparator) != (this.digitTextBox3.TextLength - 1)))
            {
                this.digitTextBox3.Text = double.Parse(this.digitTextBox3.Text).ToString();
                // Decimal degrees get the same cap as the whole-degree boxes.
                if (double.Parse(this.digitTextBox3.Text) > this.maxDegrees)
                {
                    this.digitTextBox3.Text = this.maxDegrees.ToString();
                }
                refresh = true;
            }
        }
        catch
        {
            refresh = true;
        }
        if (refresh && !this.updating)
        {
            double result = 0.0;
            this.updating = true;
            double.TryParse(this.digitTextBox3.Text, out result);
            this.UpdateFromDecimalDegrees(result);
            this.updating = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void FormModifyGPSRATIONALTag_Load(object sender, EventArgs e)
    {
        Interface1 tag = this.gpsrationalexifTag_0;
        // Tag id 2 caps degrees at 90; id 4, and any other id, keeps 180.
        if (tag.imethod_12() == 2)
        {
            this.maxDegrees = 90;
        }
        if (tag.imethod_12() == 4)
        {
            this.maxDegrees = 180;
        }
        this.textBoxName.Text = tag.imethod_16();
        this.textBoxTagId.Text = tag.imethod_12().ToString();
        this.textBoxType.Text = tag.imethod_15();
        // Fills the boxes only when the tag holds a value. The flag stops each box's TextChanged
        // from resyncing while its siblings still hold their old text.
        if (this.gpsrationalexifTag_0.imethod_22() != null)
        {
            this.updating = true;
            this.UpdateFromDegreesMinutesSeconds(this.gpsrationalexifTag_0.method_5().method_0().method_0(), this.gpsrationalexifTag_0.method_5().method_2().method_0(), this.gpsrationalexifTag_0.method_5().method_4().method_0());
            this.updating = false;
        }
        this.textBoxDescription.Text = tag.imethod_20();
        // Applies the enabled state for the checked radio button. radioButton1 is checked before
        // its CheckedChanged handler is attached, so that event never fires for the default;
        // without this call all six boxes would stay editable.
        this.radioButton3_CheckedChanged(null, null);
    }

    /// <summary>
    /// Designer layout: the three input rows sit under the tag info group, each below its radio
    /// button. Every input box gets both a KeyPress filter and a TextChanged sync handler. Ok and
    /// Cancel carry DialogResult values, so ShowDialog returns them.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelType = new Label();
        this.textBoxType = new TextBox();
        this.buttonCancel = new Button();
        this.buttonOk = new Button();
        this.labelName = new Label();
        this.textBoxName = new TextBox();
        this.labelTagId = new Label();
        this.textBoxTagId = new TextBox();
        this.labelDescription = new Label();
        this.labelDescriptValue = new Label();
        this.textBoxDescription = new TextBox();
        this.groupBox1 = new GroupBox();
        this.radioButton1 = new RadioButton();
        this.radioButton2 = new RadioButton();
        this.radioButton3 = new RadioButton();
        this.label1 = new Label();
        this.label2 = new Label();
        this.label3 = new Label();
        this.label4 = new Label();
        this.label5 = new Label();
        this.label6 = new Label();
        this.textBoxValue1 = new TextBox();
        this.digitTextBox1 = new TextBox();
        this.textBoxValue2 = new TextBox();
        this.textBoxValue3 = new TextBox();
        this.digitTextBox2 = new TextBox();
        this.digitTextBox3 = new TextBox();
        this.groupBox1.SuspendLayout();
        base.SuspendLayout();
        this.labelType.AutoSize = true;
        this.labelType.Location = new Point(0x11, 0x3e);
        this.labelType.Name = "labelType";
        this.labelType.Size = new Size(0x1f, 13);
        this.labelType.TabIndex = 0;
        this.labelType.Text = "Type";
        this.textBoxType.BackColor = SystemColors.Control;
        this.textBoxType.BorderStyle = BorderStyle.None;
        this.textBoxType.Location = new Point(0x7d, 0x3b);
        this.textBoxType.Name = "textBoxType";
        this.textBoxType.ReadOnly = true;
        this.textBoxType.Size = new Size(0xf8, 13);
        this.textBoxType.TabIndex = 1;
        this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Location = new Point(310, 0x112);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new Size(0x4b, 0x17);
        this.buttonCancel.TabIndex = 3;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonOk.DialogResult = DialogResult.OK;
        this.buttonOk.Location = new Point(0xd9, 0x112);
        this.buttonOk.Name = "buttonOk";
        this.buttonOk.Size = new Size(0x4b, 0x17);
        this.buttonOk.TabIndex = 4;
        this.buttonOk.Text = "Ok";
        this.buttonOk.UseVisualStyleBackColor = true;
        this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
        this.labelName.AutoSize = true;
        this.labelName.Location = new Point(0x11, 0x16);
        this.labelName.Name = "labelName";
        this.labelName.Size = new Size(0x39, 13);
        this.labelName.TabIndex = 0;
        this.labelName.Text = "Tag Name";
        this.textBoxName.BackColor = SystemColors.Control;
        this.textBoxName.BorderStyle = BorderStyle.None;
        this.textBoxName.Location = new Point(0x7d, 0x13);
        this.textBoxName.Name = "textBoxName";
        this.textBoxName.ReadOnly = true;
        this.textBoxName.Size = new Size(0xf8, 13);
        this.textBoxName.TabIndex = 1;
        this.labelTagId.AutoSize = true;
        this.labelTagId.Location = new Point(0x11, 0x2a);
        this.labelTagId.Name = "labelTagId";
        this.labelTagId.Size = new Size(0x26, 13);
        this.labelTagId.TabIndex = 0;
        this.labelTagId.Text = "Tag Id";
        this.textBoxTagId.BackColor = SystemColors.Control;
        this.textBoxTagId.BorderStyle = BorderStyle.None;
        this.textBoxTagId.Location = new Point(0x7d, 0x27);
        this.textBoxTagId.Name = "textBoxTagId";
        this.textBoxTagId.ReadOnly = true;
        this.textBoxTagId.Size = new Size(0xf8, 13);
        this.textBoxTagId.TabIndex = 1;
        this.labelDescription.AutoSize = true;
        this.labelDescription.Location = new Point(0x11, 0x52);
        this.labelDescription.Name = "labelDescription";
        this.labelDescription.Size = new Size(60, 13);
        this.labelDescription.TabIndex = 0;
        this.labelDescription.Text = "Description";
        this.labelDescriptValue.AutoSize = true;
        this.labelDescriptValue.Location = new Point(0x75, 0x81);
        this.labelDescriptValue.Name = "labelDescriptValue";
        this.labelDescriptValue.Size = new Size(0, 13);
        this.labelDescriptValue.TabIndex = 0;
        this.textBoxDescription.BackColor = SystemColors.Control;
        this.textBoxDescription.BorderStyle = BorderStyle.None;
        this.textBoxDescription.Location = new Point(0x7d, 0x4f);
        this.textBoxDescription.Name = "textBoxDescription";
        this.textBoxDescription.ReadOnly = true;
        this.textBoxDescription.Size = new Size(0xf8, 13);
        this.textBoxDescription.TabIndex = 1;
        this.groupBox1.Controls.Add(this.labelName);
        this.groupBox1.Controls.Add(this.labelType);
        this.groupBox1.Controls.Add(this.labelDescription);
        this.groupBox1.Controls.Add(this.textBoxType);
        this.groupBox1.Controls.Add(this.textBoxTagId);
        this.groupBox1.Controls.Add(this.textBoxDescription);
        this.groupBox1.Controls.Add(this.textBoxName);
        this.groupBox1.Controls.Add(this.labelTagId);
        this.groupBox1.Location = new Point(3, 1);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(0x187, 0x69);
        this.groupBox1.TabIndex = 5;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Tag Info";
        this.radioButton1.AutoSize = true;
        this.radioButton1.Checked = true;
        this.radioButton1.Location = new Point(12, 0x73);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.Size = new Size(0x9a, 0x11);
        this.radioButton1.TabIndex = 10;
        this.radioButton1.TabStop = true;
        this.radioButton1.Text = "Degrees/Minutes/Seconds";
        this.radioButton1.UseVisualStyleBackColor = true;
        this.radioButton1.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new Point(12, 0xa7);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.Size = new Size(0x67, 0x11);
        this.radioButton2.TabIndex = 10;
        this.radioButton2.Text = "Gps Coordinates";
        this.radioButton2.UseVisualStyleBackColor = true;
        this.radioButton2.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
        this.radioButton3.AutoSize = true;
        this.radioButton3.Location = new Point(12, 0xd8);
        this.radioButton3.Name = "radioButton3";
        this.radioButton3.Size = new Size(0x6a, 0x11);
        this.radioButton3.TabIndex = 10;
        this.radioButton3.Text = "Decimal Degrees";
        this.radioButton3.UseVisualStyleBackColor = true;
        this.radioButton3.CheckedChanged += new EventHandler(this.radioButton3_CheckedChanged);
        this.label1.AutoSize = true;
        this.label1.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        this.label1.Location = new Point(0x7c, 0x8d);
        this.label1.Name = "label1";
        this.label1.Size = new Size(0x10, 0x18);
        this.label1.TabIndex = 11;
        this.label1.Text = "°";
        this.label2.AutoSize = true;
        this.label2.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        this.label2.Location = new Point(0xac, 190);
        this.label2.Name = "label2";
        this.label2.Size = new Size(0x10, 0x18);
        this.label2.TabIndex = 11;
        this.label2.Text = "°";
        this.label3.AutoSize = true;
        this.label3.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        this.label3.Location = new Point(360, 0xef);
        this.label3.Name = "label3";
        this.label3.Size = new Size(0x10, 0x18);
        this.label3.TabIndex = 11;
        this.label3.Text = "°";
        this.label4.AutoSize = true;
        this.label4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        this.label4.Location = new Point(0x16b, 0x8e);
        this.label4.Name = "label4";
        this.label4.Size = new Size(13, 0x11);
        this.label4.TabIndex = 11;
        this.label4.Text = "\"";
        this.label5.AutoSize = true;
        this.label5.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        this.label5.Location = new Point(0xfb, 0x8d);
        this.label5.Name = "label5";
        this.label5.Size = new Size(11, 0x11);
        this.label5.TabIndex = 11;
        this.label5.Text = "'";
        this.label6.AutoSize = true;
        this.label6.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        this.label6.Location = new Point(0x169, 0xbf);
        this.label6.Name = "label6";
        this.label6.Size = new Size(11, 0x11);
        this.label6.TabIndex = 11;
        this.label6.Text = "'";
        this.textBoxValue1.Location = new Point(0x17, 0x8e);
        this.textBoxValue1.Name = "textBoxValue1";
        this.textBoxValue1.Size = new Size(100, 20);
        this.textBoxValue1.TabIndex = 12;
        this.textBoxValue1.Text = "0";
        this.textBoxValue1.TextChanged += new EventHandler(this.textBoxValue1_TextChanged);
        this.textBoxValue1.KeyPress += new KeyPressEventHandler(this.textBoxValue1_KeyPress);
        this.digitTextBox1.Location = new Point(0x17, 190);
        this.digitTextBox1.Name = "digitTextBox1";
        this.digitTextBox1.Size = new Size(0x8f, 20);
        this.digitTextBox1.TabIndex = 13;
        this.digitTextBox1.Text = "0";
        this.digitTextBox1.TextChanged += new EventHandler(this.digitTextBox1_TextChanged);
        this.digitTextBox1.KeyPress += new KeyPressEventHandler(this.digitTextBox1_KeyPress);
        this.textBoxValue2.Location = new Point(0x93, 0x8d);
        this.textBoxValue2.Name = "textBoxValue2";
        this.textBoxValue2.Size = new Size(100, 20);
        this.textBoxValue2.TabIndex = 14;
        this.textBoxValue2.Text = "0";
        this.textBoxValue2.TextChanged += new EventHandler(this.textBoxValue2_TextChanged);
        this.textBoxValue2.KeyPress += new KeyPressEventHandler(this.textBoxValue2_KeyPress);
        this.textBoxValue3.Location = new Point(0x10d, 0x8e);
        this.textBoxValue3.Name = "textBoxValue3";
        this.textBoxValue3.Size = new Size(0x58, 20);
        this.textBoxValue3.TabIndex = 15;
        this.textBoxValue3.Text = "0";
        this.textBoxValue3.TextChanged += new EventHandler(this.textBoxValue3_TextChanged);
        this.textBoxValue3.KeyPress += new KeyPressEventHandler(this.textBoxValue3_KeyPress);
        this.digitTextBox2.Location = new Point(0xc3, 190);
        this.digitTextBox2.Name = "digitTextBox2";
        this.digitTextBox2.Size = new Size(0xa2, 20);
        this.digitTextBox2.TabIndex = 0x10;
        this.digitTextBox2.Text = "0";
        this.digitTextBox2.TextChanged += new EventHandler(this.digitTextBox2_TextChanged);
        this.digitTextBox2.KeyPress += new KeyPressEventHandler(this.digitTextBox2_KeyPress);
        this.digitTextBox3.Location = new Point(0x17, 0xef);
        this.digitTextBox3.Name = "digitTextBox3";
        this.digitTextBox3.Size = new Size(0x14e, 20);
        this.digitTextBox3.TabIndex = 0x11;
        this.digitTextBox3.Text = "0";
        this.digitTextBox3.TextChanged += new EventHandler(this.digitTextBox3_TextChanged);
        this.digitTextBox3.KeyPress += new KeyPressEventHandler(this.digitTextBox3_KeyPress);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x18d, 0x135);
        base.Controls.Add(this.digitTextBox3);
        base.Controls.Add(this.digitTextBox2);
        base.Controls.Add(this.textBoxValue3);
        base.Controls.Add(this.textBoxValue2);
        base.Controls.Add(this.digitTextBox1);
        base.Controls.Add(this.textBoxValue1);
        base.Controls.Add(this.label3);
        base.Controls.Add(this.label6);
        base.Controls.Add(this.label5);
        base.Controls.Add(this.label4);
        base.Controls.Add(this.label2);
        base.Controls.Add(this.label1);
        base.Controls.Add(this.radioButton3);
        base.Controls.Add(this.radioButton2);
        base.Controls.Add(this.radioButton1);
        base.Controls.Add(this.groupBox1);
        base.Controls.Add(this.buttonOk);
        base.Controls.Add(this.buttonCancel);
        base.Controls.Add(this.labelDescriptValue);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "FormModifyGPSRATIONALTag";
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Edit Tag";
        base.Load += new EventHandler(this.FormModifyGPSRATIONALTag_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Converts from the DMS group. For example, 12, 30, 36 gives decimal minutes 30 + 36/60 = 30.6
    /// and decimal degrees 12 + 30.6/60 = 12.51. Each write raises TextChanged, so callers set
    /// updating first.
    /// </summary>
    private void UpdateFromDegreesMinutesSeconds(double degrees, double minutes, double seconds)
    {
        this.textBoxValue1.Text = degrees.ToString();
        this.textBoxValue2.Text = minutes.ToString();
        this.textBoxValue3.Text = seconds.ToString();
        this.digitTextBox1.Text = degrees.ToString();
        this.digitTextBox2.Text = (minutes + (seconds / 60.0)).ToString();
        this.digitTextBox3.Text = (degrees + ((minutes + (seconds / 60.0)) / 60.0)).ToString();
    }

    /// <summary>
    /// Splits decimal minutes by truncation. For example, 12 and 30.6 give 30 whole minutes, 0.6 ×
    /// 60 = 36 seconds up to floating-point rounding, and 12 + 30.6/60 = 12.51 decimal degrees.
    /// </summary>
    private void UpdateFromDegreesMinutes(double degrees, double minutes)
    {
        this.textBoxValue1.Text = degrees.ToString();
        this.textBoxValue2.Text = ((int)minutes).ToString();
        this.textBoxValue3.Text = ((minutes - ((int)minutes)) * 60.0).ToString();
        this.digitTextBox1.Text = degrees.ToString();
        this.digitTextBox2.Text = minutes.ToString();
        this.digitTextBox3.Text = (degrees + (minutes / 60.0)).ToString();
    }

    /// <summary>
    /// Peels off each unit by truncating toward zero and scaling the remainder by 60. For example,
    /// 12.51 gives 0.51 × 60 = 30.6 minutes, then 0.6 × 60 = 36 seconds. For a negative input every
    /// part keeps the minus sign.
    /// </summary>
    private void UpdateFromDecimalDegrees(double decimalDegrees)
    {
        double num = (decimalDegrees - ((int)decimalDegrees)) * 60.0;
        double num2 = (num - ((int)num)) * 60.0;
        this.textBoxValue1.Text = ((int)decimalDegrees).ToString();
        this.textBoxValue2.Text = ((int)num).ToString();
        this.textBoxValue3.Text = num2.ToString();
        this.digitTextBox1.Text = ((int)decimalDegrees).ToString();
        this.digitTextBox2.Text = num.ToString();
        this.digitTextBox3.Text = decimalDegrees.ToString();
    }

    /// <summary>
    /// Shared CheckedChanged handler for all three radio buttons. It reads every button's state
    /// rather than the sender, so it also works when called with nulls. Only the checked mode's
    /// boxes stay enabled, which keeps one group as the source of the sync.
    /// </summary>
    private void radioButton3_CheckedChanged(object sender, EventArgs e)
    {
        if (this.radioButton1.Checked)
        {
            this.textBoxValue1.Enabled = true;
            this.textBoxValue2.Enabled = true;
            this.textBoxValue3.Enabled = true;
            this.digitTextBox1.Enabled = false;
            this.digitTextBox2.Enabled = false;
            this.digitTextBox3.Enabled = false;
        }
        if (this.radioButton2.Checked)
        {
            this.textBoxValue1.Enabled = false;
            this.textBoxValue2.Enabled = false;
            this.textBoxValue3.Enabled = false;
            this.digitTextBox1.Enabled = true;
            this.digitTextBox2.Enabled = true;
            this.digitTextBox3.Enabled = false;
        }
        if (this.radioButton3.Checked)
        {
            this.textBoxValue1.Enabled = false;
            this.textBoxValue2.Enabled = false;
            this.textBoxValue3.Enabled = false;
            this.digitTextBox1.Enabled = false;
            this.digitTextBox2.Enabled = false;
            this.digitTextBox3.Enabled = true;
        }
    }

    private void textBoxValue1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsDigit(e.KeyChar) && (e.KeyChar != '\b'))
        {
            e.Handled = true;
        }
    }

    private void textBoxValue1_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // Same normalize-and-cap as digitTextBox1, then a resync from all three DMS boxes.
            this.textBoxValue1.Text = int.Parse(this.textBoxValue1.Text).ToString();
            if (int.Parse(this.textBoxValue1.Text) > this.maxDegrees)
            {
                this.textBoxValue1.Text = this.maxDegrees.ToString();
            }
        }
        catch
        {
        }
        if (!this.updating)
        {
            double result = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            this.updating = true;
            double.TryParse(this.textBoxValue1.Text, out result);
            double.TryParse(this.textBoxValue2.Text, out num2);
            double.TryParse(this.textBoxValue3.Text, out num3);
            this.UpdateFromDegreesMinutesSeconds(result, num2, num3);
            this.updating = false;
        }
    }

    private void textBoxValue2_KeyPress(object sender, KeyPressEventArgs e)
    {
        string currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != currencyDecimalSeparator.ToCharArray()[0]) || (this.textBoxValue2.Text.IndexOf(currencyDecimalSeparator) != -1)))
        {
            if (e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }

    private void textBoxValue2_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // Whole minutes capped at 60. A decimal value such as 30.5, which this box's KeyPress
            // filter allows, makes int.Parse throw. The catch leaves that text as typed, and the
            // sync uses its double value.
            this.textBoxValue2.Text = int.Parse(this.textBoxValue2.Text).ToString();
            if (int.Parse(this.textBoxValue2.Text) > 60)
            {
                this.textBoxValue2.Text = "60";
            }
        }
        catch
        {
        }
        if (!this.updating)
        {
            double result = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            this.updating = true;
            double.TryParse(this.textBoxValue1.Text, out result);
            double.TryParse(this.textBoxValue2.Text, out num2);
            double.TryParse(this.textBoxValue3.Text, out num3);
            this.UpdateFromDegreesMinutesSeconds(result, num2, num3);
            this.updating = false;
        }
    }

    private void textBoxValue3_KeyPress(object sender, KeyPressEventArgs e)
    {
        string currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        if (!char.IsDigit(e.KeyChar) && ((e.KeyChar != currencyDecimalSeparator.ToCharArray()[0]) || (this.textBoxValue3.Text.IndexOf(currencyDecimalSeparator) != -1)))
        {
            if (e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }

    private void textBoxValue3_TextChanged(object sender, EventArgs e)
    {
        string currencyDecimalSeparator;
        bool refresh = false;
        try
        {
            currencyDecimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // Same first-or-last separator guard as digitTextBox2, here for seconds, which are
            // also capped at 60.
            if ((this.textBoxValue3.Text.IndexOf(currencyDecimalSeparator) != 0) && (this.textBoxValue3.Text.IndexOf(currencyDecimalSeparator) != (this.textBoxValue3.TextLength - 1)))
            {
                this.textBoxValue3.Text = double.Parse(this.textBoxValue3.Text).ToString();
                if (double.Parse(this.textBoxValue3.Text) > 60.0)
                {
                    this.textBoxValue3.Text = "60";
                }
                refresh = true;
            }
        }
        catch
        {
            refresh = true;
        }
        if (refresh && !this.updating)
        {
            double result = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            this.updating = true;
            double.TryParse(this.textBoxValue1.Text, out result);
            double.TryParse(this.textBoxValue2.Text, out num2);
            double.TryParse(this.textBoxValue3.Text, out num3);
            this.UpdateFromDegreesMinutesSeconds(result, num2, num3);
            this.updating = false;
        }
    }
}
