/*
 * Exercises NameValueCollection end to end: parsing text into pairs with Add, the validator's
 * rejection messages, insert and remove events, sorting, XML text and saving to and reopening a
 * file. Most facts flatten the collection with Pairs into "Name Value" strings, so an expected
 * array can be compared in order. File-based facts create a temporary file and delete it in a
 * finally block, so a failed assertion does not leave the file behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NameValueLib.BLL;
using NameValueLib.DAL;
using Xunit;

namespace NameValueLib.Tests
{
    public class NameValueCollectionTests
    {
        /// <summary>
        /// Joins each pair's Name and Value with one space, so Color=Red becomes "Color Red"; the
        /// delimiter is dropped, so pairs parsed with different delimiters compare the same way.
        /// </summary>
        private static string[] Pairs(IEnumerable<NameValuePair> nameValuePairs)
        {
            return nameValuePairs.Select(p => p.Name + " " + p.Value).ToArray();
        }

        [Fact]
        public void AddParsesTextWithTheGivenOrTheCollectionsDelimiter()
        {
            NameValueCollection collection = new NameValueCollection();
            // The "Color Red" result shows the spaces around the default "=" delimiter are
            // expected not to reach the stored name or value.
            collection.Add("Color = Red");
            collection.Add("Size:72", ":");
            // The "|" argument becomes the collection's own delimiter, used when Add is called
            // without one.
            NameValueCollection piped = new NameValueCollection(4, "|");
            piped.Add("a|b");

            Assert.Equal(new[] { "Color Red", "Size 72" }, Pairs(collection));
            Assert.Equal(new[] { "a b" }, Pairs(piped));
        }

        [Fact]
        public void AddRejectsBadTextWithTheValidatorsMessage()
        {
            NameValueCollection collection = new NameValueCollection();

            // Each bad input is expected to throw with the validator's message: no delimiter, an
            // empty string, a second delimiter rejected as not alphanumeric, and an empty name.
            Assert.Equal("Input must follow the format of <Name> <=> <Value>.",
                Assert.Throws<NameValueException>(() => collection.Add("ColorRed")).Message);
            Assert.Equal("Name Value Input is required. Input must follow the format of <Name> <=> <Value>.",
                Assert.Throws<NameValueException>(() => collection.Add("")).Message);
            Assert.Equal("Input must be Alpha Numeric.",
                Assert.Throws<NameValueException>(() => collection.Add("a=b=c")).Message);
            Assert.Equal("Input for validation is required.",
                Assert.Throws<NameValueException>(() => collection.Add("=b")).Message);
            // None of the failed Add calls may leave a partial pair behind.
            Assert.Empty(collection);
        }

        [Fact]
        public void AddAndRemoveRaiseTheirEvents()
        {
            NameValueCollection collection = new NameValueCollection();
            List<string> inserted = new List<string>();
            List<string> removed = new List<string>();
            // Each handler checks that the collection itself is the sender and records the pair's
            // text in firing order.
            collection.InsertNameValuePair += (sender, pair) => { Assert.Same(collection, sender); inserted.Add(pair.ToString()); };
            collection.RemoveNameValuePair += (sender, pair) => { Assert.Same(collection, sender); removed.Add(pair.ToString()); };

            collection.Add("a=1");
            collection.Add("b=2");
            collection.Add("c=3");
            // Index 0 is read after the first removal, so the remaining pairs have shifted forward
            // and the array removal takes b=2 and c=3.
            collection.Remove(collection[0]);
            collection.Remove(new[] { collection[0], collection[1] });

            Assert.Equal(new[] { "a=1", "b=2", "c=3" }, inserted);
            Assert.Equal(new[] { "a=1", "b=2", "c=3" }, removed);
            Assert.Empty(collection);
            // A null array is expected to be rejected with the library's own exception type.
            Assert.Throws<NameValueException>(() => collection.Remove((NameValuePair[])null));
        }

        [Fact]
        public void SortOrdersByNameOrValueInEitherDirection()
        {
            NameValueCollection collection = new NameValueCollection();
            collection.Add("b=1");
            collection.Add("c=3");
            collection.Add("a=2");

            // From b=1, c=3, a=2: sorting by value gives 1, 2, 3; parameterless Sort orders by
            // name ascending; passing false reverses the value order to 3, 2, 1.
            collection.SortByValue();
            Assert.Equal(new[] { "b 1", "a 2", "c 3" }, Pairs(collection));
            collection.Sort();
            Assert.Equal(new[] { "a 2", "b 1", "c 3" }, Pairs(collection));
            collection.Sort(NameValueComparer.SortByType.value, false);
            Assert.Equal(new[] { "c 3", "a 2", "b 1" }, Pairs(collection));
            collection.SortByName();
            Assert.Equal(new[] { "a 2", "b 1", "c 3" }, Pairs(collection));
        }

        [Fact]
        public void GetXMLIsTextThatDeserializesBack()
        {
            NameValueCollection collection = new NameValueCollection();
            collection.Add("Color=Red");
            collection.Add("Size:72", ":");
            // The XML text goes straight to the deserializer, showing a round trip without a file.
            string xml = collection.GetXML();

            Assert.StartsWith("<?xml", xml, StringComparison.Ordinal);
            Assert.Equal(new[] { "Color Red", "Size 72" },
                Pairs((NameValueCollection)NameValueSerializer.DeserializeObject(typeof(NameValueCollection), xml)));
            // A null object serializes to an empty string, and an empty string deserializes to
            // null.
            Assert.Equal("", NameValueSerializer.SerializeObject(null));
            Assert.Null(NameValueSerializer.DeserializeObject(typeof(NameValueCollection), ""));
        }

        [Fact]
        public void SaveThenOpenFileGivesThePairsBack()
        {
            string file = Path.GetTempFileName();
            try
            {
                NameValueCollection collection = new NameValueCollection();
                collection.Add("Color=Red");
                collection.Add("Size:72", ":");
                collection.Save(file);

                Assert.Equal(new[] { "Color Red", "Size 72" }, Pairs(NameValueCollection.OpenFile(file)));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SaveAndOpenFileErrorPaths()
        {
            string file = Path.GetTempFileName();
            try
            {
                NameValueCollection collection = new NameValueCollection();
                collection.Add("Color=Red");
                // Empty paths are rejected with NameValueException for both saving and opening.
                Assert.Throws<NameValueException>(() => collection.Save(""));
                Assert.Throws<NameValueException>(() => NameValueCollection.OpenFile(""));
                // GetTempFileName leaves an empty file, and opening it is expected to give null
                // rather than throw.
                Assert.Null(NameValueCollection.OpenFile(file));

                collection.Save(file);
                // A space in the saved name makes the stored data invalid, so reading it back
                // surfaces the pair's validation exception wrapped inside the
                // InvalidOperationException thrown while deserializing.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<Name>Color</Name>", "<Name>Co lor</Name>"));
                Exception error = Assert.Throws<InvalidOperationException>(() => NameValueCollection.OpenFile(file));
                Assert.IsType<NameValueException>(error.InnerException);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
