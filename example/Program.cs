using System;
using NameValueLib.BLL;

namespace NameValueLib.Example
{
    /// <summary>
    /// Follows the steps of the example in NameValueCollection's doc comment, then reads the file back.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // Step 1: Create a Name Value Collection
            NameValueCollection myNameValueCollection = new NameValueCollection();

            // Step 2: Add some properties
            myNameValueCollection.Add("Color=Red");
            myNameValueCollection.Add("Size:72", ":");

            // Step 3: Save The Name Value Collection
            myNameValueCollection.Save("readfile.xml");

            INameValueCollection readBack = NameValueCollection.OpenFile("readfile.xml");
            foreach (NameValuePair nameValuePair in readBack)
                Console.WriteLine(nameValuePair.ToString());
        }
    }
}
