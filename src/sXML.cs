using System;

namespace graWZycie
{
    /// <summary>
    /// Settings snapshot. boardString holds the digit string produced by Board.nextGeneration.
    /// </summary>
    [Serializable]
    public class sXML
    {
        public int SIZE { get; set; }
        public int rectSize { get; set; }
        public int lines { get; set; }
        public int size { get; set; }
        public int ticks { get; set; }
        public int boardSize { get; set; }
        public string boardString { get; set; }

    }
}
