using System;

namespace AutoMacro.Utils
{
    public class TBPos
    {
        public int RowIndex;
        public int Left;
    }
    public class ToolbarPosition
    {
        public static int MaxRowIndex = RegEdit.GetMaxRowIndex();

        public static TBPos GetTBPos(Toolbar tb)
        {
            return RegEdit.GetTBPos(tb);
        }

        public static void SetTBPosition(Toolbar tb, int RowIndex, int Left)
        {
            RegEdit.SetTBPosition(tb, RowIndex, Left);
            // Keeps the highest row index seen so far, starting from the stored one, and saves it
            // after every move, so it can only grow.
            MaxRowIndex = MaxRowIndex < RowIndex ? RowIndex : MaxRowIndex;
            RegEdit.SetMaxRowIndex(MaxRowIndex);

            Console.WriteLine(tb.ToString());
            Console.WriteLine(RowIndex.ToString());
            Console.WriteLine(Left.ToString());
        }

        /// <summary>
        /// Reads the stored value, not the static field, so it can differ from MaxRowIndex until a
        /// position has been set.
        /// </summary>
        public static int GetMaxRowIndex()
        {
            return RegEdit.GetMaxRowIndex();
        }

        public static void PrintTBPos()
        { 
        }
    }
}
