/*
 * A radio frequency in megahertz, stored as a decimal rounded to three places and limited to
 * 1.000–255.000. Create, TryParse and TryFromRawInt all go through TryCreate, so every value they
 * build is rounded and in range. default(RadioFrequency) holds 0 and lies outside that range.
 * Equality, hashing and ordering all compare Megahertz directly.
 */
using System.Globalization;

namespace RadioShared.Models;

[System.Text.Json.Serialization.JsonConverter(typeof(RadioFrequencyJsonConverter))]
public readonly struct RadioFrequency : IEquatable<RadioFrequency>, IComparable<RadioFrequency>
{
    public const decimal MinMegahertz = 1.000m;
    public const decimal MaxMegahertz = 255.000m;
    public static RadioFrequency Default { get; } = new RadioFrequency(128.000m);
    public decimal Megahertz { get; }
    private RadioFrequency(decimal megahertz) => Megahertz = megahertz;

    public static bool IsInRange(decimal megahertz) => megahertz >= MinMegahertz && megahertz <= MaxMegahertz;
    public static RadioFrequency Create(decimal megahertz)
    {
        if (!TryCreate(megahertz, out var frequency))
            throw new ArgumentOutOfRangeException(nameof(megahertz), megahertz,
                $"La frequenza deve essere compresa tra {MinMegahertz.ToString("000.000", CultureInfo.InvariantCulture)} " +
                $"e {MaxMegahertz.ToString("000.000", CultureInfo.InvariantCulture)} MHz.");
        return frequency;
    }

    public static bool TryCreate(decimal megahertz, out RadioFrequency frequency)
    {
        // Rounding happens before the range check. So 255.0004 becomes 255.000 and is accepted,
        // and 0.9995 rounds away from zero to 1.000 and is accepted too.
        var rounded = Math.Round(megahertz, 3, MidpointRounding.AwayFromZero);
        if (!IsInRange(rounded)) { frequency = default; return false; }
        frequency = new RadioFrequency(rounded);
        return true;
    }
    public static bool TryParse(string? text, out RadioFrequency frequency)
    {
        // Whitespace, thousands separators and exponents make parsing fail. The invariant culture
        // fixes '.' as the separator. Negative text parses but then fails the range check.
        var style = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
        if (decimal.TryParse(text, style, CultureInfo.InvariantCulture, out var value))
            return TryCreate(value, out frequency);
        frequency = default; return false;
    }

    /// <summary>
    /// The integer part is padded to three digits, so 1.5 prints as "001.500".
    /// </summary>
    public override string ToString() => Megahertz.ToString("000.000", CultureInfo.InvariantCulture);
    /// <summary>
    /// Because values carry at most three decimals, the product is whole: 128.500 gives 128500.
    /// </summary>
    public int ToRawInt() => (int)(Megahertz * 1000m);
    public static bool TryFromRawInt(int raw, out RadioFrequency frequency) => TryCreate(raw / 1000m, out frequency);
    /// <summary>
    /// Decimal equality ignores trailing zeros, so 128.5 equals 128.500 and hashes the same.
    /// </summary>
    public bool Equals(RadioFrequency other) => Megahertz == other.Megahertz;
    public override bool Equals(object? obj) => obj is RadioFrequency other && Equals(other);
    public override int GetHashCode() => Megahertz.GetHashCode();
    public int CompareTo(RadioFrequency other) => Megahertz.CompareTo(other.Megahertz);

    public static bool operator ==(RadioFrequency left, RadioFrequency right) => left.Equals(right);
    public static bool operator !=(RadioFrequency left, RadioFrequency right) => !left.Equals(right);
    public static bool operator <(RadioFrequency left, RadioFrequency right) => left.CompareTo(right) < 0;
    public static bool operator >(RadioFrequency left, RadioFrequency right) => left.CompareTo(right) > 0;
}
