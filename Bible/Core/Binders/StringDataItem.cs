namespace Bible.Core.Binders
{
    /// <summary>
    /// A text to bind a list to. Two items holding the same text are equal, so a list can be kept free of repeats.
    /// </summary>
    public class StringDataItem
    {
        #region Properties
        private string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
        #endregion



        public StringDataItem(string Data)
        {
            data = Data;
        }


        /// <summary>
        /// Comparison is ordinal and case-sensitive, so "a" and "A" are different items. Two items
        /// that both hold null are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            StringDataItem other = obj as StringDataItem;
            return other != null && other.data == data;
        }

        /// <summary>
        /// This agrees with Equals, and null data hashes to 0. Data is settable, so changing it
        /// while the item is in a hash set makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            return data == null ? 0 : data.GetHashCode();
        }

        public override string ToString()
        {
            return data;
        }

    }
}
