/*
 * Holds one template field's name and its data type, both stored as plain strings.
 */
namespace Cash.PrintComponent.Template
{
    public class FieldItem
    {
        #region Constructors 

        public FieldItem()
        {
        }

        #endregion

        #region Properties

        public string Name { get; set; }
        public string DataType { get; set; }

        #endregion
    }
}
