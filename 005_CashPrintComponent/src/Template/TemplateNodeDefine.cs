/*
 * Constant node names for the print template format, from the root Template node down to data
 * sources, columns, parameters, bands, lines, titles and conditional If nodes.
 */
namespace Cash.PrintComponent.Template
{
    public class TemplateNodeDefine
    {
        public const string ROOT = "Template";
        public const string DICTIONARY = "Dictionary";
        public const string DATASOURCE = "DataSource";
        public const string COLUMN = "Column";
        public const string PARAMETER = "Parameter";
        public const string CONSTANT = "Constant";
        public const string COLCOUNT = "ColCount";
        public const string DATABAND = "DataBand";
        public const string LINE = "Line";
        public const string TITLE = "Title";
        public const string IF = "If";
    }
}
