/*
 * Runs a Game of Life window that draws onto a 901 by 901 bitmap held by the picture box. The
 * board and the drawing helper are built once at load. Every click, button and timer tick is
 * passed to the board, and then the picture box is refreshed. The timer drives generations, and
 * its interval follows the speed box. A size change rebuilds the grid lines and the board. Save
 * copies values from the board, the drawing helper and the controls into dane, then writes them to
 * sXML.xml as XML.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace graWZycie
{
    public partial class Form1 : Form
    {
        // Handed on to the board, whose clean reads boardSize.
        public sXML dane = new sXML();
        private Board board;
        private GFX gfx;
        private Graphics g;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Every Board is a Form1 too, so the board is built here, not in the constructor.
            canvas.Image = new Bitmap(901, 901);
            // g is kept so that applySize_Click can clear this same bitmap before the grid is
            // redrawn.
            g = Graphics.FromImage(canvas.Image);
            gfx = new GFX(g);
            // dane is set in the initializer, so it is already in place when initBoard runs.
            board = new Board { dane = dane };
            board.initBoard();
            dane.boardSize = board.getSize();
        }

        private void canvas_MouseClick(object sender, MouseEventArgs e)
        {
            // detectHit reads past its arrays for a point beyond the last cell.
            int edge = board.getSize() * board.getRectSize();
            // At size 100 with 9-pixel cells, as the save test records, edge is 900, so a click at
            // x or y 900 or beyond changes nothing.
            if (e.X < edge && e.Y < edge) board.detectHit(e.Location);
            canvas.Refresh();
        }

        private void startStop_Click(object sender, EventArgs e)
        {
            // Flipping Enabled both starts and stops generations, and the button text then shows
            // the action the next press will take.
            timer.Enabled = !timer.Enabled;
            startStop.Text = timer.Enabled ? "Stop" : "Start";
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            board.nextGeneration();
            canvas.Refresh();
        }

        private void speedBox_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits speedBox to 1 to 5000, so the interval is always a positive
            // number of milliseconds.
            timer.Interval = (int)speedBox.Value;
        }

        private void random_Click(object sender, EventArgs e)
        {
            board.randAlive();
            canvas.Refresh();
        }

        private void clear_Click(object sender, EventArgs e)
        {
            board.clean();
            canvas.Refresh();
        }

        private void applySize_Click(object sender, EventArgs e)
        {
            int size = (int)sizeBox.Value;
            board.changeBoardSize(size);
            gfx.changeLines(size);
            // Clearing first keeps the old grid's lines from showing under the new ones.
            g.Clear(Color.Transparent);
            gfx.setUpCanvas();
            board.initBoard();
            dane.boardSize = size;
            canvas.Refresh();
        }

        private void save_Click(object sender, EventArgs e)
        {
            dane.SIZE = board.getSize();
            dane.rectSize = board.getRectSize();
            dane.lines = gfx.getLines();
            dane.size = (int)sizeBox.Value;
            dane.ticks = timer.Interval;
            dane.boardString = board.getBoardString();
            // The file path is relative, so it lands in the working directory and replaces any
            // earlier file of that name.
            using (var writer = new StreamWriter("sXML.xml"))
                new XmlSerializer(typeof(sXML)).Serialize(writer, dane);
        }
    }
}
