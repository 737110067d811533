/*
 * Checks text against a regular expression, and checks that raw name value input is non-empty and
 * contains its delimiter, returning the joined messages through an out string. The shared default
 * instance applies alphanumeric rules to pair names and values and to the collection's string
 * parser.
 */
using System;
using System.Text.RegularExpressions;

namespace NameValueLib.BLL 
{ 
    /// <summary>
    /// This is a Validator class that can be used for validation
    /// </summary>
    public class NameValueValidator
    {
        /// <summary>
        /// The star lets an empty string match, so empty input fails only through the required
        /// check.
        /// </summary>
        private const string DEFAULT_REGEX = "^[a-zA-Z0-9]*$";
        private const string DEFAULT_ERRORMESSAGE = "Input must be Alpha Numeric.";
        private string _regEx;
        private string _errorMessage;
        public string ValidationRegEx
        {
            get { return _regEx; }
            set { _regEx = value; }
        }
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
        public NameValueValidator()
        {
            _regEx = DEFAULT_REGEX;
            _errorMessage = DEFAULT_ERRORMESSAGE;
        }
        public NameValueValidator(string RegularExpression, string ErrorMessage)
        {
            _regEx = RegularExpression;
            _errorMessage = ErrorMessage;
        }
        /// <summary>
        /// Static and settable: changing its pattern or message changes validation for every pair
        /// setter and collection Add that calls DefaultValidator.
        /// </summary>
        public static NameValueValidator DefaultValidator = new NameValueValidator();
        public bool Validate(string Name, out string Error)
        {
            string error = string.Empty;
            if (string.IsNullOrEmpty(Name))
                error = "Input for validation is required.";
            // Runs even when the empty-input message was already set, so under a pattern that
            // rejects empty text an empty name gets both messages; null skips the pattern check.
            if (Name != null && !Regex.IsMatch(Name, _regEx))
                error += ErrorMessage;

            Error = error;
            return string.IsNullOrEmpty(error);
        }

        public bool ValidateNameValueInput(string NameValueString, string Delimiter, out string Error)
        {
            string error = string.Empty;
            if (string.IsNullOrEmpty(NameValueString))
                error = "Name Value Input is required. ";
            if (string.IsNullOrEmpty(Delimiter))
                error += "Delimiter used in the Name Value Input cannot be empty.";
            // Messages are joined, so "Color" with delimiter ":" fails with only the format
            // message. Null input with a null delimiter gives both required messages and skips the
            // containment check.
            if (NameValueString != null && Delimiter != null && !NameValueString.Contains(Delimiter))
                error += "Input must follow the format of <Name> <" + Delimiter + "> <Value>.";
            
            Error = error;
            return string.IsNullOrEmpty(Error);
        }
    }
}
