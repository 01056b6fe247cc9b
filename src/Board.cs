/*
 * Holds a square Game of Life grid in two arrays: Holder objects store each cell's 0 or 1 state,
 * and Rectangles give its screen area, with all drawing done through GFX's static methods. Call
 * changeBoardSize before initBoard so the arrays match the new SIZE and rectSize. Holders are
 * indexed [column, row] and cells are indexed [row, column].
 */
using System;
using System.Drawing;

namespace graWZycie
{
    public class Board : Form1
    {
        Rectangle[,] cells = new Rectangle[SIZE, SIZE];
        Holder[,] holders = new Holder[SIZE, SIZE];
        const int alive = 1;
        const int dead = 0;
        private static String boardString = "";
        private static int SIZE = 100;
        private static int rectSize = 9;

        public int getSize()
        {
            return SIZE;
        }
        public int getRectSize()
        {
            return rectSize;
        }
        public string getBoardString()
        {
            return boardString;
        }

        public void changeBoardSize(int size)
        {
          
            SIZE = size;
            // Integer division means size 100 gives 9 and size 70 gives 12, so the drawn grid can
            // fall short of 900 pixels.
            rectSize = 900 / size;
        }
        public void initBoard()
        {
            Console.WriteLine(SIZE.ToString() + "   to   " + rectSize.ToString());
            cells = new Rectangle[SIZE, SIZE];
            holders = new Holder[SIZE, SIZE];

            for (int i = 0; i < SIZE; i++)
            {
                for (int j = 0; j < SIZE; j++)
                {
                    // Offset by one and shrunk by one so the fill sits inside the grid lines; the
                    // x coordinate comes from j, so i is the row.
                    cells[i, j] = new Rectangle((j * rectSize) + 1, (i * rectSize) + 1, rectSize - 1, rectSize - 1);
                    holders[i, j] = new Holder();
                    holders[i, j].setValue(0);
                }
            }
        }
        public void detectHit(Point loc)
        {
            // Pixels become indices by integer division: with rectSize 9, a click at (45, 20)
            // picks holders[5, 2] and cells[2, 5].
            int x = loc.X / rectSize;
            int y = loc.Y / rectSize;


            if (holders[x, y].getValue() == 0)
            {
                GFX.drawAlive(cells[y, x]);
                holders[x, y].setValue(1);
            }
            else if (holders[x, y].getValue() == 1)
            {
                GFX.drawDead(cells[y, x]);
                holders[x, y].setValue(0);
            }


        }

        public int numOfNeighbors(int xx, int yy)
        {
            // Sums the eight surrounding cells, so xx and yy must lie between 1 and SIZE - 2 to
            // stay in bounds.
            return holders[xx - 1, yy - 1].getValue() + holders[xx, yy - 1].getValue() + holders[xx + 1, yy - 1].getValue() +
                        holders[xx - 1, yy].getValue() + holders[xx + 1, yy].getValue() +
                        holders[xx - 1, yy + 1].getValue() + holders[xx, yy + 1].getValue() + holders[xx + 1, yy + 1].getValue();
        }

        public void nextGeneration()
        {

            // New states go to cache first so every cell is judged on the old generation; writing
            // straight into holders would skew the neighbor counts.
            int[,] cache = new int[SIZE, SIZE];
            boardString = "";

            // Border cells are skipped and never change; boardString gets one digit per interior
            // cell, 9604 in all for SIZE 100.
            for (int i = 1; i < SIZE - 1; i++)
                for (int ii = 1; ii < SIZE - 1; ii++)
                {
                    int myValue = holders[i, ii].getValue();
                    int number = numOfNeighbors(i, ii);

                    if (myValue == 1)
                    {
                        if (number < 2 || number > 3) myValue = 0;
                    }
                    else
                    {
                        if (number == 3) myValue = 1;
                    }



                    cache[i, ii] = myValue;

                    boardString += myValue.ToString();
                }

            for (int i = 1; i < SIZE - 1; i++)
                for (int ii = 1; ii < SIZE - 1; ii++)
                {
                    // Only cells whose state changed are redrawn and updated.
                    if (holders[i, ii].getValue() != cache[i, ii] && cache[i, ii] == alive)
                    {
                        GFX.drawAlive(cells[ii, i]);
                        holders[i, ii].setValue(1);
                    }

                    else if (holders[i, ii].getValue() != cache[i, ii] && cache[i, ii] == dead)
                    {
                        GFX.drawDead(cells[ii, i]);
                        holders[i, ii].setValue(0);
                    }

                }

        }

        public void randAlive()
        {
            Random r = new Random();
            for (int i = 1; i < SIZE - 1; i++)
                for (int ii = 1; ii < SIZE - 1; ii++)
                    if (r.Next(0, 10) == 1)
                    {
                        GFX.drawAlive(cells[ii, i]);
                        holders[i, ii].setValue(1);
                    }
        }

        public void clean()
        {
            // Bounds come from dane.boardSize rather than SIZE; each live interior cell is drawn
            // dead and cleared.
            for (int i = 1; i < dane.boardSize - 1; i++)
                for (int ii = 1; ii < dane.boardSize - 1; ii++)
                    if (holders[i, ii].getValue() == 1)
                    {
                        GFX.drawDead(cells[ii, i]);
                        holders[i, ii].setValue(0);
                    }
        }

    }
}
