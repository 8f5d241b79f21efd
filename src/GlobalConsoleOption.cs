/*
 * Exposes a static property as a console option through reflection. Reads and writes pass a null
 * target, so the property must be static. A bool or nullable bool property is treated as a flag.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Privobex.Consolation
{
    internal sealed class GlobalConsoleOption : ConsoleOption
    {
        private PropertyInfo property;

        public GlobalConsoleOption(PropertyInfo property)
            : base(property)
        {
            this.property = property;

            IsFlag = (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?));

            // The default is taken from a DefaultValueAttribute on the property when one is
            // present; otherwise DefaultValue is left unchanged.
            var defaultValueAttr = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
            if (defaultValueAttr != null)
                this.DefaultValue = defaultValueAttr.Value;
        }

        public override object CurrentValue
        {
            get { return this.property.GetValue(null); }
        }

        public override void SetValue(string valueText)
        {
            // ParseValue converts the text to the property's declared type before it is assigned.
            this.property.SetValue(null, ParseValue(valueText, this.property.PropertyType));
        }

        public override void SetFlag(bool enableDisable)
        {
            this.property.SetValue(null, enableDisable);
        }
    }
}
