using System.Text.Json;
using RadioShared.Models;

namespace RadioShared.Example;

/// <summary>
/// Parses each argument as a frequency, shows how it looks on screen, on the voice wire and in
/// JSON, then lists the accepted ones distinct and in ascending order.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var accepted = new List<RadioFrequency>();
        foreach (var text in args)
        {
            if (!RadioFrequency.TryParse(text, out var frequency))
            {
                Console.WriteLine($"{text}: not a valid frequency");
                continue;
            }
            accepted.Add(frequency);
            Console.WriteLine($"{frequency} MHz, raw {frequency.ToRawInt()}, JSON {JsonSerializer.Serialize(frequency)}");
        }
        Console.WriteLine($"Distinct, ascending: {string.Join(" ", accepted.Distinct().Order())}");
    }
}
