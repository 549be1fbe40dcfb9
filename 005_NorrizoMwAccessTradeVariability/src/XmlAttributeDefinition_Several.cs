namespace Norrizo.MwAccess.TradeVariability
{
    public class XmlAttributeDefinition_Several : XmlAttributeDefinition
    {

        /// <summary>
        /// A constructor which allows convenient nonprogrammatic instantiantion.
        /// </summary>
        /// <param name="attributeArray">The array that contains the string values of the desired attributes.</param>
        public XmlAttributeDefinition_Several(string[,] attributeArray)
        {

            if (attributeArray != null)
            {
                // Each row of the array is one attribute: column 0 is its name and column 1 its
                // value. A null array leaves Attributes empty.
                for (int i = 0; i < attributeArray.GetLength(0); i++)
                {
                    string key   = attributeArray[i, 0];
                    string value = attributeArray[i, 1];
                    // Add throws on a repeated name, so two rows with the same name in column 0
                    // fail construction.
                    Attributes.Add(key, value);
                }
            }
        }
    }
}
