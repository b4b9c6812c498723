/*
 * Declares seven identical internal attribute types named CppInlineNamespaceAttribute, each in its
 * own namespace, applicable only to assemblies and taking one string. Since each namespace holds a
 * distinct type, the shared simple name never clashes, and reflection finds only the type it names
 * in full.
 */
using System;
using System.Runtime.CompilerServices;
using System.Timers;

namespace vc.cppcli.attributes.av
{
    /// <summary>
    /// AllowMultiple lets one assembly carry several instances, such as one per string value.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        /// <summary>
        /// The constructor stores nothing, so the string survives only in the assembly metadata,
        /// readable through CustomAttributeData but not from an attribute instance.
        /// </summary>
        public CppInlineNamespaceAttribute(string value) { }
    }
}

namespace vc.cppcli.attributes.aw
{
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string value) { }
    }
}

namespace vc.cppcli.attributes.ah
{
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string value) { }
    }
}

namespace vc.cppcli.attributes.ay
{
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string value) { }
    }
}

namespace vc.cppcli.attributes.bb
{
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string value) { }
    }
}

namespace vc.cppcli.attributes.bc
{
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string value) { }
    }
}

namespace vc.cppcli.attributes.e
{
    [AttributeUsage(
        AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        /// <summary>
        /// Same empty constructor as the others; reflection lookups treat this type apart from the
        /// other six.
        /// </summary>
        public CppInlineNamespaceAttribute(string value) { }
    }
}
