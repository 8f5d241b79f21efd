/*
 * Mutable holder for one processed argument; the nullable EnableDisable separates "not given" from
 * an explicit true or false.
 */
namespace Privobex.Consolation
{
    internal sealed class ProcessedArgument
    {
        public string Name { get; set; }
        public bool IsOption { get; set; }
        public string OptionValue { get; set; }
        public bool? EnableDisable { get; set; }
        public string RawValue { get; set; }
    }
}
