using System;

namespace PrireNor.PM.Common {
    /// <summary>
    /// Marks a property of an element; nothing in this library reads the arguments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyAttribute : Attribute {
        public PropertyAttribute(bool arg1, bool arg2, string category, int order) { }
    }
}
