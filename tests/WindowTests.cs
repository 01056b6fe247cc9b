/*
 * Drives Form1 through its real controls. Each test opens a shown form, finds controls by their
 * designer names, and clicks the canvas by calling the protected OnMouseClick through reflection.
 * Buttons are pressed with PerformClick, and results are read back as bitmap pixel colours. Pump
 * lets timer ticks run by processing messages for a set time. The last test builds a Board and a
 * GFX on its own bitmap, with no form, and compares generations against strings built by Digits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace graWZycie.Tests
{
    // One class, so that the tests, which share Board's and GFX's static state, run one at a time.
    public class WindowTests
    {
        /// <summary>
        /// Colours are compared as ARGB ints because Color equality also compares named-colour
        /// state, and GetPixel returns unnamed colours.
        /// </summary>
        static readonly int alive = Color.DarkRed.ToArgb(), dead = Color.SlateGray.ToArgb(), line = Color.DarkGray.ToArgb();

        static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        static T Find<T>(Form1 form, string name) where T : Control
        {
            // The search goes through child controls too and takes the first match; with no match,
            // indexing [0] throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        static int Pixel(Form1 form, int x, int y)
        {
            return ((Bitmap)Find<PictureBox>(form, "canvas").Image).GetPixel(x, y).ToArgb();
        }

        static void Hit(Form1 form, int x, int y)
        {
            // OnMouseClick raises MouseClick, which reaches canvas_MouseClick with x and y in
            // canvas coordinates, with no real mouse input needed.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Find<PictureBox>(form, "canvas"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        static void Press(Form1 form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        static void Pump(int ms)
        {
            // Timer ticks arrive as window messages, so sleeping alone would not run them;
            // DoEvents every 5 ms handles them until ms have passed.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(5))
                Application.DoEvents();
        }

        static int AliveCells(Form1 form)
        {
            int count = 0;
            // With 9-pixel cells, x and y step through 4, 13, and so on up to 895, which samples
            // one pixel inside each of the 100 by 100 cells.
            for (int x = 4; x < 900; x += 9)
                for (int y = 4; y < 900; y += 9)
                    if (Pixel(form, x, y) == alive) count++;
            return count;
        }

        static string Digits(params int[] columnRow)
        {
            // Builds the expected board string: one digit per cell for columns and rows 1 to 98,
            // column by column. For example, column 10, row 10 sits at index 9*98+9, which is 891.
            char[] digits = new string('0', 98 * 98).ToCharArray();
            for (int i = 0; i < columnRow.Length; i += 2)
                digits[(columnRow[i] - 1) * 98 + columnRow[i + 1] - 1] = '1';
            return new string(digits);
        }

        [Fact]
        public void StartShowsTheEmptyGrid()
        {
            using (var form = Open())
            {
                // At size 100, lines fall every 9 pixels, so x 9 and x 900 are both line pixels.
                Assert.Equal(line, Pixel(form, 9, 450));
                Assert.Equal(line, Pixel(form, 900, 450));
                Assert.Equal(0, AliveCells(form));
            }
        }

        [Fact]
        public void ClickTogglesACellAndIgnoresPointsPastTheGrid()
        {
            using (var form = Open())
            {
                Hit(form, 13, 4);
                // Checking pixel (10, 1), away from the clicked point, shows that the whole cell
                // at column 1, row 0 was painted.
                Assert.Equal(alive, Pixel(form, 10, 1));
                Hit(form, 13, 4);
                Assert.Equal(dead, Pixel(form, 13, 4));
                Hit(form, 900, 4);
                Hit(form, 4, 900);
                Assert.Equal(0, AliveCells(form));
            }
        }

        [Fact]
        public void StartRunsGenerationsUntilStop()
        {
            using (var form = Open())
            {
                // A 10 ms interval gives many generations within the 500 ms pump, and the lone
                // cell at column 50, row 50 dies on the first one.
                Find<NumericUpDown>(form, "speedBox").Value = 10;
                Hit(form, 454, 454);
                Press(form, "startStop");
                Assert.Equal("Stop", Find<Button>(form, "startStop").Text);
                Pump(500);
                Assert.Equal(dead, Pixel(form, 454, 454));
                Press(form, "startStop");
                Assert.Equal("Start", Find<Button>(form, "startStop").Text);
                Hit(form, 454, 454);
                // After Stop, the revived cell stays alive, which shows that no more generations
                // run.
                Pump(200);
                Assert.Equal(alive, Pixel(form, 454, 454));
            }
        }

        [Fact]
        public void RandomFillsAboutATenthAndClearEmptiesIt()
        {
            using (var form = Open())
            {
                Press(form, "random");
                // 800 to 1120 of the 10,000 sampled cells brackets roughly a tenth.
                Assert.InRange(AliveCells(form), 800, 1120);
                Press(form, "clear");
                Assert.Equal(0, AliveCells(form));
            }
        }

        [Fact]
        public void SizeRedrawsTheGridAndTheJobsUseIt()
        {
            using (var form = Open())
            {
                Hit(form, 454, 454);
                Find<NumericUpDown>(form, "sizeBox").Value = 30;
                Press(form, "applySize");
                // At size 30, cells are 30 pixels wide, so x 9 is no longer a line; clicking (45,
                // 45) fills pixels 31 to 59, with the next line at 60.
                Assert.NotEqual(line, Pixel(form, 9, 45));
                Hit(form, 45, 45);
                Assert.Equal(alive, Pixel(form, 31, 31));
                Assert.Equal(alive, Pixel(form, 59, 59));
                Assert.Equal(line, Pixel(form, 60, 45));
                Press(form, "clear");
                Assert.Equal(dead, Pixel(form, 45, 45));
                Assert.NotEqual(dead, Pixel(form, 454, 454));
                var big = new Board();
                big.changeBoardSize(120);
                big.initBoard();
                Find<NumericUpDown>(form, "sizeBox").Value = 100;
                Press(form, "applySize");
                Assert.Equal(line, Pixel(form, 9, 45));
            }
        }

        [Fact]
        public void SaveWritesTheSnapshotAfterAGeneration()
        {
            using (var form = Open())
            {
                // (94, 94) through (103, 103) are columns and rows 10 and 11, a 2 by 2 block,
                // which stays unchanged through every generation.
                Find<NumericUpDown>(form, "speedBox").Value = 20;
                foreach (int cell in new[] { 94, 103 })
                {
                    Hit(form, cell, 94);
                    Hit(form, cell, 103);
                }
                Press(form, "startStop");
                Pump(200);
                Press(form, "startStop");
                // Deleting first ensures that the file read back is the one this save wrote.
                File.Delete("sXML.xml");
                Press(form, "save");
                sXML saved;
                using (var reader = new StreamReader("sXML.xml"))
                    saved = (sXML)new XmlSerializer(typeof(sXML)).Deserialize(reader);
                Assert.Equal(new[] { 100, 9, 100, 100, 20, 100 },
                    new[] { saved.SIZE, saved.rectSize, saved.lines, saved.size, saved.ticks, saved.boardSize });
                Assert.Equal(Digits(10, 10, 10, 11, 11, 10, 11, 11), saved.boardString);
            }
        }

        [Fact]
        public void GenerationsFollowConwaysRulesAndSpareTheOuterRing()
        {
            var canvas = new Bitmap(901, 901);
            // The instance is not kept; the pixels checked at the end are read from this bitmap.
            new GFX(Graphics.FromImage(canvas));
            var board = new Board();
            board.initBoard();
            // (column, row) pairs: a horizontal blinker, a block, a lone cell, and a lone cell on the outer ring.
            int[] cells = { 9, 10, 10, 10, 11, 10, 30, 30, 31, 30, 30, 31, 31, 31, 50, 50, 0, 0 };
            for (int i = 0; i < cells.Length; i += 2)
                board.detectHit(new Point(cells[i] * 9 + 4, cells[i + 1] * 9 + 4));

            board.nextGeneration();
            // The blinker turns vertical, the block stays, and the lone cell at 50, 50 dies; the
            // cell at 0, 0 lies outside the 98 by 98 string.
            Assert.Equal(Digits(10, 9, 10, 10, 10, 11, 30, 30, 31, 30, 30, 31, 31, 31), board.getBoardString());
            board.nextGeneration();
            Assert.Equal(Digits(9, 10, 10, 10, 11, 10, 30, 30, 31, 30, 30, 31, 31, 31), board.getBoardString());
            // The cell at 0, 0 is still painted alive after two generations, while the lone inner
            // cell at 454 is dead.
            Assert.Equal(alive, canvas.GetPixel(4, 4).ToArgb());
            Assert.Equal(dead, canvas.GetPixel(454, 454).ToArgb());
        }
    }
}
