using Microsoft.VisualBasic;
using System;
using vc.cppcli.attributes.k;
using vc.cppcli.attributes.q;

namespace vc.cppcli.attributes.q
{
    using System;

    /// <summary>
    /// Same name as the k attribute; unqualified use with both namespaces imported is ambiguous.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string prefix)
        {
        }
    }
}
