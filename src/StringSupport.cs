/*
 * Loads localized strings for the current language from a per-language resource into a fixed table
 * of 243 ids, and checks that they fit their UI elements. _initStringSupport scans the resource
 * once to record each id's byte offset. _prepareStringResourceLoading,
 * _openStringDataStreamIfNeeded and repeated _loadNextString calls then read, in stream order,
 * only the strings whose resource groups are wanted; the stream and progress state they share live
 * in ResourceSupport. _checkStrings loads every string, validates each against layout data from a
 * check resource, restores the previous set, and leaves a report for _paintStringCheckResults to
 * draw.
 */
using System;
using System.IO;
using System.Text;
using java.io;
using javax.microedition.lcdui;

internal abstract class StringSupport : StringCheckSupport {
  /// <summary>
  /// Null means no check has run, empty means every string passed, and otherwise the text is a list
  /// like "sid=element:error; ...".
  /// </summary>
  internal static String _stringCheckResult;

  private const int _STRING_CHECK_OK = 0;
  private const int _STRING_CHECK_ERROR_1_TOO_LONG_WORDS_FOR_TEXTBOX_OR_MULTILINE = 1;
  private const int _STRING_CHECK_ERROR_2_DOES_NOT_FIT_IN_ELEMENT_WIDTH = 2;
  private const int _STRING_CHECK_ERROR_3_DOES_NOT_FIT_IN_ELEMENT_HEIGHT = 3;

  private const int _STRING_CHECK_TYPE_SINGLE_LINE = 0;
  private const int _STRING_CHECK_TYPE_MULTI_LINE = 1;
  private const int _STRING_CHECK_TYPE_TEXT_BOX = 2;

  private static readonly String _STRING_CHECK_RESOURCE_NAME = "/$check";

  /// <summary>
  /// Scroller shown when an angry group of the stealing type takes credits from the score.
  /// </summary>
  internal const int S_MONEY_STOLEN = 120;

  /// <summary>
  /// Indexed by string id, where a null slot means the string is not loaded.
  /// </summary>
  internal static readonly String[] _loadedStrings = new String[243];
  /// <summary>
  /// Holds the resource offset of each string's length field. A value of 0 means the id is absent,
  /// because the smallest real offset is 7.
  /// </summary>
  private static readonly int[] _stringOffsets = new int[243];

  internal static String getString(int sid) {
    // Negative ids give null.
    if (sid < 0) {
      return null;
    }
    return _loadedStrings[sid];
  }

  /// <summary>
  /// A space becomes non-breaking when it sits between two digits or comes before ':', '?' or '!',
  /// so "1 000" or "Ready !" stays on one line. A space at the end of the text is kept as it is.
  /// </summary>
  internal static String localizeString(String text) {
    StringBuilder res = new StringBuilder();
    for (int length = text.Length, i = 0; i < length; i++) {
      char ch = text[i];
      if (ch == ' ' && i < length - 1) {
        char next = text[i + 1];
        if (next >= '0' && next <= '9') {
          if (i > 0) {
            char prev = text[i - 1];
            if (prev >= '0' && prev <= '9') {
              ch = (char)FormattedString.NON_BREAKING_SPACE_CHAR;
            }
          }
        } else if (next == ':' || next == '?' || next == '!') {
          ch = (char)FormattedString.NON_BREAKING_SPACE_CHAR;
        }
      }
      res.Append(ch);
    }
    return res.ToString();
  }

  internal static bool isStringLoaded(int sid) {
    return (_loadedStrings[sid] != null);
  }

  internal static String getCommandLabel(int id) {
    // Ids from 64 up are platform strings shifted by 64, so id 70 gives platform string 6. Lower
    // ids look up their string id in the COMMAND table.
    if (id >= 64) {
      return NimbusRoot.Instance._getPlatformString(id - 64);
    }
    return getString(DatabaseSupport.readDatabase(CTables.COMMAND, id, CCommands.FIELD_STRING_ID));
  }

  /// <summary>
  /// The language resource holds 3 header bytes, a 2-byte entry count, then per entry a 2-byte id,
  /// a 2-byte length and the data. Only offsets are recorded here, and the text is read later.
  /// </summary>
  internal static void _initStringSupport() {
    Stream langStream = ResourceStreamSupport.getResourceStream("/" + NimbusRoot.Instance.getLanguageCode());
    BinaryReader langReader = new BinaryReader(langStream);
    langReader.ReadByte();
    langReader.ReadByte();
    langReader.ReadByte();
    int langCount = ResourceSupport.readUnsignedShort(langReader);
    int skippedBytes = 5;
    for (int i = 0; i < langCount; i++) {
      int sid = ResourceSupport.readUnsignedShort(langReader);
      skippedBytes += 2;
      // The first entry's offset is 3 + 2 + 2 = 7, pointing at its length field.
      _stringOffsets[sid] = skippedBytes;
      int len = ResourceSupport.readUnsignedShort(langReader);
      ResourceSupport.skipBytes(langReader, len);
      skippedBytes += 2 + len;
    }
    langReader.Close();
    langStream.Close();
  }

  /// <summary>
  /// Drops strings whose groups are no longer wanted. Returns the count of wanted strings that
  /// exist in the resource but aren't loaded yet, which serves as the number of loading steps.
  /// </summary>
  internal static int _prepareStringResourceLoading() {
    int stringsToLoad = 0;
    for (int sid = 0; sid < 243; sid++) {
      if (ResourceSupport.hasGroupsToLoad(DatabaseSupport.readDatabase (CTables.STRING_RESOURCE_GROUPS, sid, ResourceSupport._FIELD_RESOURCE_GROUPS))) {
        if (_loadedStrings[sid] == null && _stringOffsets[sid] != 0) {
          stringsToLoad++;
        }
      } else {
        _loadedStrings[sid] = null;
      }
    }
    return stringsToLoad;
  }

  /// <summary>
  /// A new stream is opened only when none is open, which resets the position and moves to the
  /// first wanted id, so an unfinished load continues on the existing stream.
  /// </summary>
  internal static void _openStringDataStreamIfNeeded() {
    if (ResourceSupport._resourceReader == null) {
      ResourceSupport._resourceStream = ResourceStreamSupport.getResourceStream("/" + NimbusRoot.Instance.getLanguageCode());
      ResourceSupport._resourceReader = new BinaryReader(ResourceSupport._resourceStream);
      ResourceSupport._alreadySkippedBytes = 0;
      ResourceSupport._nextResourceToLoad = -1;
      _updateNextStringToLoad();
    }
  }

  /// <summary>
  /// Reads a length-prefixed string where the count is in bytes: bytes below 0x80 are single
  /// characters, a 110xxxxx lead takes one more byte, and any other lead takes two more. Example:
  /// C3 A9 gives (0x03 &lt;&lt; 6) | 0x29 = 0xE9.
  /// </summary>
  private static String _readUTF(BinaryReader s) {
    int count = ResourceSupport.readUnsignedShort(s);
    StringBuilder buf = new StringBuilder(count);
    while (count-- > 0) {
      char v = (char) s.ReadByte();
      if ((v & 0x80) != 0) {
        if ((v & 0xE0) == 0xC0) {
          v = (char) (((v & 0x1F) << 6) | (s.ReadByte() & 0x3F));
          count--;
        } else {
          v = (char) (((v & 0x0F) << 12) | ((s.ReadByte() & 0x3F) << 6) | (s.ReadByte() & 0x3F));
          count -= 2;
        }
      }
      buf.Append(v);
    }
    return buf.ToString();
  }

  /// <summary>
  /// Loads at most one string per call, moving the shared stream only forward. It skips to the next
  /// wanted id's offset, then reads the string if its slot is empty or skips its bytes if not. Once
  /// every wanted id has been passed it closes the stream and returns true.
  /// </summary>
  internal static bool _loadNextString() {
    bool loaded = false;
    while (ResourceSupport._nextResourceToLoad < 243 && !loaded) {
      ResourceSupport.skipBytes(ResourceSupport._resourceReader, _stringOffsets [ResourceSupport._nextResourceToLoad] - ResourceSupport._alreadySkippedBytes);
      int length = ResourceSupport.readUnsignedShort(ResourceSupport._resourceReader);
      if (_loadedStrings[ResourceSupport._nextResourceToLoad] == null) {
        _loadedStrings[ResourceSupport._nextResourceToLoad] = _readUTF(ResourceSupport._resourceReader);
        ResourceSupport._progressCurrentStep++;
        loaded = true;
      } else {
        ResourceSupport.skipBytes(ResourceSupport._resourceReader, length);
      }
      // Remembers the stream position just past this string's length field and data, so the next
      // skip is measured from there.
      ResourceSupport._alreadySkippedBytes = _stringOffsets[ResourceSupport._nextResourceToLoad] + 2 + length;
      _updateNextStringToLoad();
    }
    // _updateNextStringToLoad reaches 243 when no wanted ids are left.
    if (ResourceSupport._nextResourceToLoad == 243) {
      ResourceSupport._resourceReader.Close();
      ResourceSupport._resourceStream.Close();
      ResourceSupport._resourceReader = null;
      ResourceSupport._resourceStream = null;
      return true;
    }
    return false;
  }

  /// <summary>
  /// When a result is showing, the call only clears it and repaints. Otherwise it switches the
  /// loader's groups to ALL, loads every string and validates them. It then restores the previous
  /// groups and reloads, which drops the strings that are not wanted again.
  /// </summary>
  internal static void _checkStrings() {
    if (_stringCheckResult != null) {
      _stringCheckResult = null;
      StateMachineSupport.requestFullRepaint();
      return;
    }

    ResourceSupport._oldLoaderStrings = ResourceSupport._resourceGroupsToLoadLoader;
    ResourceSupport._resourceGroupsToLoadLoader = DatabaseSupport.readResourceGroupFromDatabase(CResourceGroups.ALL);
    _prepareStringResourceLoading();
    _openStringDataStreamIfNeeded();
    do {} while (!_loadNextString());

    StringBuilder errors = new StringBuilder();
    StringBuilder elementErrors = new StringBuilder();
    Stream dataStream = ResourceStreamSupport.getResourceStream(_STRING_CHECK_RESOURCE_NAME);
    BinaryReader dataReader = new BinaryReader(dataStream);
    // The check resource holds a 2-byte string id, a 1-byte element count, then per element a
    // signed type, an element id and a signed font, repeated until id 0xFFFF.
    int sid = ResourceSupport.readUnsignedShort(dataReader);
    // The data ends at an id of 0xFFFF, which readUnsignedShort gives as 65535.
    while (sid != 0xFFFF) {
      int length = dataReader.ReadByte();
      // This reset happens once per string, before the loop over elements, so every element's
      // error is still present when the buffer is read after the loop.
      elementErrors.Length = 0;
      for (int i = 0; i < length; i++) {
        int type = dataReader.ReadSByte();
        int element = dataReader.ReadByte();
        int font = dataReader.ReadSByte();
        String text = getString(sid);
        if (text != null) {
          // Every type except single-line takes the multi-line path, and only the text box type
          // counts as scrolling.
          int error = _validateString(text, font, element, type != _STRING_CHECK_TYPE_SINGLE_LINE, type == _STRING_CHECK_TYPE_TEXT_BOX);
          if (error != _STRING_CHECK_OK) {
            if (elementErrors.Length != 0) {
              elementErrors.Append(",");
            }
            elementErrors.Append(i);
            elementErrors.Append(":");
            elementErrors.Append(error);
          }
        }
      }

      if (elementErrors.Length != 0) {
        if (errors.Length != 0) {
          errors.Append("; ");
        }
        errors.Append(sid);
        errors.Append("=");
        errors.Append(elementErrors);
      }

      sid = ResourceSupport.readUnsignedShort(dataReader);
    }
    dataReader.Close();
    dataStream.Close();

    System.GC.Collect();
    System.GC.WaitForPendingFinalizers();
    ResourceSupport._resourceGroupsToLoadLoader = ResourceSupport._oldLoaderStrings;
    _prepareStringResourceLoading();
    _openStringDataStreamIfNeeded();
    do {} while (!_loadNextString());
    _stringCheckResult = errors.ToString();
  }

  /// <summary>
  /// Draws the error list on a red element when the check failed, or fills the top half of the
  /// screen green when it passed, and draws nothing when no check has run. LayoutSupport.graphics
  /// is pointed at g only while drawing.
  /// </summary>
  internal static void _paintStringCheckResults(NimbusGraphics g, int w, int h) {
    if (_stringCheckResult != null) {
      if (_stringCheckResult.Length > 0) {
        NimbusGraphics xg = LayoutSupport.graphics;
        LayoutSupport.graphics = g;
        g.enterElement(52429280);
        g.fillElement(0xFF0000);

        int font = FontSupport._getPlatformFont(true);
        FormattedString.drawMultiLineString(g, 0, 0, g.getElementWidth(), g.getElementHeight(), font, _stringCheckResult, 0x14);

        g.exitElement();
        LayoutSupport.graphics = xg;
      } else {
        g.setColor(0x00FF00);
        g.fillRect(0, 0, w, h >> 1);
      }
    }
  }

  /// <summary>
  /// Advances to the next id whose groups are wanted and which exists in the resource, and stops at
  /// 243.
  /// </summary>
  private static void _updateNextStringToLoad() {
    ResourceSupport._nextResourceToLoad++;
    while (ResourceSupport._nextResourceToLoad < 243) {
      if (ResourceSupport.hasGroupsToLoad(DatabaseSupport.readDatabase (CTables.STRING_RESOURCE_GROUPS, ResourceSupport._nextResourceToLoad, ResourceSupport._FIELD_RESOURCE_GROUPS)) && _stringOffsets[ResourceSupport._nextResourceToLoad] != 0) {
        break;
      }
      ResourceSupport._nextResourceToLoad++;
    }
  }

  /// <summary>
  /// The element data packs width in bits 16 to 31 and height in bits 0 to 15, so 0x00F00040 gives
  /// w = 240 and h = 64. A single line must fit both the width and the default font height.
  /// Non-scrolling multi-line text must fit the total height, while scrolling text only needs each
  /// line's step to fit, checked when h is above 0. Both multi-line kinds then go through the text
  /// box check.
  /// </summary>
  private static int _validateString(String str, int defaultFont, int element, bool multiline, bool scroll) {
    long data = _getElementData(element), h = data & 0xFFFF, w = data >> 16 & 0xFFFF;
    if (multiline) {
      FormattedString text = null;
      if (!scroll) {
        int height = -1;
        if (defaultFont != -1) {
          height = FormattedString.getTextHeight((int)w, (int)h, defaultFont, str);
        } else {
          height = FormattedString.getTextHeight((int)w, (int)h, str);
        }

        if (height > h) {
          return _STRING_CHECK_ERROR_3_DOES_NOT_FIT_IN_ELEMENT_HEIGHT;
        }
        text = FormattedString._getInstance();
      } else {
        text = new FormattedString((int)w, (int)h, str);
        int lines = text.getLineCount();
        int h2 = 0;
        for (int i = 0; i < lines; i++) {
          int y = text.getLineBaselineY(i);
          int ps = text.getLineParagraphStyle(i);
          FontData font = FontSupport.getFont(StyleSupport.getFontId(ps));
          // A line's bottom is its baseline minus the font's baseline offset plus the font height,
          // and the gap from the previous bottom is that line's own height.
          int h3 = y - font.getBaselineOffset() + font.getHeight();
          int h4 = h3 - h2;
          if (h4 > h && h > 0) {
            return _STRING_CHECK_ERROR_3_DOES_NOT_FIT_IN_ELEMENT_HEIGHT;
          }
          h2 = h3;
        }
      }
      int textBoxStatus = _isValidTextBoxContent(text);
      if (textBoxStatus != _STRING_CHECK_OK) {
        return textBoxStatus;
      }
    } else {
      if (FontSupport.stringWidth(defaultFont, str) > w) {
        return _STRING_CHECK_ERROR_2_DOES_NOT_FIT_IN_ELEMENT_WIDTH;
      }
      if (FontSupport.getFontHeight(defaultFont) > h) {
        return _STRING_CHECK_ERROR_3_DOES_NOT_FIT_IN_ELEMENT_HEIGHT;
      }
    }
    return _STRING_CHECK_OK;
  }

  /// <summary>
  /// Every line except the last must end in a space, hyphen, soft hyphen, soft space, paragraph
  /// break or right-align mark. Otherwise the line ended inside a word, which is reported as error
  /// 1.
  /// </summary>
  private static int _isValidTextBoxContent(FormattedString text) {
    int lines = text.getLineCount();
    for (int i = 0; i < lines; i++) {
      int start = text.getLineStart(i);
      int length = text.getLineLength(i, start);
      switch (text.getText()[start + length - 1]) {
        case ' ': case '-': case (char)FormattedString.HYPHEN_CHAR: case (char)FormattedString.SOFT_HYPHEN_CHAR:
        case (char)FormattedString.SOFT_SPACE_CHAR: case (char)FormattedString.PARAGRAPH_BREAK: case (char)FormattedString.RIGHT_ALIGN:
          break;
        default:
          if (i < lines - 1) {
            return _STRING_CHECK_ERROR_1_TOO_LONG_WORDS_FOR_TEXTBOX_OR_MULTILINE;
          }
          break;
      }
    }
    return _STRING_CHECK_OK;
  }

  internal static String convertStringToUnicode(String value) {
    return convertStringToUnicode(value, "\\u");
  }

  internal static String convertStringToUnicode(String value, String separator) {
    StringBuilder res = new StringBuilder();
    if (value != null) {
      int index = value.IndexOf(separator);
      int lastIndex = -2;
      for (int length = value.Length; index < length && index >= 0; index = value.IndexOf(separator, index + 1)) {
        if (index > 0) {
          // The 6 skips the separator and its 4 digits, which assumes a separator 2 characters
          // long.
          int startIndex = lastIndex >= 0 ? (lastIndex + 6) : 0;
          res.Append(value.Substring(startIndex, index - startIndex));
        }
        res.Append(convertUnicodeToChar(value.Substring(index + 2, 4)));
        lastIndex = index;
      }
      if (lastIndex >= 0) {
        res.Append(value.Substring(lastIndex + 6));
      }
      else if (lastIndex == -2) {
        res.Append(value);
      }
    }
    return res.ToString();
  }

  internal static String convertUnicodeToChar(String value) {
    // Parses the trimmed text as hexadecimal, so "00E9" gives 'é'.
    int code = int.Parse(value.Trim(), System.Globalization.NumberStyles.HexNumber);
    char oneChar = (char)code;
    return new String(oneChar, 1);
  }
}
