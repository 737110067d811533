using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;


namespace NameValueLib.BLL
{
    /// <summary>
    /// NameValueCollection is a collection of NameValuePairs
    /// it is a type-safe collection
    /// </summary>
    /// <example>
    /// public void DoSomething()
    /// {
    /// // Step 1: Create a Name Value Collection
    /// NameValueCollection myNameValueCollection = new NameValueCollection();
    /// // note: the NameValueCollection includes a sort method that 
    /// // that uses the IComparer interface so this collection can be sorted as well.
    /// 
    /// // Step 2: Add some properties
    /// myNameValueCollection.Add("Color=Red");
    /// myNameValueCollection.Add("Size:72", ":");
    /// 
    /// // Step 3: Save The Name Value Collection
    /// myNameValueCollection.Save("readfile.xml");
    /// }
    /// </example>
    [Serializable]
    public class NameValueCollection : List<NameValuePair>, INameValueCollection
    {
        private string _delimiter;
        public string Delimiter
        {
            get { return _delimiter; }
            set { _delimiter = value; }
        }
        public event NameValueHandler InsertNameValuePair;
        public event NameValueHandler RemoveNameValuePair;
        public NameValueCollection() : base()
        {
            _delimiter = "=";
        }
        public NameValueCollection(int capacity)
            : base(capacity)
        {
            _delimiter = "=";
        }
        public NameValueCollection(int capacity, string delimiter): base(capacity)
        {
             _delimiter = delimiter;
        }
        /// <summary>
        /// Uses the collection's delimiter, which is "=" unless the (capacity, delimiter)
        /// constructor was used.
        /// </summary>
        public void Add(string NameValueString)
        {
            this.Add(NameValueString, this._delimiter);
        }
        public void Add(string NameValueString, string Delimiter)
        {
            string error;
            if (!NameValueValidator.DefaultValidator.ValidateNameValueInput(NameValueString, Delimiter, out error))
                throw new NameValueException(error);
            
            try
            {
                // Splits at the first occurrence, so for "a=b=c" the value is "b=c", which then
                // fails the default pattern.
                int i = NameValueString.IndexOf(Delimiter);
                // Both parts are trimmed before validation, so "Color = Red" yields "Color" and
                // "Red".
                this.Add(new NameValuePair(NameValueString.Substring(0, i).Trim(), NameValueString.Substring(i + Delimiter.Length).Trim(),Delimiter));
            }
            catch (NameValueException ex)
            {
                // A validation failure from NameValuePair passes through so its own message
                // reaches the caller instead of the generic parse error.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped so callers only need to catch NameValueException.
                throw new NameValueException("Error Parsing Name Value Input.", ex);
            }
        }
        public void Remove(NameValuePair[] nameValuePairs)
        {
            if (nameValuePairs == null)
                throw new NameValueException("name Value Pairs are required for removal");
            // Goes through the notifying Remove, so each pair that was in the list raises
            // RemoveNameValuePair.
            Array.ForEach(nameValuePairs, n => this.Remove(n));
        }

        /// <summary>
        /// Declared with new, so code holding the object as List or IList calls the base Add and no
        /// event fires.
        /// </summary>
        public new void Add(NameValuePair nameValuePair)
        {
            base.Add(nameValuePair);
            if (InsertNameValuePair != null)
                InsertNameValuePair(this, nameValuePair);
        }

        /// <summary>
        /// Remove the NameValuePair from the collection and notify all subscribers.
        /// </summary>
        /// <param name="nameValuePair"></param>
        public new void Remove(NameValuePair nameValuePair)
        {
            // The event fires only when the pair was found and removed.
            if (base.Remove(nameValuePair) && RemoveNameValuePair != null)
                RemoveNameValuePair(this, nameValuePair);
        }
        /// <summary>
        /// Ascending sort by name
        /// </summary>
        public void Sort()
        {
            base.Sort(new NameValueComparer());
        }
        /// <summary>
        /// Ascending SortByName
        /// </summary>
        public void SortByName()
        {
            base.Sort(new NameValueComparer(NameValueComparer.SortByType.name, true));
        }
        /// <summary>
        /// Ascending SortByValue
        /// </summary>
        public void SortByValue()
        {
            base.Sort(new NameValueComparer(NameValueComparer.SortByType.value, true));
        }
        /// <summary>
        /// Sorts Based on the SortBy use the Ascending property for the direction
        /// </summary>
        /// <param name="sortBy">Name or Value</param>
        /// <param name="ascending">true: Ascending, false: Descending</param>
        public void Sort(NameValueComparer.SortByType sortBy, bool ascending)
        {
            base.Sort(new NameValueComparer(sortBy, ascending));
        }

        /// <summary>
        /// XML representation of the object
        /// </summary>
        /// <returns></returns>
        public string GetXML()
        {
            // The whole list, not the events, is written; serializing goes through the runtime
            // type of this object.
            return NameValueLib.DAL.NameValueSerializer.SerializeObject(this);
        }

        /// <summary>
        /// Saves the XML representation of the object to the specified filename
        /// </summary>
        /// <param name="FileName">FileName TO Save to</param>
        public void Save(string FileName)
        {
            if (string.IsNullOrEmpty(FileName))
                throw new NameValueException("Filename is required.");
            string xml = GetXML();
            // Overwrites any existing file at this path.
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                sw.Write(xml);
            }
        }
        /// <summary>
        /// Opens a saved file (XML Format) that was previously written by this 
        /// INameValue object.
        /// </summary>
        /// <param name="FileName">Filename</param>
        /// <returns>INameValueColleciton</returns>
        public static INameValueCollection OpenFile(string FileName)
        {
            if (string.IsNullOrEmpty(FileName))
                throw new NameValueException("Filename is required.");
            string fileContents;
            using (StreamReader sr = new StreamReader(FileName))
            {
                fileContents = sr.ReadToEnd();
            }
            // An empty file makes the deserializer return null, so this returns null rather than
            // throwing.
            return (NameValueCollection)NameValueLib.DAL.NameValueSerializer.DeserializeObject(typeof(NameValueCollection), fileContents);
        }
    }
}
