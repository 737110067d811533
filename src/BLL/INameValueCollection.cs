using System;
using System.Collections.Generic;
using NameValueLib.BLL;


namespace NameValueLib.BLL
{
    /// <summary>
    /// The sender is the collection that raised the event; the pair is the one added or removed.
    /// </summary>
    public delegate void NameValueHandler(object sender, NameValuePair NameValuePair);
}

namespace NameValueLib
{
    /// <summary>
    /// The interface for the collection of name value Pairs.
    /// </summary>
    public interface INameValueCollection:IList<NameValuePair>
    {
        /// <summary>
        /// Insert NameValue EventHandler occurs when a NameValuePair has been 
        /// inserted successfully.
        /// </summary>
        event NameValueHandler InsertNameValuePair;
        /// <summary>
        /// Remove NameValue EventHandler occurs when a NameValuePair has been 
        /// removed successfully.
        /// </summary>
        event NameValueHandler RemoveNameValuePair;

        /// <summary>
        /// Adds a Name Value Pair using the Name Value Collection Delimier.
        /// </summary>
        /// <param name="NameValueString">The string to be parsed and added, "Name <Delimiter> Value"</param>
        /// <exception cref="NameValueLib.BLL.NameValueException">
        /// If an error occurs adding the NameValuePair this Exception will be thrown.
        /// </exception>
        void Add(string NameValueString);
        /// <summary>
        /// Removes Name Value Pairs from the Collection
        /// </summary>
        /// <param name="nameValuePairs">an array of name value pairs</param>
        /// <exception cref="NameValueLib.BLL.NameValueException">
        /// If an error occurs removing NameValuePairs this NameValueException will be thrown.
        /// </exception>
        void Remove(NameValuePair[] nameValuePairs);

        /// <summary>
        /// Sorts the Name Value pair by name.
        /// </summary>
        void SortByName();
        /// <summary>
        /// Sorts the Name value pair by value.
        /// </summary>
        void SortByValue();
        /// <summary>
        /// Sorts the name value pair by the specified property and
        /// in the specified order.
        /// </summary> 
        /// <param name="sortBy">NameValueComparer.SortByType</param>
        /// <param name="ascending">true for ascending, false for descending.</param>
        void Sort(NameValueComparer.SortByType sortBy, bool ascending);
        /// <summary>
        /// Gets the XML Representation of the Name Value Collection.
        /// </summary>
        /// <returns>xml string</returns>
        string GetXML();
        /// <summary>
        /// Saves the XML Representation of the Name Value Collection to the specfied 
        /// filename forth filesystem.
        /// </summary>
        /// <param name="FileName"></param>
        void Save(string FileName);
    }
}
