/*
 * Draws a scoreboard preview by painting one image per layout entry over a stretched background
 * image. The layout is read from a text file chosen by product line and model name, giving each
 * entry a type, an index into output.SegmentDigits, a bit mask and a position and size as
 * fractions of the control. On each paint, getDigitValue masks the entry's byte and turns it into
 * an image index, getDigitImage clamps that index and picks the image, and paintDigit draws it. A
 * one-second timer forces a repaint so changes in output appear without other calls.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Collections.Generic;

using System.Drawing.Imaging;
using System.Globalization;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;




namespace IxreNo
{
    /// <summary>
    /// One drawable element from the layout file; start and size are fractions of the control's
    /// width and height, not pixels.
    /// </summary>
    internal class layout_digit
    {
        public DIGIT_TYPES type;
        public int index;
        /// <summary>
        /// Bit mask ANDed with the indexed byte before the value is read, so several elements can
        /// share one byte.
        /// </summary>
        public int flags;
        public float start_x, start_y;
        public float size_x, size_y;
    }
    internal class ScoreboardOutputControl : UserControl
    {
        /// <summary>
        /// Eleven images: indexes 0 to 9 are the numerals and index 10 is the blank face used for
        /// anything unreadable.
        /// </summary>
        private System.Drawing.Image[] digitImages;
        /// <summary>
        /// Each two-image array holds the off image at index 0 and the on image at index 1.
        /// </summary>
        private System.Drawing.Image[] footballImages;
        private System.Drawing.Image[] dotImages;
        private System.Drawing.Image[] onesImages;
        private System.Drawing.Image[] arrowLeftImages;
        private System.Drawing.Image[] arrowRightImages;
        private System.Drawing.Image background;
        private System.Drawing.Point offset;
        private System.Drawing.Size board_size;
        private System.Windows.Forms.Timer repaintTimer;
        public ScoreboardDigitOutput output;

        string product_line;
        string model_number;
        private List<layout_digit> digits;
        private byte[] segment_buffer;

        public void OnBufferChanged()
        {


        }
        /// <summary>
        /// Rebuilds digits from ScoreboardLayouts/{product_line}/{model_number}.txt; if the file is
        /// missing, digits is left empty and only the background is painted.
        /// </summary>
        public void readlayoutfile() 
        {
            digits = new List<layout_digit>();

            string filename = string.Format("ScoreboardLayouts/{0}/{1}.txt", product_line, model_number);
            if (File.Exists(filename))
            {
                FileStream fs = File.OpenRead(filename);
                StreamReader sr = new StreamReader(fs);

                string line = sr.ReadLine();
                // A "version:1" header adds an offset line, a size line and one skipped line
                // before the entries; without it the first line is already the first entry's type.
                if (line == "version:1")
                {
                    line = sr.ReadLine();
                    offset = new Point();
                    string[] offsetString = line.Split(',');
                    offset.X = (int)float.Parse(offsetString[0], CultureInfo.InvariantCulture);
                    offset.Y = (int)float.Parse(offsetString[1], CultureInfo.InvariantCulture);


                    line = sr.ReadLine();
                    offsetString = line.Split(',');
                    board_size.Width = (int)float.Parse(offsetString[0], CultureInfo.InvariantCulture);
                    board_size.Height = (int)float.Parse(offsetString[1], CultureInfo.InvariantCulture);

                    sr.ReadLine();
                    line = sr.ReadLine();
                }

                // Each entry takes five lines in order: type number, index, flags, "x,y" start,
                // "x,y" size. Reading stops at end of file or at an empty line between entries.
                do
                {
                    layout_digit digit = new layout_digit();
                    // The entry is added before its fields are parsed, so a parse exception leaves
                    // a partly filled entry in the list.
                    digits.Add(digit);
                    digit.type = (DIGIT_TYPES)int.Parse(line.Trim());
                    line = sr.ReadLine();
                    digit.index = int.Parse(line.Trim());
                    line = sr.ReadLine();
                    digit.flags = int.Parse(line.Trim());
                    line = sr.ReadLine();
                    string[] s = line.Trim().Split(',');
                    digit.start_x = float.Parse(s[0], CultureInfo.InvariantCulture);
                    digit.start_y = float.Parse(s[1], CultureInfo.InvariantCulture);
                    line = sr.ReadLine();
                    s = line.Trim().Split(',');
                    digit.size_x = float.Parse(s[0], CultureInfo.InvariantCulture);
                    digit.size_y = float.Parse(s[1], CultureInfo.InvariantCulture);
                    line = sr.ReadLine();
                } while (line != null && line != "");
                sr.Close();
            }
            else
            {
                MessageBox.Show("Unsupported Model Please Contact Support");
            }
            

        }



        /// <summary>
        /// Image files are loaded from paths relative to the working directory, so they must exist
        /// there or FromFile throws before the control is built.
        /// </summary>
        public ScoreboardOutputControl()
        {
            this.digitImages = new System.Drawing.Image[11];
            this.footballImages = new System.Drawing.Image[2];
            this.dotImages = new System.Drawing.Image[2];
            this.onesImages = new System.Drawing.Image[2];
            this.arrowLeftImages = new System.Drawing.Image[2];
            this.arrowRightImages = new System.Drawing.Image[2];
            this.output = new ScoreboardDigitOutput();


            this.digitImages[0] = System.Drawing.Image.FromFile("Digits/Solid/0.png");
            this.digitImages[1] = System.Drawing.Image.FromFile("Digits/Solid/1.png");
            this.digitImages[2] = System.Drawing.Image.FromFile("Digits/Solid/2.png");
            this.digitImages[3] = System.Drawing.Image.FromFile("Digits/Solid/3.png");
            this.digitImages[4] = System.Drawing.Image.FromFile("Digits/Solid/4.png");
            this.digitImages[5] = System.Drawing.Image.FromFile("Digits/Solid/5.png");
            this.digitImages[6] = System.Drawing.Image.FromFile("Digits/Solid/6.png");
            this.digitImages[7] = System.Drawing.Image.FromFile("Digits/Solid/7.png");
            this.digitImages[8] = System.Drawing.Image.FromFile("Digits/Solid/8.png");
            this.digitImages[9] = System.Drawing.Image.FromFile("Digits/Solid/9.png");
            this.digitImages[10] = System.Drawing.Image.FromFile("Digits/Solid/b.png");

            this.footballImages[0] = System.Drawing.Image.FromFile("Digits/Solid/football-dot_off.png");
            this.footballImages[1] = System.Drawing.Image.FromFile("Digits/Solid/football-dot_on.png");

            this.dotImages[0] = System.Drawing.Image.FromFile("Digits/Solid/dot_off.png");
            this.dotImages[1] = System.Drawing.Image.FromFile("Digits/Solid/dot_on.png");

            this.onesImages[0] = System.Drawing.Image.FromFile("Digits/Solid/single_b.png");
            this.onesImages[1] = System.Drawing.Image.FromFile("Digits/Solid/single_1.png");

            this.arrowLeftImages[0] = System.Drawing.Image.FromFile("Digits/Solid/arrow-left_off.png");
            this.arrowRightImages[0] = System.Drawing.Image.FromFile("Digits/Solid/arrow-right_off.png");

            this.arrowLeftImages[1] = System.Drawing.Image.FromFile("Digits/Solid/arrow-left_on.png");
            this.arrowRightImages[1] = System.Drawing.Image.FromFile("Digits/Solid/arrow-right_on.png");

            this.background = System.Drawing.Image.FromFile("ScoreboardLayouts/Screenshot 2024-04-30 151107.png");

            // Refreshes once a second so the display follows output without anyone calling
            // Invalidate.
            this.repaintTimer = new Timer();
            this.repaintTimer.Enabled = true;
            this.repaintTimer.Interval = 1000;
            this.repaintTimer.Tick += RepaintTimerOnTick;
            // The timer is disposed together with the control so it stops ticking.
            this.Disposed += (sender, e) => this.repaintTimer.Dispose();

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            segment_buffer = new byte[48];

            // Default layout loaded at construction; a different one needs set_layout followed by
            // readlayoutfile.
            product_line = ProductLineEnum.Fenvedor.ToString();
            model_number = "3314";
            readlayoutfile();


        }

        /// <summary>
        /// Only stores the names; digits is not reloaded here, so readlayoutfile must be called
        /// afterwards for the new layout to show.
        /// </summary>
        public void set_layout(ProductLineEnum line, string model)
        {
            this.product_line = line.ToString();
            this.model_number = model;
        }

        private void RepaintTimerOnTick(object sender, EventArgs e)
        {
            this.Refresh();
        }
        /// <summary>
        /// Clears the cell to white first so transparent parts of the image do not show the
        /// background; the fill uses rounded-up start and truncated size while the image uses the
        /// exact float rectangle.
        /// </summary>
        private void paintDigit(PointF start, SizeF size, Image image, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, (int)Math.Ceiling(start.X), (int)Math.Ceiling(start.Y), (int)size.Width, (int)size.Height);
            e.Graphics.DrawImage(image, new RectangleF(start, size));
        }
        /// <summary>
        /// Returns an image index for one element. Segment bytes are read as an ASCII character:
        /// with flags 0xFF, 0x37 gives "7" and so 7, while a non-numeral such as 0x20 gives the
        /// blank index 10. Other types return 1 if any masked bit is set and 0 otherwise; an
        /// unknown type returns 0.
        /// </summary>
        int getDigitValue(layout_digit digit)
        {
            
            int v = 0;
            // Throws if the layout index is outside output.SegmentDigits.
            byte seg = (byte)(output.SegmentDigits[digit.index] & digit.flags);
            string text;
            switch (digit.type)
            {
                case DIGIT_TYPES.SEGMENT:
                    // A single-byte string parses only for the characters 0 to 9, so every
                    // successful value is between 0 and 9.
                    text = System.Text.Encoding.ASCII.GetString(new byte[] { seg });
                    if (!Int32.TryParse(text, out v))
                    {

                        return digitImages.Length - 1;
                    }
                    break;
                case DIGIT_TYPES.DOT:
                case DIGIT_TYPES.ONES:
                case DIGIT_TYPES.ARROW_LEFT:
                case DIGIT_TYPES.ARROW_RIGHT:
                case DIGIT_TYPES.FOOTBALL_DOT:
                    v = seg > 0 ? 1 : 0;
                    break;
            }

            return v;
        }
        /// <summary>
        /// Out-of-range segment values fall back to the blank face, other types fall back to their
        /// off image, and an unknown type gets the blank face.
        /// </summary>
        Image getDigitImage(DIGIT_TYPES d, int digit_value)
        {
            switch (d)
            {
                case DIGIT_TYPES.SEGMENT:
                    if (digit_value >= digitImages.Length)
                    {
                        digit_value = digitImages.Length - 1;
                    }
                    return digitImages[digit_value];
                case DIGIT_TYPES.DOT:
                    if (digit_value >= dotImages.Length)
                    {
                        digit_value = 0;
                    }
                    return dotImages[digit_value];
                case DIGIT_TYPES.ONES:
                    if (digit_value >= onesImages.Length)
                    {
                        digit_value = 0;
                    }
                    return onesImages[digit_value];
                case DIGIT_TYPES.ARROW_LEFT:
                    if (digit_value >= arrowLeftImages.Length)
                    {
                        digit_value = 0;
                    }
                    return arrowLeftImages[digit_value];
                case DIGIT_TYPES.ARROW_RIGHT:
                    if (digit_value >= arrowRightImages.Length)
                    {
                        digit_value = 0;
                    }
                    return arrowRightImages[digit_value];
                case DIGIT_TYPES.FOOTBALL_DOT:
                    if (digit_value >= footballImages.Length)
                    {
                        digit_value = 0;
                    }
                    return footballImages[digit_value];
                default:
                    return digitImages[digitImages.Length - 1];                
            }            
        }


        /// <summary>
        /// Fills the whole area blue, stretches the background over it, then draws each layout
        /// element in list order, so later entries cover earlier ones where they overlap.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle drawRectangle = this.DisplayRectangle;

            //draw blue background on whole control to force repaint
            e.Graphics.FillRectangle(Brushes.Blue, drawRectangle);

            //draw background image
            e.Graphics.DrawImage(background, drawRectangle);

            for (int z = 0; z < digits.Count; z++)
            {
                int digit_value = getDigitValue(digits[z]);
                Image im = getDigitImage(digits[z].type, digit_value);


                // Fractions become pixels here: start_x 0.25 on a 400-pixel-wide control gives
                // 100, so the layout scales with the control's size.
                float start_x = digits[z].start_x * drawRectangle.Width;
                float start_y = digits[z].start_y * drawRectangle.Height;
                float size_x = digits[z].size_x * drawRectangle.Width;
                float size_y = digits[z].size_y * drawRectangle.Height;
                paintDigit(new PointF(start_x, start_y), new SizeF(size_x, size_y), im, e);
            }


            base.OnPaint(e);
        }
    }
}
