/*
 * Declares the same repeatable assembly attribute in this namespace; the constructor stores
 * nothing from its prefix.
 */
namespace vc.cppcli.attributes.q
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
