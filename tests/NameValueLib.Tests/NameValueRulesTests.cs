/*
 * Checks the rule-keeping types on their own: the validator's default and custom patterns and
 * messages, the delimiter check on raw input, validation inside the pair constructor, the
 * comparer's argument checks and the exception's error ID.
 */
using NameValueLib.BLL;
using Xunit;

namespace NameValueLib.Tests
{
    public class NameValueRulesTests
    {
        [Fact]
        public void DefaultValidatorRequiresLettersAndDigits()
        {
            NameValueValidator validator = new NameValueValidator();
            string error;

            Assert.True(validator.Validate("Size72", out error));
            Assert.False(validator.Validate(null, out error));
            Assert.Equal("Input for validation is required.", error);
            Assert.False(validator.Validate("Size 72", out error));
            Assert.Equal("Input must be Alpha Numeric.", error);
        }

        [Fact]
        public void ValidatorUsesItsOwnPatternAndMessage()
        {
            // A custom message replaces the default one; for empty input it is appended directly
            // after the required-input message with no space between them.
            NameValueValidator validator = new NameValueValidator("^[a-z]+$", "Lower case only.");
            string error;

            Assert.True(validator.Validate("size", out error));
            Assert.False(validator.Validate("Size", out error));
            Assert.Equal("Lower case only.", error);
            Assert.False(validator.Validate("", out error));
            Assert.Equal("Input for validation is required.Lower case only.", error);
        }

        [Fact]
        public void ValidateNameValueInputReportsAMissingOrEmptyDelimiter()
        {
            NameValueValidator validator = new NameValueValidator();
            string error;

            // The expected message embeds the given delimiter, so ":" appears where the collection
            // tests saw "=".
            Assert.False(validator.ValidateNameValueInput("Size72", ":", out error));
            Assert.Equal("Input must follow the format of <Name> <:> <Value>.", error);
            // An empty delimiter is reported even though the text itself contains a usable ":".
            Assert.False(validator.ValidateNameValueInput("Size:72", "", out error));
            Assert.Equal("Delimiter used in the Name Value Input cannot be empty.", error);
        }

        [Fact]
        public void PairRejectsInvalidPartsAndPrintsItsOwnDelimiter()
        {
            Assert.Throws<NameValueException>(() => new NameValuePair("Co lor", "Red"));
            Assert.Throws<NameValueException>(() => new NameValuePair("Color", "Red!"));
            NameValueCollection collection = new NameValueCollection();
            collection.Add("Size:72", ":");

            // ToString reuses the delimiter the pair was parsed with, not the collection's default
            // "=".
            Assert.Equal("Size:72", collection[0].ToString());
        }

        [Fact]
        public void ComparerRejectsNullPairsAndUnknownSortTypes()
        {
            NameValuePair pair = new NameValuePair("a", "1");

            Assert.Throws<NameValueException>(() => new NameValueComparer().Compare(null, pair));
            // A SortByType cast from 0 is expected to be refused by Compare with
            // NameValueException, even when both pairs are the same.
            Assert.Throws<NameValueException>(() => new NameValueComparer((NameValueComparer.SortByType)0, true).Compare(pair, pair));
        }

        [Fact]
        public void ExceptionErrorIDIsZeroUnlessGiven()
        {
            Assert.Equal(7, new NameValueException("Bad input.", 7).ErrorID);
            // Without an explicit ID, ErrorID is 0.
            Assert.Equal(0, new NameValueException("Bad input.").ErrorID);
        }
    }
}
