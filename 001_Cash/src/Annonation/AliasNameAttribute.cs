/*
 * Attribute that attaches an optional alternate name to any program element.
 */
using System;
using System.Linq;

namespace Cash.Annonation
{
    [AttributeUsage(AttributeTargets.All)]
    public class AliasNameAttribute : Attribute
    {
        public AliasNameAttribute() { }

        public String AliasName { get; set; }
    }
}
