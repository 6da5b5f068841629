// Stand-in for the FastReport-like report engine that 005's PrintTools drives (class Report: RegisterData,
// SetParameterValue, Load(byte[]), Print). It fills a template of <Title>/<Line> texts and <DataBand DataSource="..">
// blocks with the registered data and parameters ([Name], [Source.Column], [..:format]) and hands the text to the
// printer given at construction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Cash.PrintComponent.Command
{
    public class Report
    {
        private readonly Action<string> _printer;
        private readonly Dictionary<string, IEnumerable> _data = new Dictionary<string, IEnumerable>();
        private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();
        private XElement _template;

        /// <param name="printer">receives the filled text of each Print</param>
        public Report(Action<string> printer)
        {
            _printer = printer;
        }

        public void RegisterData(IEnumerable data, string name)
        {
            _data[name] = data;
        }

        public void RegisterData(DataTable data)
        {
            if (data != null) _data[data.TableName] = data.Rows;
        }

        public void RegisterData(DataSet data)
        {
            if (data == null) return;
            foreach (DataTable table in data.Tables) RegisterData(table);
        }

        public void RegisterData(Dictionary<string, IEnumerable> data)
        {
            if (data == null) return;
            foreach (var kv in data) RegisterData(kv.Value, kv.Key);
        }

        public void SetParameterValue(string name, object value)
        {
            _parameters[name] = value;
        }

        public void Load(byte[] template)
        {
            using (var stream = new MemoryStream(template))
                _template = XDocument.Load(stream).Root;
        }

        public void Print()
        {
            if (_template == null) throw new InvalidOperationException("未加载模板");
            var text = new StringBuilder();
            foreach (var node in _template.Elements())
            {
                if (node.Name.LocalName == "DataBand")
                {
                    var source = (string)node.Attribute("DataSource");
                    if (source == null || !_data.TryGetValue(source, out var rows) || rows == null) continue;
                    foreach (var row in rows)
                        foreach (var line in node.Elements())
                            text.AppendLine(Fill(line.Value, source, row));
                }
                else if (node.Name.LocalName == "Title" || node.Name.LocalName == "Line")
                {
                    text.AppendLine(Fill(node.Value, null, null));
                }
            }
            _printer(text.ToString());
        }

        private string Fill(string text, string bandSource, object bandRow)
        {
            return Regex.Replace(text, @"\[([^\[\]:]+)(?::([^\[\]]+))?\]", m =>
            {
                var name = m.Groups[1].Value;
                object value = null;
                var dot = name.IndexOf('.');
                if (dot < 0)
                {
                    _parameters.TryGetValue(name, out value);
                }
                else
                {
                    var source = name.Substring(0, dot);
                    var row = source == bandSource ? bandRow
                        : _data.TryGetValue(source, out var rows) && rows != null ? rows.Cast<object>().FirstOrDefault() : null;
                    value = GetValue(row, name.Substring(dot + 1));
                }
                return m.Groups[2].Success && value is IFormattable f ? f.ToString(m.Groups[2].Value, null) : Convert.ToString(value);
            });
        }

        private static object GetValue(object row, string column)
        {
            if (row == null) return null;
            if (row is DataRow dataRow) return dataRow.Table.Columns.Contains(column) ? dataRow[column] : null;
            if (row is IDictionary dictionary) return dictionary[column];
            return row.GetType().GetProperty(column)?.GetValue(row, null);
        }
    }
}
