using System;

namespace NameValueLib.BLL
{
    /// <summary>
    /// This is a NameValuePair object that can be used anywhere the name value paire needed.
    /// </summary>
    [Serializable]
    public class NameValuePair
    {
        /// <summary>
        /// Same default as the collection's delimiter, so strings round-trip through ToString and
        /// Add.
        /// </summary>
        public const string DEFAULT_DELIMITER = "=";

        private string _name;
        /// <summary>
        /// Gets or Sets the Name.  If there is an error, it throws and Exception.
        /// A name error can be validation failure.  please see Validators.
        /// </summary>
        /// <exception cref="NameValueLib.BLL.NameValueException">
        /// If an error occurs setting the Name this Exception is thrown.
        /// </exception>
        public string Name {
            get {
                return _name;
            }
            set {
                string error;
                // Every assignment is validated, including during XML deserialization, so a saved
                // file with invalid names fails to load.
                if (NameValueValidator.DefaultValidator.Validate(value, out error))
                    _name = value;
                else
                    throw new NameValueException(error);
            }
        }

        private string _value;
        /// <summary>
        /// Gets or Sets the Value.  If there is an error, it throws and Exception.
        /// A value error can be validation failure.  please see Validators.
        /// </summary>  
        /// <exception cref="NameValueLib.BLL.NameValueException">
        /// If an error occurs setting the Value this Exception is thrown.
        /// </exception>
        public string Value
        {
            get { return _value; }
            set
            {
                string error;
                if (NameValueValidator.DefaultValidator.Validate(value, out error))
                    _value = value;
                else
                    throw new NameValueException(error);
            }
        }

        private string _delimiter;
        /// <summary>
        /// Gets or Sets the Delimiter.  Delimiters are defaulted to "=".
        /// Most parsers you can create a ":" or "|" as Delimiters.
        /// </summary>  
        protected string Delimiter
        {
            get { return _delimiter; }
            set { _delimiter = value; }
        }
    
        /// <summary>
        /// A default constructor where Name and Value must be set throug the 
        /// public properties or encoutner and exception.
        /// </summary>
        public NameValuePair()
        {
            // Name and Value stay null until set, so ToString on a new empty pair prints only the
            // delimiter.
            this.Delimiter = DEFAULT_DELIMITER;
        }
    

        /// <summary>
        /// A constructor where Name and Value are used.  
        /// Validation occurs as each property is set.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Value"></param>
        public NameValuePair(string Name, string Value)
            : this(Name, Value, DEFAULT_DELIMITER) { }

        public NameValuePair(string Name, string Value, string Delimiter)
        {
            // Name is set before Value, so when both are invalid the exception reports the name
            // error.
            this.Name = Name;
            this.Value = Value;
            // Assigned to the field directly; the delimiter itself is never validated.
            this._delimiter = Delimiter;
        }

        /// <summary>
        /// Overriden ToString Method
        /// </summary>
        /// <returns> <Name> <Delimiter> <Value></returns>
        public override string ToString()
        {
            // Uses this pair's delimiter, so a pair parsed with ":" prints as "Size:72".
            return Name + Delimiter + Value;
        }
    }
}
