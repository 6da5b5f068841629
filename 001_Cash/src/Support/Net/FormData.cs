/*
 * Collects key/value pairs in insertion order and renders them as an
 * application/x-www-form-urlencoded body.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cash.Support.Net
{
    /// <summary>
    /// 以 application/x-www-form-urlencoded 提交的表单字段
    /// </summary>
    public class FormData
    {
        /// <summary>
        /// A list rather than a dictionary, so duplicate keys are kept and sent in order.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _fields = new List<KeyValuePair<string, string>>();

        public void Add(string key, string value)
        {
            _fields.Add(new KeyValuePair<string, string>(key, value));
        }

        public override string ToString()
        {
            // Keys and values are percent-escaped, and a null value becomes empty: ("name","a b")
            // gives "name=a%20b".
            return string.Join("&", _fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? "")));
        }
    }
}
