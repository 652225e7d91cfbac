using System.Text;

namespace BrareTro
{
    /// <summary>
    /// Builds the string that a request's signature covers: "[key=value,key=value]" in the order
    /// appended. Null values are left out; a nested object stands as its own bracketed string.
    /// </summary>
    public class PKIRequestStringBuilder
    {
        private readonly StringBuilder _requestString = new StringBuilder();

        public static PKIRequestStringBuilder NewInstance()
        {
            return new PKIRequestStringBuilder();
        }

        /// <summary>
        /// Starts from the base request's string, without its brackets, so its fields come first.
        /// </summary>
        public PKIRequestStringBuilder AppendSuper(string superRequestString)
        {
            if (superRequestString != null && superRequestString.Length > 2)
                AppendEntry(superRequestString.Substring(1, superRequestString.Length - 2));
            return this;
        }

        public PKIRequestStringBuilder Append(string key, string value)
        {
            if (value != null)
                AppendEntry(key + "=" + value);
            return this;
        }

        public PKIRequestStringBuilder Append(string key, int value)
        {
            return Append(key, value.ToString());
        }

        public PKIRequestStringBuilder Append(string key, PKIRequestStringConvertible value)
        {
            return Append(key, value?.ToPKIRequestString());
        }

        public PKIRequestStringBuilder AppendPrice(string key, string price)
        {
            return Append(key, price == null ? null : RequestFormatter.FormatPrice(price));
        }

        public string GetRequestString()
        {
            return "[" + _requestString + "]";
        }

        private void AppendEntry(string entry)
        {
            if (_requestString.Length > 0)
                _requestString.Append(',');
            _requestString.Append(entry);
        }
    }
}
