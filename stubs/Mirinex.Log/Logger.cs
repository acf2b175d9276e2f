/*
 * Stand-in for the maker's logging library, which no registry serves. It holds only the members
 * that the library calls: CreateLogger, Error and Debug, each writing one line to standard error
 * with the logger's name.
 */
namespace Mirinex.Log;

public class Logger
{
    private readonly string name;

    private Logger(string name)
    {
        this.name = name;
    }

    public static Logger CreateLogger(string name) => new(name);

    public void Error(string label, Exception e) => Write("ERROR", label + ": " + e);

    public void Debug(string text) => Write("DEBUG", text);

    private void Write(string level, string text) =>
        Console.Error.WriteLine($"{DateTime.UtcNow:O} {level} [{name}] {text}");
}
