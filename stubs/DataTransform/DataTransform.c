/*
 * Stand-in for the maker's DataTransform.dll, which can't be had: written from its callers in
 * src/Window1.xaml.cs, not from the maker's library, and not in its stored format.
 *
 * Both functions rewrite a UTF-16 buffer in place. Encryption turns the password (length units)
 * into four hex digits a unit, each unit XORed with a keystream, followed by four hex digits of a
 * checksum, and ends it with a NUL: only XML-safe characters, always longer than the password.
 * SaveWebAccounts hands it a buffer of BUFFER_LENGTH units, so a longer result doesn't fit: the
 * buffer is then left empty and FALSE is returned. Decryption takes that text (length units),
 * writes the password and a NUL, and returns FALSE for any text that Encryption could not have
 * produced. README.md says how to build it.
 */
#ifdef _WIN32
#define EXPORT __declspec(dllexport) int __stdcall
#else
#define EXPORT int
#endif

typedef unsigned short unit;

#define BUFFER_LENGTH 600

static const char digits[] = "0123456789ABCDEF";

static unit next_key(unit key)
{
    return (unit)(key * 25173u + 13849u);
}

static unit add_to_checksum(unit sum, unit c)
{
    return (unit)(sum * 31u + c + 1u);
}

static void write_hex(unit *out, unit value)
{
    for (int i = 3; i >= 0; i--, value >>= 4)
        out[i] = (unit)digits[value & 15];
}

/* Reads four hex digits; -1 where one isn't a digit that write_hex writes. */
static long read_hex(const unit *in)
{
    long value = 0;
    for (int i = 0; i < 4; i++) {
        int digit = -1;
        for (int d = 0; d < 16; d++)
            if (in[i] == (unit)digits[d])
                digit = d;
        if (digit < 0)
            return -1;
        value = value * 16 + digit;
    }
    return value;
}

EXPORT Encryption(unit *data, int *length)
{
    int n = *length;
    if (4 * n + 4 >= BUFFER_LENGTH) {
        data[0] = 0;
        return 0;
    }

    unit key = 0x5A3C, sum = 0;
    for (int i = 0; i < n; i++, key = next_key(key)) {
        sum = add_to_checksum(sum, data[i]);
        data[i] ^= key;
    }
    /* From the end, so that no unit is overwritten before it is read. */
    write_hex(data + 4 * n, sum);
    for (int i = n - 1; i >= 0; i--)
        write_hex(data + 4 * i, data[i]);
    data[4 * n + 4] = 0;
    *length = 4 * n + 4;
    return 1;
}

EXPORT Decryption(unit *data, int *length)
{
    int m = *length;
    if (m < 4 || m % 4 != 0)
        return 0;

    int n = m / 4 - 1;
    unit key = 0x5A3C, sum = 0;
    for (int i = 0; i < n; i++, key = next_key(key)) {
        long value = read_hex(data + 4 * i);
        if (value < 0)
            return 0;
        data[i] = (unit)(value ^ key);
        sum = add_to_checksum(sum, data[i]);
    }
    if (read_hex(data + 4 * n) != sum)
        return 0;

    data[n] = 0;
    *length = n;
    return 1;
}
