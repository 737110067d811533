/*
 * Orders pairs for List sorting, comparing either names or values with string CompareTo, and makes
 * descending order by swapping the operands rather than negating the result.
 */
using System;
using System.Collections.Generic;


namespace NameValueLib.BLL
{
    public class NameValueComparer : IComparer<NameValuePair>
    {
        public enum SortByType : byte
        {
            name = 1,
            value = 2,
        }

        private bool _ascending;
        public bool Ascending
        {
            get { return _ascending; }
            set { _ascending = value; }
        }
        
        private SortByType _sortBy;
        public SortByType SortBy
        {
            get { return _sortBy; }
            set { _sortBy = value; }
        }

        public NameValueComparer() : this(SortByType.name, true) { }

        public NameValueComparer(SortByType sortBy, bool ascending) 
        {
            _sortBy = sortBy;
            _ascending = ascending;
        }

        public int Compare(NameValuePair x, NameValuePair y)
        {
            if (x == null || y == null)
                throw new NameValueException("Error Sorting Collection.");

            // Swapping x and y gives the reverse order: names "a" and "b" compare negative when
            // ascending and positive when descending. A SortBy value outside the enum's two
            // members throws.
            if (SortBy == SortByType.name)
                return (_ascending ? x.Name.CompareTo(y.Name) : y.Name.CompareTo(x.Name));
            else if (SortBy == SortByType.value)
                return (_ascending ? x.Value.CompareTo(y.Value) : y.Value.CompareTo(x.Value));
            else
                throw new NameValueException("Sort Type not found.");
        }
    }
}
