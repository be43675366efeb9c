/*
 * Pairs a display string with an integer value for list binding; ToString returns the string so
 * list controls show it. Fill builds a numbered run of such items, each labelled with its own
 * number.
 */
using System.Collections.Generic;

namespace Bible.Core.Binders
{
    public class StringIntDataItem
    {
        #region Properties
        private string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        private int datavalue;
        public int Value
        {
            get { return datavalue; }
            set { datavalue = value; }
        }
        #endregion



        public StringIntDataItem(string Data, int Value)
        {
            data = Data;
            datavalue = Value;
        }

        /// <summary>
        /// Counts from 1 to CountOfInts inclusive, so Fill(3) gives "1"/1, "2"/2 and "3"/3; zero or
        /// a negative count yields an empty list.
        /// </summary>
        public static List<StringIntDataItem> Fill(int CountOfInts)
        {
            List<StringIntDataItem> ret = new List<StringIntDataItem>();
            for (int i = 1; i < CountOfInts + 1; i++)
            {
                ret.Add(new StringIntDataItem( i.ToString(), i)); 
            }
            return ret;
        }


        public override string ToString()
        {
            return data;
        }

    }
}
