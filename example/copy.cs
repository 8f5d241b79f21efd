/*
 * Passes the process arguments to Copy.Run, so Times and Verbose become options and Run's marked
 * parameters take bare words.
 */
#:project ../src/Consolation.csproj
using Privobex.Consolation;

ConsoleCommand.Run(typeof(Copy).GetMethod("Run"), args);

/// <summary>
/// Example caller of ConsoleCommand.Run.
/// </summary>
static class Copy
{
    public static int Times { get; set; } = 1;
    public static bool Verbose { get; set; }

    /// <summary>
    /// Leaving out from makes ConsoleCommand.Run throw "Missing value".
    /// </summary>
    public static void Run([PositionalArgument, RequiredValue] string from, [PositionalArgument] string to = "out")
    {
        Console.WriteLine($"{from} to {to}, {Times} times, verbose {Verbose}");
    }
}
