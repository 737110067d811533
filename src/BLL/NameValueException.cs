using System;

namespace NameValueLib.BLL 
{ 
    /// <summary>
    /// Custom exceptions for use in the Library.
    /// </summary>
    public class NameValueException : Exception
    {
        /// <summary>
        /// The error ID lives in the exception's Data dictionary rather than a field, so it travels
        /// with whatever the Data dictionary carries.
        /// </summary>
        private const string ERROR_ID_KEY = "ErrorID";
        public int ErrorID
        {
            set
            {
                if (Data.Contains(ERROR_ID_KEY))
                    Data[ERROR_ID_KEY] = value;
                else
                    Data.Add(ERROR_ID_KEY, value);
            }
            // Returns 0 when no ID was ever set, so 0 means "no error ID" to callers.
            get 
            {
                if (Data.Contains(ERROR_ID_KEY))
                    return (int)Data[ERROR_ID_KEY];
                else
                    return 0;
            }
        }

        /// <summary>
        /// Basic Constructor
        /// </summary>
        public NameValueException() { }

        /// <summary>
        /// Exception with an error message
        /// </summary>
        /// <param name="Message">the message that will be displayed</param>
        public NameValueException(string Message):
            base(Message) { }

        /// <summary>
        /// Wraps an inner exception with the NameValueException
        /// </summary>
        /// <param name="Message">the message to display</param>
        /// <param name="innerException">the inner exception that will be displayed.</param>
        public NameValueException(string Message, Exception innerException) :
            base(Message, innerException) { }

        /// <summary>
        /// Only this constructor sets an error ID; the other constructors leave it reading as 0.
        /// </summary>
        public NameValueException(string message, int errorID) : base(message) 
        {
            this.ErrorID = errorID;
        }
    }
}
