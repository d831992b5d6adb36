/*
 * Reads the text sources under a source folder and packs each into a binary file held in memory,
 * keyed by output file name, then writes them all to the output folder only once every pack has
 * succeeded. Static methods here pack the database tables, the strings for each language, a layout
 * of numbered records, the styles and the audio. Constants loaded from the src folder resolve the
 * expressions those sources contain. Characters from all languages' strings go into one set that
 * the fonts check at the end, so the strings are packed before that check. Faults raise
 * PackException and are reported in MSBuild's error format with exit code 1, while table values
 * too wide for their field only produce warnings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Packs the readable sources of Content/source into the binary runtime files the game reads
/// from Content/resources (layouts in the notes on runtime content).
/// Usage: ContentPacker &lt;Content/source&gt; &lt;src&gt; &lt;output folder&gt;
/// </summary>
static class Program
{
    /// <summary>
    /// Each code names both the strings/&lt;code&gt;.txt source and the output file, which has no
    /// extension.
    /// </summary>
    static readonly string[] LANGUAGES = { "en", "fr", "it", "de", "es" };
    /// <summary>
    /// Every language file must define each id from 0 to STRING_COUNT - 1 exactly once.
    /// </summary>
    const int STRING_COUNT = 243;
    /// <summary>
    /// The database needs exactly one db source for each table number from 0 to TABLE_COUNT - 1.
    /// </summary>
    const int TABLE_COUNT = 15;
    /// <summary>
    /// styles.txt must have exactly this many rows, while audio.txt may have fewer rows than
    /// SOUND_COUNT.
    /// </summary>
    const int STYLE_COUNT = 17;
    const int SOUND_COUNT = 46;
    /// <summary>
    /// Record LAYOUT_RECORDS - 1, which is 7, is the record packLayout treats as coordinate pairs.
    /// </summary>
    const int LAYOUT_RECORDS = 8;

    /// <summary>
    /// Returns 2 for a wrong argument count, 1 for a PackException and 0 on success; other
    /// exceptions are not caught here.
    /// </summary>
    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: ContentPacker <Content/source> <src> <output folder>");
            return 2;
        }
        string source = args[0];
        string output = args[2];
        try
        {
            // The src folder in args[1] is used only to load the constants, which are then handed
            // to every packer.
            Constants constants = Constants.load(args[1]);
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            packDatabase(source, constants, files);
            // The set is shared by all languages, so checkCharacters runs once against every
            // character any language uses.
            HashSet<char> used = new HashSet<char>();
            foreach (string language in LANGUAGES)
                files[language] = packStrings(Path.Combine(source, "strings", language + ".txt"), used);
            files["ArrayContentGenerator"] = packLayout(Path.Combine(source, "ArrayContentGenerator.txt"), constants);
            files["styles"] = packStyles(Path.Combine(source, "styles.txt"), constants);
            files["audio"] = packAudio(Path.Combine(source, "audio.txt"), constants);
            // fnt.txt is read before outfits.txt is packed because outfits.pack takes the fonts;
            // fonts.pack is called after it here.
            Outfits outfits = new Outfits(constants);
            Fonts fonts = Fonts.read(Path.Combine(source, "fnt.txt"), constants);
            files["outfits"] = outfits.pack(Path.Combine(source, "outfits.txt"), fonts);
            files["fnt"] = fonts.pack();
            fonts.checkCharacters(used);
            // Nothing is written unless every source packed.
            Directory.CreateDirectory(output);
            // Each dictionary key becomes a file name in the output folder.
            foreach (KeyValuePair<string, byte[]> file in files)
                File.WriteAllBytes(Path.Combine(output, file.Key), file.Value);
            return 0;
        }
        catch (PackException e)
        {
            // MSBuild's canonical error format, so the build fails with the place of the fault.
            string place = e.file == null ? "ContentPacker" : Path.GetFullPath(e.file) + (e.line > 0 ? "(" + e.line + ")" : "");
            Console.Error.WriteLine(place + ": error CP0001: " + e.Message);
            return 1;
        }
    }

    /// <summary>
    /// Uses the same place format with code CP0002 on standard output; packing continues after a
    /// warning.
    /// </summary>
    internal static void warning(string file, int line, string message)
    {
        Console.WriteLine(Path.GetFullPath(file) + (line > 0 ? "(" + line + ")" : "") + ": warning CP0002: " + message);
    }

    /// <summary>
    /// db/NN_name.txt, one per table 00..14, into dbmeta (schema and groups) and db (column-major
    /// tables); there are no game tables (dbgame).
    /// </summary>
    static void packDatabase(string source, Constants constants, Dictionary<string, byte[]> files)
    {
        // Slots are indexed by the two-digit file prefix, and a slot left null marks a table with
        // no source, which the write loop rejects.
        Table[] tables = new Table[TABLE_COUNT];
        string folder = Path.Combine(source, "db");
        if (!Directory.Exists(folder))
            throw new PackException(folder, 0, "missing folder");
        foreach (string path in Directory.GetFiles(folder, "*.txt"))
        {
            string name = Path.GetFileName(path);
            int number;
            // "03_items.txt" parses to table 3, while "3_items.txt" is rejected because its third
            // character is not '_'.
            if (name.Length < 4 || name[2] != '_' || !int.TryParse(name.Substring(0, 2), out number) || number >= TABLE_COUNT)
                throw new PackException(path, 0, "database sources are named NN_name.txt with NN = 00.." + (TABLE_COUNT - 1));
            if (tables[number] != null)
                throw new PackException(path, 0, "table " + number + " also comes from " + tables[number].file);
            // Passing null widths means each db source must carry its own 'widths' line.
            tables[number] = Table.read(path, constants, null);
        }
        Output meta = new Output();
        Output db = new Output();
        // dbmeta is three zero bytes, the table count and a zero byte, then each table's field
        // count, field widths and u16 row count, and last one group byte per table. db is four
        // zero bytes, then each table's u16 byte size followed by its data.
        meta.field(0, 3);
        meta.u8(TABLE_COUNT);
        meta.u8(0);
        db.field(0, 4);
        for (int t = 0; t < TABLE_COUNT; t++)
        {
            Table table = tables[t];
            if (table == null)
                throw new PackException(folder, 0, "no source for table " + t.ToString("00") + " (db/" + t.ToString("00") + "_name.txt)");
            meta.u8(table.widths.Length);
            foreach (int width in table.widths)
                meta.u8(width);
            meta.u16(table.rows.Count);
            Output data = new Output();
            // Column-major: field 0 of every row, then field 1 of every row. With widths {1,2} and
            // rows (5,300),(6,7) the data is 05 06 01 2C 00 07.
            for (int f = 0; f < table.widths.Length; f++)
            {
                foreach (long[] row in table.rows)
                    data.field(row[f], table.widths[f]);
            }
            // The size is stored as a u16 just below, so a larger table could not be described.
            if (data.length() > 65535)
                throw new PackException(table.file, 0, "table is larger than 65535 bytes");
            db.u16(data.length());
            db.bytes(data.toArray());
        }
        // This loop is reached only once every slot is filled; a table without a 'group' line
        // gives 0, and u8 keeps only the low byte.
        foreach (Table table in tables)
            meta.u8(table.group);
        files["dbmeta"] = meta.toArray();
        files["db"] = db.toArray();
    }

    /// <summary>
    /// strings/&lt;lang&gt;.txt ('id text' lines, escapes \uXXXX and \\) into the language file:
    /// 3 header bytes, u16 count, then ascending 'u16 id, u16 length, writeUTF record'.
    /// </summary>
    static byte[] packStrings(string path, HashSet<char> used)
    {
        // Indexed by id; null means not yet seen, which is how duplicates and gaps are found.
        string[] texts = new string[STRING_COUNT];
        foreach (SourceLine line in readRawLines(path))
        {
            // Only the first space separates the id from the text. The rest, spaces included, is
            // the text, because readRawLines trims only a trailing carriage return; a line holding
            // just an id gives an empty string.
            int space = line.text.IndexOf(' ');
            string idText = space < 0 ? line.text : line.text.Substring(0, space);
            int id;
            if (!int.TryParse(idText, out id) || id < 0 || id >= STRING_COUNT)
                throw line.error("'<id> <text>' with id 0.." + (STRING_COUNT - 1) + " expected");
            if (texts[id] != null)
                throw line.error("string " + id + " is given twice");
            texts[id] = unescape(space < 0 ? "" : line.text.Substring(space + 1), line);
            foreach (char c in texts[id])
                used.Add(c);
        }
        List<int> missing = new List<int>();
        for (int id = 0; id < STRING_COUNT; id++)
        {
            if (texts[id] == null)
                missing.Add(id);
        }
        if (missing.Count > 0)
            throw new PackException(path, 0, "missing string ids: " + string.Join(" ", missing));
        Output output = new Output();
        output.field(0, 3);
        output.u16(STRING_COUNT);
        for (int id = 0; id < STRING_COUNT; id++)
        {
            // Each record is u16 id, u16 record length (byte count + 2), u16 byte count and the
            // bytes, so the last three parts match Java's writeUTF. "Hi" with id 1 gives 00 01 00
            // 04 00 02 48 69.
            byte[] utf = modifiedUtf8(texts[id]);
            // 65533 keeps utf.Length + 2 within the u16 record length.
            if (utf.Length > 65533)
                throw new PackException(path, 0, "string " + id + " is too long");
            output.u16(id);
            output.u16(utf.Length + 2);
            output.u16(utf.Length);
            output.bytes(utf);
        }
        return output.toArray();
    }

    /// <summary>Lines of a strings file: '#' starts a comment only at the start of a line.</summary>
    static List<SourceLine> readRawLines(string path)
    {
        if (!File.Exists(path))
            throw new PackException(path, 0, "missing source file");
        List<SourceLine> lines = new List<SourceLine>();
        string[] all = File.ReadAllLines(path, Encoding.UTF8);
        for (int i = 0; i < all.Length; i++)
        {
            string text = all[i].TrimEnd('\r');
            // Lines are not trimmed, so a line whose '#' follows leading spaces is kept as text,
            // and a '#' later in a line stays part of the string.
            if (text.Trim().Length > 0 && !text.StartsWith("#"))
                lines.Add(new SourceLine { file = path, number = i + 1, text = text });
        }
        return lines;
    }

    static string unescape(string text, SourceLine line)
    {
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c != '\\')
            {
                sb.Append(c);
                continue;
            }
            if (i + 1 < text.Length && text[i + 1] == '\\')
            {
                sb.Append('\\');
                i++;
            }
            else if (i + 1 < text.Length && text[i + 1] == 'u' && isHex(text, i + 2, 4))
            {
                sb.Append((char)Convert.ToInt32(text.Substring(i + 2, 4), 16));
                // Together with the loop's i++, this skips the 'u' and the four digits.
                i += 5;
            }
            else
            {
                // The column is 1-based and counted within the text after the id, not within the
                // whole line.
                throw line.error("bad escape at column " + (i + 1) + ": use \\uXXXX or \\\\");
            }
        }
        return sb.ToString();
    }

    static bool isHex(string text, int start, int count)
    {
        if (start + count > text.Length)
            return false;
        for (int i = start; i < start + count; i++)
        {
            if (!Uri.IsHexDigit(text[i]))
                return false;
        }
        return true;
    }

    /// <summary>Java's modified UTF-8: each UTF-16 unit alone, U+0000 as two bytes.</summary>
    internal static byte[] modifiedUtf8(string text)
    {
        // Each char is encoded by itself, so a surrogate pair becomes two three-byte sequences
        // instead of one four-byte one.
        Output output = new Output();
        foreach (char c in text)
        {
            // Starting the range at 1 sends U+0000 to the two-byte branch, giving C0 80. For
            // example 'é' (U+00E9) gives C3 A9.
            if (c >= 1 && c <= 0x7F)
            {
                output.u8(c);
            }
            else if (c <= 0x7FF)
            {
                output.u8(0xC0 | (c >> 6));
                output.u8(0x80 | (c & 0x3F));
            }
            else
            {
                // '€' (U+20AC) gives E2 82 AC.
                output.u8(0xE0 | (c >> 12));
                output.u8(0x80 | ((c >> 6) & 0x3F));
                output.u8(0x80 | (c & 0x3F));
            }
        }
        return output.toArray();
    }

    /// <summary>
    /// ArrayContentGenerator.txt: sections '[record N]', N = 0..7, of expressions separated by
    /// ',' or line ends; record 7 has one 'x y' pair per line (s64 x&lt;&lt;32 | y). Written as
    /// [u16 size][s32 count][values] per record and a 00 00 end.
    /// </summary>
    static byte[] packLayout(string path, Constants constants)
    {
        // A record stays null until its header appears, and current stays -1 until the first
        // header. The usings list grows in file order and is applied to every later expression in
        // any record.
        List<long>[] records = new List<long>[LAYOUT_RECORDS];
        List<string> usings = new List<string>();
        int current = -1;
        foreach (SourceLine line in SourceLine.read(path))
        {
            try
            {
                if (line.text.StartsWith("["))
                {
                    // "[record 3]" becomes the words "record" and "3" once the brackets are
                    // trimmed.
                    string[] words = SourceLine.words(line.text.Trim('[', ']'));
                    if (words.Length != 2 || words[0] != "record" || !int.TryParse(words[1], out current) || current < 0 || current >= LAYOUT_RECORDS)
                        throw line.error("'[record N]' with N = 0.." + (LAYOUT_RECORDS - 1) + " expected");
                    if (records[current] != null)
                        throw line.error("record " + current + " is given twice");
                    records[current] = new List<long>();
                }
                else if (line.text.StartsWith("using "))
                {
                    // Unlike Table.readLine, these names are not checked with hasClass.
                    foreach (string name in SourceLine.words(line.text.Substring(6)))
                        usings.Add(name);
                }
                else if (current < 0)
                {
                    throw line.error("values before the first '[record N]'");
                }
                else if (current == 7)
                {
                    // Splits on a comma if one is present, otherwise on whitespace, so "10, 20"
                    // and "10 20" both give a pair.
                    string[] pair = line.text.IndexOf(',') >= 0 ? line.text.Split(',') : SourceLine.words(line.text);
                    if (pair.Length != 2)
                        throw line.error("record 7 takes one 'x y' pair per line");
                    long x = constants.evaluate(pair[0], usings);
                    long y = constants.evaluate(pair[1], usings);
                    // y is masked so a negative y does not set the high half; x = 3, y = -1 gives
                    // 0x00000003FFFFFFFF.
                    records[7].Add((x << 32) | (y & 0xFFFFFFFFL));
                }
                else
                {
                    // One trailing comma is dropped so a line may end with ','; any other field,
                    // even an empty one, goes to evaluate as it is.
                    foreach (string field in line.text.TrimEnd(',').Split(','))
                        records[current].Add(constants.evaluate(field, usings));
                }
            }
            catch (PackException e) when (e.file == null)
            {
                // Faults raised without a place are rethrown with this line's file and number.
                throw line.error(e.Message);
            }
        }
        Output output = new Output();
        for (int r = 0; r < LAYOUT_RECORDS; r++)
        {
            if (records[r] == null)
                throw new PackException(path, 0, "missing [record " + r + "]");
            int size = r == 7 ? 8 : 4;
            // The size counts the s32 count plus the values: three values give 4 + 12 = 16, and
            // two pairs in record 7 give 4 + 16 = 20.
            output.u16(4 + records[r].Count * size);
            output.s32(records[r].Count);
            foreach (long value in records[r])
            {
                if (r == 7)
                    output.s64(value);
                else
                    output.s32(value);
            }
        }
        // A zero size after the last record marks the end.
        output.u16(0);
        return output.toArray();
    }

    /// <summary>
    /// styles.txt: one row per CStyles id, 9 one-byte fields: font, alignment, top, bottom, left,
    /// right padding, line spacing, tab size, callback flags.
    /// </summary>
    static byte[] packStyles(string path, Constants constants)
    {
        // All nine widths are fixed at one byte, so styles.txt must not contain a 'widths' line.
        Table table = Table.read(path, constants, new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 });
        if (table.rows.Count != STYLE_COUNT)
            throw new PackException(path, 0, table.rows.Count + " styles, the code has " + STYLE_COUNT);
        Output output = new Output();
        output.field(0, 3);
        output.u8(table.rows.Count);
        for (int i = 0; i < table.rows.Count; i++)
        {
            long[] row = table.rows[i];
            // Following the field order in the summary, row[0] is the font and row[7] is the tab
            // size. Rows keep no line number, so these errors name only the file.
            if (row[0] < 0 || row[0] > 5)
                throw new PackException(path, 0, "style " + i + ": font " + row[0] + " is not a bitmap font 0..5");
            if (row[7] <= 0)
                throw new PackException(path, 0, "style " + i + ": tab size must be > 0");
            // All nine fields are written as single bytes; values that were only warned about keep
            // just their low byte.
            foreach (long value in row)
                output.u8(value);
        }
        return output.toArray();
    }

    /// <summary>
    /// audio.txt: one row per sound id, 7 one-byte fields: present, looping, type, file type,
    /// priority, restart on replay, idRef. A row whose 'present' is 0 is written as that byte alone.
    /// </summary>
    static byte[] packAudio(string path, Constants constants)
    {
        Table table = Table.read(path, constants, new[] { 1, 1, 1, 1, 1, 1, 1 });
        if (table.rows.Count > SOUND_COUNT)
            throw new PackException(path, 0, table.rows.Count + " sounds, the code has room for " + SOUND_COUNT);
        Output output = new Output();
        output.field(0, 3);
        output.u8(table.rows.Count);
        // Goes up two levels from audio.txt, so Content/source/audio.txt looks in
        // Content/resources.
        string resources = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(path))), "resources");
        for (int i = 0; i < table.rows.Count; i++)
        {
            long[] row = table.rows[i];
            // The present byte is written for every row, so an absent sound takes one byte and a
            // present one takes seven.
            output.u8(row[0]);
            if (row[0] == 0)
                continue;
            // Own data in a .wav (2) or .mp3 (3) is loaded from au<id>.xnb.
            if (row[6] == -1 && (row[3] == 2 || row[3] == 3) && !File.Exists(Path.Combine(resources, "au" + i + ".xnb")))
                throw new PackException(path, 0, "sound " + i + " has no " + Path.Combine(resources, "au" + i + ".xnb"));
            // A reference must point backwards to a present row: sound 5 may use 2 only if row 2's
            // first field is nonzero.
            if (row[6] >= i || (row[6] >= 0 && table.rows[(int)row[6]][0] == 0))
                throw new PackException(path, 0, "sound " + i + ": idRef must be -1 or an earlier present sound");
            for (int f = 1; f < row.Length; f++)
                output.u8(row[f]);
        }
        return output.toArray();
    }
}
