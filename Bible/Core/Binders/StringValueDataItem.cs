/*
 * Pairs a display string with a string value, both set in the constructor and writable afterwards;
 * unlike the integer pairing it keeps the default ToString.
 */
namespace Bible.Core.Binders
{
    public class StringValueDataItem
    {
        #region Properties
        private string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        private string datavalue;
        public string Value
        {
            get { return datavalue; }
            set { datavalue = value; }
        }
        #endregion



        public StringValueDataItem(string Data, string Value)
        {
            data = Data;
            datavalue = Value;
        }


    }
}
