/*
 * Draws the grid lines and cell fills onto one Graphics object held in a static field, so a GFX
 * must be constructed before Board calls drawAlive or drawDead, and each new instance replaces
 * that surface for all callers.
 */
using System.Drawing;

namespace graWZycie
{
    class GFX
    {

        static private int lines = 100;
        static private Graphics gObject;

        public GFX(Graphics g)
        {
            gObject = g;
            setUpCanvas();
        }
        

        public void changeLines(int l)
        {
            lines = l;
        }
        public int getLines()
        {
            return lines;
        }

        public void setUpCanvas()
        {
            Pen pDarkGray = new Pen(Color.DarkGray);
            pDarkGray.Width = 1.0F;
            float xStar = 0;
            float yStar = 0;
            float sizeX = 900 / lines;
            float sizeY = 900 / lines;

            for (int i = 0; i < lines + 1; i++)
            {
                gObject.DrawLine(pDarkGray, xStar, yStar, xStar, sizeY * lines);
                xStar += sizeX;
            }

            xStar = 0;
            for (int i = 0; i < lines + 1; i++)
            {
                gObject.DrawLine(pDarkGray, xStar, yStar, sizeX * lines, yStar);
                yStar += sizeY;
            }
            pDarkGray.Dispose();
        }


        public static void drawAlive(Rectangle r)
        {
            gObject.FillRectangle(Brushes.DarkRed, r);
        }

        public static void drawDead(Rectangle r)
        {
            gObject.FillRectangle(Brushes.SlateGray, r);
        }
    }
}
