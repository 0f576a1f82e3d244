/*
 * Converts a RadioFrequency to and from JSON as a number of megahertz. When reading, it accepts
 * either a JSON number or a numeric string.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace RadioShared.Models;

public sealed class RadioFrequencyJsonConverter : JsonConverter<RadioFrequency>
{
    public override RadioFrequency Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // String tokens are parsed with the invariant culture and with thousands separators
        // removed from the allowed styles, so "145.500" parses but "1,450" throws a
        // FormatException. A null string is read as 0.
        var megahertz = reader.TokenType == JsonTokenType.String
            ? decimal.Parse(reader.GetString() ?? "0", NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture)
            : reader.GetDecimal();

        // Values rejected by TryCreate fall back to RadioFrequency.Default instead of throwing, so
        // out-of-range input never fails deserialization.
        return RadioFrequency.TryCreate(megahertz, out var frequency)
            ? frequency
            : RadioFrequency.Default;
    }

    public override void Write(Utf8JsonWriter writer, RadioFrequency value, JsonSerializerOptions options)
    {
        // Always writes a bare number, so a value read from a string is written back as a number.
        writer.WriteNumberValue(value.Megahertz);
    }
}
