/*
 * Reads fnt.txt into a character list, numbered glyph sets and six fonts, lays each set's glyph
 * cells out in atlas rows, and packs the font tables into bytes. Outfits then reads outfits.txt
 * using that Fonts instance: font atlases seed its image sizes, font outfits take their frames
 * from glyphRegions, and every frame becomes an index into a shared list of deduplicated image
 * regions. Both readers rethrow PackExceptions that have no file (those raised by Constants or
 * Expression) as errors of the source line being read.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// fnt.txt: the characters every bitmap font has, the glyph sets (cell height, baseline and the
/// advance width of each character) and the six fonts. Glyph cells lie in an atlas image left to
/// right, each 'width + 2 * pad' wide, wrapping to a new row before passing the atlas width.
/// </summary>
class Fonts
{
    /// <summary>
    /// layOut rejects the file unless every slot 0..5 of _fonts has a font line.
    /// </summary>
    internal const int FONT_COUNT = 6;

    class GlyphSet
    {
        internal int height;
        internal int ascent;
        internal List<int> widths = new List<int>();
        /// <summary>
        /// Top-left corner of each character's cell, indexed like _chars; filled only by layOut.
        /// </summary>
        internal int[] x, y;
        /// <summary>
        /// Height of the rows this set occupies, so the atlas image must be at least this tall.
        /// </summary>
        internal int atlasHeight;
    }

    class Font
    {
        internal int outfit;
        internal int image;
        /// <summary>
        /// Key into _sets; it names both the cell layout and the width table the packed font record
        /// points to.
        /// </summary>
        internal int set;
        /// <summary>
        /// Evaluated with an empty using list, so these accept literals, expressions of them and
        /// qualified names such as Class.NAME, but not bare constant names.
        /// </summary>
        internal long spacing, marginTop, marginBottom;
    }

    string _file;
    int _atlasWidth, _pad;
    /// <summary>
    /// A character's index here is its glyph number: it picks its width in every set, its cell and
    /// its frame in a font outfit.
    /// </summary>
    readonly List<char> _chars = new List<char>();
    readonly Dictionary<int, GlyphSet> _sets = new Dictionary<int, GlyphSet>();
    readonly Font[] _fonts = new Font[FONT_COUNT];

    /// <summary>
    /// Lines may mostly come in any order; checks that need the whole file (font slots, set
    /// numbering, width counts) wait for layOut. An int.Parse failure becomes "a number expected"
    /// on the offending line.
    /// </summary>
    internal static Fonts read(string path, Constants constants)
    {
        Fonts fonts = new Fonts();
        fonts._file = path;
        foreach (SourceLine line in SourceLine.read(path))
        {
            try
            {
                fonts.readLine(line, constants);
            }
            catch (PackException e) when (e.file == null)
            {
                throw line.error(e.Message);
            }
            catch (FormatException)
            {
                throw line.error("a number expected");
            }
        }
        fonts.layOut();
        return fonts;
    }

    void readLine(SourceLine line, Constants constants)
    {
        string[] words = SourceLine.words(line.text);
        switch (words[0])
        {
            case "atlas":
                _atlasWidth = int.Parse(words[1]);
                _pad = int.Parse(words[2]);
                break;
            case "chars":
                for (int i = 1; i < words.Length; i++)
                {
                    // A word is either one code or an inclusive range, e.g. "65-70" adds the six
                    // codes 65..70 and "32" adds only the space.
                    string[] range = words[i].Split('-');
                    int first = int.Parse(range[0]);
                    int last = range.Length > 1 ? int.Parse(range[1]) : first;
                    for (int c = first; c <= last; c++)
                    {
                        if (_chars.Contains((char)c))
                            throw line.error("character " + c + " is listed twice");
                        _chars.Add((char)c);
                    }
                }
                // Capped at 255 because writeCharacterTable stores glyph numbers as bytes and
                // fills absent slots with 255.
                if (_chars.Count > 255)
                    throw line.error("at most 255 characters (glyph numbers are bytes, 255 = none)");
                break;
            case "set":
                GlyphSet set = new GlyphSet();
                set.height = int.Parse(words[2]);
                set.ascent = int.Parse(words[3]);
                // A second 'set' line with the same number replaces the set, dropping any widths
                // read for it.
                _sets[int.Parse(words[1])] = set;
                break;
            case "widths":
                int number = int.Parse(words[1]);
                if (!_sets.ContainsKey(number))
                    throw line.error("widths for set " + number + " before its 'set' line");
                // Widths lines append, so one set's widths may be split over several lines; they
                // are matched to _chars by position.
                for (int i = 2; i < words.Length; i++)
                {
                    int width = int.Parse(words[i]);
                    if (width < 0 || width > 254)
                        throw line.error("widths are 0..254");
                    _sets[number].widths.Add(width);
                }
                break;
            case "font":
                if (words.Length != 8)
                    throw line.error("'font <CFonts name> <outfit> <image> <set> <spacing> <marginTop> <marginBottom>' expected");
                // An unknown CFonts name throws a PackException without a file, which read turns
                // into an error of this line.
                int id = (int)constants.get("CFonts", words[1]);
                if (id < 0 || id >= FONT_COUNT || _fonts[id] != null)
                    throw line.error("font " + words[1] + " is not a new bitmap font 0.." + (FONT_COUNT - 1));
                Font font = new Font();
                font.outfit = (int)constants.get("COutfits", words[2]);
                font.image = int.Parse(words[3]);
                font.set = int.Parse(words[4]);
                font.spacing = constants.evaluate(words[5], new List<string>());
                font.marginTop = constants.evaluate(words[6], new List<string>());
                font.marginBottom = constants.evaluate(words[7], new List<string>());
                // The glyph set has to be declared on an earlier line than the font that uses it.
                if (!_sets.ContainsKey(font.set))
                    throw line.error("no glyph set " + font.set);
                _fonts[id] = font;
                break;
            default:
                throw line.error("unknown line '" + words[0] + "'");
        }
    }

    /// <summary>
    /// Validates the whole file, then flows each set's cells left to right. Example: atlas width
    /// 64, pad 1, widths 10, 20, 30 give cells 12, 22 and 32 wide at x = 0, 12 and 34. Since 34 +
    /// 32 &gt; 64, the third cell wraps to x = 0, y = height, and atlasHeight becomes 2 * height.
    /// </summary>
    void layOut()
    {
        if (_atlasWidth <= 0)
            throw new PackException(_file, 0, "no 'atlas <width> <pad>' line");
        for (int i = 0; i < FONT_COUNT; i++)
        {
            if (_fonts[i] == null)
                throw new PackException(_file, 0, "no 'font' line for font " + i);
        }
        // Testing every key 0..Count-1 proves the set numbers are exactly that dense range, which
        // pack relies on when it writes the width tables in number order.
        for (int s = 0; s < _sets.Count; s++)
        {
            if (!_sets.ContainsKey(s))
                throw new PackException(_file, 0, "glyph sets must be numbered 0.." + (_sets.Count - 1));
            GlyphSet set = _sets[s];
            if (set.widths.Count != _chars.Count)
                throw new PackException(_file, 0, "set " + s + " has " + set.widths.Count + " widths for " + _chars.Count + " characters");
            set.x = new int[_chars.Count];
            set.y = new int[_chars.Count];
            int x = 0, y = 0;
            for (int i = 0; i < _chars.Count; i++)
            {
                int cell = set.widths[i] + 2 * _pad;
                if (x + cell > _atlasWidth)
                {
                    x = 0;
                    y += set.height;
                }
                set.x[i] = x;
                set.y[i] = y;
                x += cell;
            }
            set.atlasHeight = y + set.height;
        }
    }

    /// <summary>The font whose glyphs the outfit carries, or null.</summary>
    Font fontOfOutfit(int outfit)
    {
        // Searches fonts 0..5 in order and returns the first match, so a lower font id wins when
        // two fonts name the same outfit.
        foreach (Font font in _fonts)
        {
            if (font.outfit == outfit)
                return font;
        }
        return null;
    }

    internal bool isFontOutfit(int outfit)
    {
        return fontOfOutfit(outfit) != null;
    }

    /// <summary>Image, x, y, width, height of each glyph frame of a font outfit.</summary>
    internal List<int[]> glyphRegions(int outfit)
    {
        // Expects an outfit that isFontOutfit accepts. Regions are in _chars order, so frame i of
        // the outfit is glyph i; each region includes the padding on both sides.
        Font font = fontOfOutfit(outfit);
        GlyphSet set = _sets[font.set];
        List<int[]> regions = new List<int[]>();
        for (int i = 0; i < _chars.Count; i++)
            regions.Add(new[] { font.image, set.x[i], set.y[i], set.widths[i] + 2 * _pad, set.height });
        return regions;
    }

    /// <summary>Atlas image number to its width and height.</summary>
    internal Dictionary<int, int[]> atlases()
    {
        // Fonts that share an image collapse into one entry, and the last such font's set height
        // is kept.
        Dictionary<int, int[]> result = new Dictionary<int, int[]>();
        foreach (Font font in _fonts)
            result[font.image] = new[] { _atlasWidth, _sets[font.set].atlasHeight };
        return result;
    }

    internal byte[] pack()
    {
        Output output = new Output();
        output.field(0, 3);
        // One glyph table (character to frame) with an empty accent table.
        output.u8(1);
        // The identity map from character to its index in _chars matches the frame order
        // glyphRegions produces.
        int[] frames = new int[_chars.Count];
        for (int i = 0; i < frames.Length; i++)
            frames[i] = i;
        writeCharacterTable(output, frames);
        output.u16(0);
        // One width table per glyph set.
        output.u8(_sets.Count);
        for (int s = 0; s < _sets.Count; s++)
            writeCharacterTable(output, _sets[s].widths.ToArray());
        // No accent offset tables, then the skipped byte and the six font records.
        output.u8(0);
        output.u8(0);
        for (int i = 0; i < FONT_COUNT; i++)
        {
            Font font = _fonts[i];
            GlyphSet set = _sets[font.set];
            output.u8(0);
            output.u8(font.spacing);
            output.u8(font.marginTop);
            output.u8(font.marginBottom);
            output.u8(set.ascent);
            output.u8(set.height);
            output.u16(font.outfit);
            output.u16(-1);
            // The space width comes from the glyph set when ' ' is listed; otherwise it is a third
            // of the cell height, e.g. 4 for height 12.
            int space = _chars.IndexOf(' ');
            output.u8(space >= 0 ? set.widths[space] : set.height / 3);
            output.u16(0);
            output.u8(0);
            output.u8(0);
            output.u8(font.set);
            output.u8(-1);
            output.u8(-1);
        }
        return output.toArray();
    }

    /// <summary>Pages of 64 characters: s16 page count, then per page u8 count [u8 first slot, values].</summary>
    void writeCharacterTable(Output output, int[] values)
    {
        // The page count follows the highest character code, e.g. a maximum of 'z' (122) gives 122
        // / 64 + 1 = 2 pages.
        int maxChar = 0;
        foreach (char c in _chars)
            maxChar = Math.Max(maxChar, c);
        int pageCount = maxChar / 64 + 1;
        output.u16(pageCount);
        for (int page = 0; page < pageCount; page++)
        {
            int[] slots = new int[64];
            int first = 64, last = -1;
            for (int slot = 0; slot < 64; slot++)
            {
                // Slot s of page p is character p * 64 + s. Each page writes only the run from its
                // first to its last listed character; gaps inside that run hold 255.
                int index = _chars.IndexOf((char)(page * 64 + slot));
                slots[slot] = index < 0 ? 255 : values[index];
                if (index >= 0)
                {
                    first = Math.Min(first, slot);
                    last = slot;
                }
            }
            // A page with no listed character is just a zero count, with no first-slot byte after
            // it.
            if (last < 0)
            {
                output.u8(0);
                continue;
            }
            output.u8(last - first + 1);
            output.u8(first);
            for (int slot = first; slot <= last; slot++)
                output.u8(slots[slot]);
        }
    }

    /// <summary>Warns about characters the strings use that the fonts lack.</summary>
    internal void checkCharacters(HashSet<char> used)
    {
        // Reports rather than fails. Each missing character is listed with its code, e.g. "é
        // (233)".
        List<string> missing = new List<string>();
        foreach (char c in used)
        {
            // Control and private-use characters are formatting codes, not glyphs.
            if (c >= 32 && !(c >= 0xE000 && c <= 0xF8FF) && !_chars.Contains(c))
                missing.Add(c + " (" + (int)c + ")");
        }
        if (missing.Count > 0)
            Program.warning(_file, 0, "the strings use characters the fonts lack: " + string.Join(", ", missing));
    }
}

/// <summary>
/// outfits.txt: one line per outfit of COutfits, by name. Tile size, frame count and frame
/// duration come from COutfitData. 'image N [size W H]' shows region (0, 0, W, H) of
/// pngimage_N in every frame (W, H default to the tile size), 'none' a zero-size region on the
/// blank image 0, 'font' the glyphs of the font that fnt.txt puts on this outfit. An optional
/// 'align EXPR' at the end sets the alignment (Graphics HCENTER, VCENTER, RIGHT, BOTTOM).
/// </summary>
class Outfits
{
    /// <summary>
    /// pack requires a line for every id 0..195.
    /// </summary>
    const int OUTFIT_COUNT = 196;

    readonly Constants _constants;
    /// <summary>
    /// Image number to width and height. Image 0 and the font atlases are seeded in pack; other
    /// outfit images are added on first use, and later uses must give the same size.
    /// </summary>
    readonly Dictionary<int, int[]> _imageSizes = new Dictionary<int, int[]>();
    /// <summary>
    /// Regions as image, x, y, width, height; a frame stores an index into this list, and
    /// reference() keeps the entries distinct.
    /// </summary>
    readonly List<int[]> _references = new List<int[]>();

    internal Outfits(Constants constants)
    {
        _constants = constants;
    }

    internal byte[] pack(string path, Fonts fonts)
    {
        Output[] outfits = new Output[OUTFIT_COUNT];
        List<string> usings = new List<string>();
        // Image 0 is a blank 1 x 1 image; reference 0 is the zero-size region on it.
        _imageSizes[0] = new[] { 1, 1 };
        _references.Add(new[] { 0, 0, 0, 0, 0 });
        // Seeding the atlases first makes an 'image N' line that names a font atlas fail unless it
        // gives the atlas's full size.
        foreach (KeyValuePair<int, int[]> atlas in fonts.atlases())
            _imageSizes[atlas.Key] = atlas.Value;
        foreach (SourceLine line in SourceLine.read(path))
        {
            try
            {
                // Using lines apply only to align expressions on lines after them, because each
                // outfit is evaluated as it is read.
                if (line.text.StartsWith("using "))
                {
                    foreach (string name in SourceLine.words(line.text.Substring(6)))
                        usings.Add(name);
                    continue;
                }
                readOutfit(line, usings, fonts, outfits);
            }
            catch (PackException e) when (e.file == null)
            {
                throw line.error(e.Message);
            }
        }
        for (int i = 0; i < OUTFIT_COUNT; i++)
        {
            if (outfits[i] == null)
                throw new PackException(path, 0, "no line for outfit " + i);
        }
        // Image numbers must be dense, and each needs an .xnb two levels up from the data file,
        // e.g. /game/data/outfits.txt needs /game/resources/pngimage_1.xnb.
        for (int i = 0; i < _imageSizes.Count; i++)
        {
            if (!_imageSizes.ContainsKey(i))
                throw new PackException(path, 0, "images must be numbered 0.." + (_imageSizes.Count - 1) + "; image " + i + " is not used");
            string xnb = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(path))), "resources", "pngimage_" + i + ".xnb");
            if (!File.Exists(xnb))
                throw new PackException(path, 0, "image " + i + " has no " + xnb);
        }
        // Layout is the image count and sizes, then the reference count and five u16 per
        // reference, then the outfit count and the outfit records in id order.
        Output output = new Output();
        output.field(0, 3);
        output.u16(_imageSizes.Count);
        for (int i = 0; i < _imageSizes.Count; i++)
        {
            output.u16(_imageSizes[i][0]);
            output.u16(_imageSizes[i][1]);
        }
        output.u16(_references.Count);
        foreach (int[] reference in _references)
        {
            foreach (int value in reference)
                output.u16(value);
        }
        output.u16(OUTFIT_COUNT);
        foreach (Output outfit in outfits)
            output.bytes(outfit.toArray());
        return output.toArray();
    }

    /// <summary>
    /// Size, frame count and duration come from COutfitData constants named after the outfit, e.g.
    /// NAME_WIDTH. A frame count of 0 is raised to 1.
    /// </summary>
    void readOutfit(SourceLine line, List<string> usings, Fonts fonts, Output[] outfits)
    {
        string[] words = SourceLine.words(line.text);
        string name = words[0];
        int id = (int)_constants.get("COutfits", name);
        if (id < 0 || id >= OUTFIT_COUNT)
            throw line.error(name + " is not an outfit 0.." + (OUTFIT_COUNT - 1));
        if (outfits[id] != null)
            throw line.error("outfit " + id + " (" + name + ") is given twice");
        int width = (int)_constants.get("COutfitData", name + "_WIDTH");
        int height = (int)_constants.get("COutfitData", name + "_HEIGHT");
        int frameCount = Math.Max(1, (int)_constants.get("COutfitData", name + "_FRAME_COUNT"));
        int frameDuration = (int)_constants.get("COutfitData", name + "_FRAME_DURATION");
        long alignment = 0;
        // Everything after " align " is one expression evaluated with the current usings. The
        // words are then recomputed from the text before it, so the rest of the line is parsed
        // without the align part.
        int alignAt = line.text.IndexOf(" align ");
        if (alignAt >= 0)
        {
            alignment = _constants.evaluate(line.text.Substring(alignAt + 7), usings);
            words = SourceLine.words(line.text.Substring(0, alignAt));
        }
        List<int> frames = new List<int>();
        if (words.Length >= 2 && words[1] == "none" && words.Length == 2)
        {
            for (int i = 0; i < frameCount; i++)
                frames.Add(0);
        }
        else if (words.Length == 2 && words[1] == "font")
        {
            // A font outfit gets one frame per glyph, so its COutfitData frame count is not used
            // here.
            if (!fonts.isFontOutfit(id))
                throw line.error("no font in fnt.txt uses outfit " + name);
            foreach (int[] region in fonts.glyphRegions(id))
                frames.Add(reference(region));
        }
        else if (words.Length >= 3 && words[1] == "image" && (words.Length == 3 || (words.Length == 6 && words[3] == "size")))
        {
            int image = parse(words[2], line);
            // With no 'size W H', the region is the outfit's own tile size.
            int regionWidth = words.Length == 6 ? parse(words[4], line) : width;
            int regionHeight = words.Length == 6 ? parse(words[5], line) : height;
            if (image < 1)
                throw line.error("outfit images start at 1 (image 0 is the blank one of 'none')");
            if (_imageSizes.TryGetValue(image, out int[] size))
            {
                if (size[0] != regionWidth || size[1] != regionHeight)
                    throw line.error("image " + image + " is " + size[0] + " x " + size[1] + " elsewhere (or a font atlas), here " + regionWidth + " x " + regionHeight);
            }
            else
            {
                _imageSizes[image] = new[] { regionWidth, regionHeight };
            }
            // Every frame of an image outfit shows the same region, so the frames repeat one
            // reference index.
            int r = reference(new[] { image, 0, 0, regionWidth, regionHeight });
            for (int i = 0; i < frameCount; i++)
                frames.Add(r);
        }
        else
        {
            throw line.error("'<NAME> image N [size W H] [align A]', '<NAME> none [align A]' or '<NAME> font' expected");
        }
        // An outfit that fnt.txt assigns to a font has to be declared with 'font' so its frames
        // are the glyphs.
        if (fonts.isFontOutfit(id) && words[1] != "font")
            throw line.error(name + " carries a font in fnt.txt; give it 'font'");
        Output outfit = new Output();
        outfit.u16(width);
        outfit.u16(height);
        outfit.u16(alignment);
        outfit.u16(frameDuration);
        outfit.u16(0);
        outfit.u16(frames.Count);
        foreach (int frame in frames)
        {
            outfit.u16(frame);
            outfit.u16(0);
            outfit.u16(0);
            outfit.u8(0);
            outfit.u8(0);
        }
        outfits[id] = outfit;
    }

    /// <summary>
    /// A linear search for an identical five-value region, e.g. two outfits that both show image 3
    /// at 16 x 16 share one index. Otherwise the region is appended and its new index returned.
    /// </summary>
    int reference(int[] region)
    {
        for (int i = 0; i < _references.Count; i++)
        {
            int[] known = _references[i];
            if (known[0] == region[0] && known[1] == region[1] && known[2] == region[2] && known[3] == region[3] && known[4] == region[4])
                return i;
        }
        _references.Add(region);
        return _references.Count - 1;
    }

    static int parse(string word, SourceLine line)
    {
        // Limited to 0..65535 because images and sizes are written as u16.
        if (!int.TryParse(word, out int value) || value < 0 || value > 65535)
            throw line.error("'" + word + "' is not a number 0..65535");
        return value;
    }
}
