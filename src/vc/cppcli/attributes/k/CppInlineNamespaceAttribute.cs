/*
 * Declares an attribute for assemblies that may appear several times, each use taking one string
 * prefix.
 */
namespace vc.cppcli.attributes.k
{
    using System;
    
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string prefix)
        {
        }
    }
}
