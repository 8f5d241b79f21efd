/*
 * Describes an option backed by a property: the name comes from the property, while subclasses
 * decide flag status, defaults, current value and how text or a flag sets it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Privobex.Consolation
{
    /// <summary>
    /// Option that the command line sets by its property's name.
    /// </summary>
    internal abstract class ConsoleOption
    {
        protected ConsoleOption(PropertyInfo property)
        {
            this.Name = property.Name;
        }

        public string Name { get; }
        public bool IsFlag { get; protected set; }
        public object DefaultValue { get; protected set; }

        public abstract object CurrentValue { get; }

        public abstract void SetValue(string valueText);

        public abstract void SetFlag(bool enableDisable);

        /// <summary>
        /// Positional parameters use this too; text that the converter cannot handle makes it
        /// throw.
        /// </summary>
        public static object ParseValue(string valueText, Type type)
        {
            return TypeDescriptor.GetConverter(type).ConvertFromString(null, CultureInfo.InvariantCulture, valueText);
        }
    }
}
