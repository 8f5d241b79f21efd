/*
 * Binds command-line arguments to a static method and invokes it. Public static properties of the
 * method's declaring type become options, set while each argument is read. Parameters marked
 * positional take the non-option arguments in declaration order. Afterwards, each unfilled
 * parameter gets its default or null, unless it is marked required.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Privobex.Consolation
{
    /// <summary>
    /// Runs a static method from the command line.
    /// </summary>
    public static class ConsoleCommand
    {
        public static object Run(MethodInfo method, string[] args)
        {
            var options = method.DeclaringType.GetProperties(BindingFlags.Public | BindingFlags.Static).Select(p => new GlobalConsoleOption(p)).ToList();
            var parameters = method.GetParameters();
            var positional = parameters.Where(p => p.IsDefined(typeof(PositionalArgumentAttribute))).ToList();
            var values = new object[parameters.Length];
            var filled = 0;
            foreach (var argument in args.Select(Process))
            {
                // Only arguments starting with a dash can match an option, and names compare
                // case-insensitively, so a bare word is never taken as an option.
                var option = options.Find(o => argument.IsOption && o.Name.Equals(argument.Name, StringComparison.OrdinalIgnoreCase));
                if (option == null && !argument.IsOption && filled < positional.Count)
                {
                    var parameter = positional[filled++];
                    // Values are stored by Position, so unmarked parameters keep their slots for
                    // the default pass below.
                    values[parameter.Position] = ConsoleOption.ParseValue(argument.RawValue, parameter.ParameterType);
                }
                else if (option == null)
                    throw new ArgumentException("Unknown argument: " + argument.RawValue);
                else if (option.IsFlag && argument.OptionValue == null)
                    option.SetFlag(argument.EnableDisable ?? true);
                else
                    option.SetValue(argument.OptionValue);
            }
            // Covers unmarked parameters and any positional ones beyond the count supplied.
            foreach (var parameter in parameters.Except(positional.Take(filled)))
            {
                if (parameter.IsDefined(typeof(RequiredValueAttribute)))
                    throw new ArgumentException("Missing value: " + parameter.Name);
                values[parameter.Position] = parameter.HasDefaultValue ? parameter.DefaultValue : null;
            }
            return method.Invoke(null, values);
        }

        private static ProcessedArgument Process(string rawValue)
        {
            // All leading dashes are dropped, and only the first = splits, so "--Times=a=b" gives
            // name Times and value "a=b".
            var parts = rawValue.TrimStart('-').Split('=', 2);
            // A trailing + or - is cut from the name: "-Verbose-" gives name Verbose with false.
            bool? enableDisable = parts[0].EndsWith('+') ? true : parts[0].EndsWith('-') ? false : null;
            return new ProcessedArgument
            {
                RawValue = rawValue,
                IsOption = rawValue.StartsWith('-'),
                Name = enableDisable == null ? parts[0] : parts[0][..^1],
                OptionValue = parts.ElementAtOrDefault(1),
                EnableDisable = enableDisable
            };
        }
    }
}
