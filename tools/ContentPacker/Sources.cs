/*
 * Provides the pieces the packers build on: an exception that carries a file and line for error
 * reports, a reader that turns a source file into numbered lines without comments, a table parser
 * and a big-endian byte writer. Table.read passes each line from SourceLine.read to readLine,
 * which handles the directives and turns rows into arrays of longs through the constants'
 * evaluator. Faults raised without a place are given the current line's file and number. Output
 * gathers bytes in a memory stream until toArray is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>A fault in a source file; the packer reports it as a build error.</summary>
class PackException : Exception
{
    internal string file;
    internal int line;

    internal PackException(string message) : base(message)
    {
    }

    internal PackException(string file, int line, string message) : base(message)
    {
        this.file = file;
        this.line = line;
    }
}

/// <summary>One meaningful line of a source file: '#' comments and blank lines are dropped.</summary>
class SourceLine
{
    internal string file;
    /// <summary>
    /// The 1-based position in the file, counting dropped lines, so reported numbers match the file
    /// on disk.
    /// </summary>
    internal int number;
    internal string text;

    internal PackException error(string message)
    {
        return new PackException(file, number, message);
    }

    internal static List<SourceLine> read(string path)
    {
        if (!File.Exists(path))
            throw new PackException(path, 0, "missing source file");
        List<SourceLine> lines = new List<SourceLine>();
        string[] all = File.ReadAllLines(path, Encoding.UTF8);
        for (int i = 0; i < all.Length; i++)
        {
            string text = all[i];
            // A '#' anywhere ends the line, so values read this way can never contain '#'.
            int hash = text.IndexOf('#');
            if (hash >= 0)
                text = text.Substring(0, hash);
            text = text.Trim();
            if (text.Length > 0)
                lines.Add(new SourceLine { file = path, number = i + 1, text = text });
        }
        return lines;
    }

    internal static string[] words(string text)
    {
        // A null separator splits on any whitespace, and empty entries are removed so runs of
        // spaces give no empty words.
        return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
    }
}

/// <summary>
/// A table source: optional 'using' and 'group' lines, a 'widths' line (or widths given by the
/// caller), then rows of comma-separated expressions, or 'repeat N: row'.
/// </summary>
class Table
{
    internal string file;
    /// <summary>
    /// Filled in file order, so a 'using' line affects only the expressions after it.
    /// </summary>
    internal List<string> usings = new List<string>();
    /// <summary>
    /// Stays 0 without a 'group' line; a later 'group' line replaces an earlier one.
    /// </summary>
    internal long group;
    internal int[] widths;
    /// <summary>
    /// A 'repeat' line adds the same array object once for each repetition.
    /// </summary>
    internal List<long[]> rows = new List<long[]>();

    internal static Table read(string path, Constants constants, int[] fixedWidths)
    {
        Table table = new Table();
        table.file = path;
        table.widths = fixedWidths;
        foreach (SourceLine line in SourceLine.read(path))
        {
            try
            {
                table.readLine(line, constants, fixedWidths != null);
            }
            catch (PackException e) when (e.file == null)
            {
                throw line.error(e.Message);
            }
        }
        if (table.widths == null)
            throw new PackException(path, 0, "no 'widths' line");
        return table;
    }

    void readLine(SourceLine line, Constants constants, bool widthsFixed)
    {
        string[] words = SourceLine.words(line.text);
        // words[0] always exists because SourceLine.read drops blank lines; any other first word,
        // such as "1," in "1, 2", makes the line a row.
        switch (words[0])
        {
            case "using":
                for (int i = 1; i < words.Length; i++)
                {
                    if (!constants.hasClass(words[i]))
                        throw line.error("using: no class " + words[i] + " under src/");
                    usings.Add(words[i]);
                }
                return;
            case "group":
                // Substring(5) drops the word "group"; the rest is evaluated with the usings seen
                // so far.
                group = constants.evaluate(line.text.Substring(5), usings);
                return;
            case "widths":
                if (widthsFixed)
                    throw line.error("this file has fixed widths; remove the 'widths' line");
                if (widths != null || rows.Count > 0)
                    throw line.error("'widths' must come once, before the rows");
                // "widths 1 2 4" gives {1, 2, 4}.
                widths = new int[words.Length - 1];
                for (int i = 1; i < words.Length; i++)
                {
                    if (!int.TryParse(words[i], out widths[i - 1]) || widths[i - 1] < 1 || widths[i - 1] > 4)
                        throw line.error("field widths are 1..4 bytes");
                }
                if (widths.Length == 0)
                    throw line.error("no field widths");
                return;
            case "repeat":
                int colon = line.text.IndexOf(':');
                if (colon < 0)
                    throw line.error("'repeat N: row' expected");
                // The count is the text between "repeat" and ':', so "repeat 3: 0, 1" adds the row
                // (0, 1) three times and a count of 0 adds none.
                long count = constants.evaluate(line.text.Substring(6, colon - 6), usings);
                if (count < 0 || count > 65535)
                    throw line.error("bad repeat count " + count);
                long[] row = readRow(line.text.Substring(colon + 1), line, constants);
                for (long i = 0; i < count; i++)
                    rows.Add(row);
                return;
        }
        rows.Add(readRow(line.text, line, constants));
    }

    long[] readRow(string text, SourceLine line, Constants constants)
    {
        if (widths == null)
            throw line.error("a 'widths' line must come before the rows");
        string[] fields = text.Split(',');
        // Widths {1, 2} need exactly one comma in each row.
        if (fields.Length != widths.Length)
            throw line.error(fields.Length + " fields, the widths line has " + widths.Length);
        long[] row = new long[fields.Length];
        for (int i = 0; i < fields.Length; i++)
        {
            row[i] = constants.evaluate(fields[i], usings);
            // The range allows both signed and unsigned values: width 1 accepts -128..255 and
            // width 2 accepts -32768..65535. Values outside it only warn and are cut to their low
            // bytes when written.
            long min = -(1L << (8 * widths[i] - 1));
            long max = (1L << (8 * widths[i])) - 1;
            if (row[i] < min || row[i] > max)
                Program.warning(line.file, line.number, "field " + i + " value " + row[i] + " does not fit in " + widths[i] + " byte(s); it is truncated");
        }
        return row;
    }
}

/// <summary>Big-endian writer over a growing buffer.</summary>
class Output
{
    readonly MemoryStream _stream = new MemoryStream();

    internal void u8(long value)
    {
        _stream.WriteByte((byte)value);
    }

    internal void u16(long value)
    {
        // Writes the low 16 bits, high byte first: 300 gives 01 2C.
        u8(value >> 8);
        u8(value);
    }

    internal void s32(long value)
    {
        field(value, 4);
    }

    internal void s64(long value)
    {
        // The high 32 bits are written first, then the low 32 bits.
        field(value >> 32, 4);
        field(value, 4);
    }

    /// <summary>The value's low 'width' bytes, most significant first.</summary>
    internal void field(long value, int width)
    {
        // Higher bytes are dropped: field(0x123456, 2) writes 34 56, and field(0, 3) writes three
        // zero bytes.
        for (int i = width - 1; i >= 0; i--)
            u8(value >> (8 * i));
    }

    internal void bytes(byte[] data)
    {
        _stream.Write(data, 0, data.Length);
    }

    internal int length()
    {
        return (int)_stream.Length;
    }

    internal byte[] toArray()
    {
        return _stream.ToArray();
    }
}
