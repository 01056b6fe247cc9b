namespace graWZycie
{
    class Holder
    {

        private int value = 0;

        /// <summary>
        /// 0 means dead and 1 means alive.
        /// </summary>
        public void setValue(int i) ///to set value of the cell
        {
            value = i;
        }

        public int getValue()    ///get cell's value
        {
            return value;
        }
    }

    
}
