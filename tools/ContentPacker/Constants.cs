/*
 * Scans every .cs file under a code directory for integer const declarations and stores their
 * unevaluated expression text by innermost enclosing class and name, together with the list of
 * enclosing classes as lookup scope. Values are computed only when get asks for them and are then
 * cached, with a per-declaration state flag that catches self-reference. Expression is a
 * recursive-descent evaluator over long, used both for declarations (names looked up through their
 * scope) and for data-file expressions (names looked up through the data file's using classes).
 * Errors are PackExceptions with no file, so the caller attaches its source line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The integer constants declared in the program's sources (const int/short/byte/sbyte/long), by
/// class. A constant is evaluated only when a data file names it, so declarations the packer
/// cannot read do no harm unless they are used.
/// </summary>
class Constants
{
    class Declaration
    {
        internal string expression;
        /// <summary>
        /// Enclosing class names, innermost first; scope[0] is the class the constant is filed
        /// under.
        /// </summary>
        internal List<string> scope;
        internal string file;
        internal long value;
        internal int state; // 0 not evaluated, 1 evaluating, 2 done
    }

    /// <summary>
    /// Matched against the type tokens concatenated without spaces. Constants of any other type,
    /// such as ulong, char or float, are skipped.
    /// </summary>
    static readonly HashSet<string> INTEGER_TYPES = new HashSet<string> {
        "int", "short", "byte", "sbyte", "long", "uint", "ushort",
        "Int32", "Int16", "Byte", "SByte", "Int64", "UInt32", "UInt16",
        "System.Int32", "System.Int16", "System.Byte", "System.SByte", "System.Int64", "System.UInt32", "System.UInt16" };

    /// <summary>
    /// Class name to constant name to declarations. A list is kept because one name can be declared
    /// more than once under the same simple class name (for example in several files), and get
    /// demands that all of them agree.
    /// </summary>
    readonly Dictionary<string, Dictionary<string, List<Declaration>>> _classes = new Dictionary<string, Dictionary<string, List<Declaration>>>();

    internal static Constants load(string codeDir)
    {
        Constants constants = new Constants();
        foreach (string file in Directory.GetFiles(codeDir, "*.cs", SearchOption.AllDirectories))
        {
            constants.readFile(file);
        }
        return constants;
    }

    internal bool hasClass(string className)
    {
        return _classes.ContainsKey(className);
    }

    internal bool has(string className, string name)
    {
        return _classes.TryGetValue(className, out var names) && names.ContainsKey(name);
    }

    /// <summary>The value of Class.NAME; every declaration under that name must agree.</summary>
    internal long get(string className, string name)
    {
        if (!_classes.TryGetValue(className, out var names))
            throw new PackException("unknown class " + className);
        if (!names.TryGetValue(name, out var declarations))
            throw new PackException("class " + className + " declares no integer constant " + name);
        long value = evaluate(declarations[0]);
        for (int i = 1; i < declarations.Count; i++)
        {
            if (evaluate(declarations[i]) != value)
                throw new PackException(className + "." + name + " has different values in " + declarations[0].file + " and " + declarations[i].file);
        }
        return value;
    }

    /// <summary>Evaluates an expression of a data file; unqualified names come from the using classes.</summary>
    internal long evaluate(string expression, List<string> usings)
    {
        return new Expression(expression, name => resolveFromUsings(name, usings)).evaluate();
    }

    /// <summary>
    /// A dotted name is looked up directly. A bare name must belong to exactly one using class; if
    /// two of them declare it, that is an error rather than a silent pick.
    /// </summary>
    long resolveFromUsings(string name, List<string> usings)
    {
        int dot = name.LastIndexOf('.');
        if (dot >= 0)
            return getQualified(name, dot);
        string found = null;
        foreach (string className in usings)
        {
            if (has(className, name))
            {
                if (found != null)
                    throw new PackException(name + " is declared in both " + found + " and " + className);
                found = className;
            }
        }
        if (found == null)
            throw new PackException("unknown name " + name + (usings.Count > 0 ? " (using " + string.Join(" ", usings) + ")" : " (no using line)"));
        return get(found, name);
    }

    /// <summary>
    /// Only the segment before the last dot is the class, so "Game.CStates.MAIN_MENU" looks up
    /// MAIN_MENU in class CStates and ignores any namespace.
    /// </summary>
    long getQualified(string name, int dot)
    {
        string className = name.Substring(0, dot);
        int classDot = className.LastIndexOf('.');
        if (classDot >= 0)
            className = className.Substring(classDot + 1);
        return get(className, name.Substring(dot + 1));
    }

    /// <summary>
    /// The state flag gives caching and cycle detection: for A = B and B = A, evaluating A marks it
    /// 1, goes to B, comes back to A while it is still 1, and throws.
    /// </summary>
    long evaluate(Declaration declaration)
    {
        if (declaration.state == 2)
            return declaration.value;
        if (declaration.state == 1)
            throw new PackException("constant defined in terms of itself in " + declaration.file);
        declaration.state = 1;
        try
        {
            declaration.value = new Expression(declaration.expression, name => resolveInScope(name, declaration.scope)).evaluate();
        }
        catch (PackException e)
        {
            // The file and the expression are appended at each level, so a failure deep in a chain
            // of constants carries the whole path.
            throw new PackException(e.Message + " (in " + declaration.file + ": " + declaration.expression + ")");
        }
        declaration.state = 2;
        return declaration.value;
    }

    /// <summary>
    /// Scope is searched innermost first and the first class that declares the name wins, so an
    /// inner class's constant hides an outer one's.
    /// </summary>
    long resolveInScope(string name, List<string> scope)
    {
        int dot = name.LastIndexOf('.');
        if (dot >= 0)
            return getQualified(name, dot);
        foreach (string className in scope)
        {
            if (has(className, name))
                return get(className, name);
        }
        throw new PackException("unknown name " + name);
    }

    // Reading the sources: comments and strings are blanked, char literals become numbers, then
    // the tokens are walked with a stack of the enclosing classes.

    void readFile(string file)
    {
        // Stack entries are a class, struct or interface name; "" for an enum; and null for any
        // other brace, such as a namespace or method body.
        List<string> tokens = tokenize(clean(File.ReadAllText(file)));
        List<string> stack = new List<string>();
        string pending = null;
        for (int i = 0; i < tokens.Count; i++)
        {
            string t = tokens[i];
            // Requiring an identifier after the keyword skips uses such as 'where T : class',
            // where no name follows.
            if ((t == "class" || t == "struct" || t == "interface" || t == "enum") && i + 1 < tokens.Count && isIdentifier(tokens[i + 1]))
            {
                pending = t == "enum" ? "" : tokens[i + 1];
                i++;
            }
            else if (t == "{")
            {
                stack.Add(pending);
                pending = null;
            }
            else if (t == "}")
            {
                if (stack.Count > 0)
                    stack.RemoveAt(stack.Count - 1);
            }
            else if (t == ";")
            {
                // A ';' between a type keyword and a '{' drops the pending name so it cannot label
                // an unrelated block.
                pending = null;
            }
            else if (t == "const")
            {
                i = readConstant(tokens, i + 1, stack, file);
            }
        }
    }

    int readConstant(List<string> tokens, int i, List<string> stack, string file)
    {
        StringBuilder type = new StringBuilder();
        // Tokens up to the one just before '=' form the type, e.g. "const System.Int32 X = 5;"
        // yields type "System.Int32", leaving i at X.
        while (i + 1 < tokens.Count && tokens[i + 1] != "=")
            type.Append(tokens[i++]);
        int end = i;
        while (end < tokens.Count && tokens[end] != ";")
            end++;
        // Returning end even for skipped types makes readFile resume after the declaration's ';'.
        if (!INTEGER_TYPES.Contains(type.ToString()))
            return end;
        List<string> scope = new List<string>();
        for (int s = stack.Count - 1; s >= 0; s--)
        {
            if (!string.IsNullOrEmpty(stack[s]))
                scope.Add(stack[s]);
        }
        // Null and "" entries are dropped, so a const whose only enclosing braces are enums or
        // non-class blocks has no class and is ignored.
        if (scope.Count == 0)
            return end;
        // NAME = expression {, NAME = expression}
        while (i < end)
        {
            // The name is at i and '=' at i + 1, so the expression starts at i + 2. It runs until
            // a comma at parenthesis depth 0, which separates declarators such as "const int A =
            // 1, B = A + 1;".
            string name = tokens[i];
            int start = i + 2;
            int depth = 0;
            int j = start;
            for (; j < end; j++)
            {
                if (tokens[j] == "(")
                    depth++;
                else if (tokens[j] == ")")
                    depth--;
                else if (tokens[j] == "," && depth == 0)
                    break;
            }
            Declaration declaration = new Declaration();
            // Tokens are rejoined with spaces; because the tokenizer keeps "<<", ">>", hex
            // literals and dotted names whole, Expression sees them intact.
            declaration.expression = string.Join(" ", tokens.GetRange(start, j - start));
            declaration.scope = scope;
            declaration.file = file;
            if (!_classes.TryGetValue(scope[0], out var names))
                _classes[scope[0]] = names = new Dictionary<string, List<Declaration>>();
            if (!names.TryGetValue(name, out var list))
                names[name] = list = new List<Declaration>();
            list.Add(declaration);
            i = j + 1;
        }
        return end;
    }

    static bool isIdentifier(string token)
    {
        return token.Length > 0 && (char.IsLetter(token[0]) || token[0] == '_');
    }

    /// <summary>
    /// Line comments are removed up to the newline (which is kept), block comments become one
    /// space, strings become "" so braces and semicolons inside them cannot disturb the walk, and
    /// char literals become their decimal code, e.g. 'A' becomes 65.
    /// </summary>
    static string clean(string text)
    {
        StringBuilder sb = new StringBuilder(text.Length);
        int i = 0;
        while (i < text.Length)
        {
            char c = text[i];
            if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
            {
                while (i < text.Length && text[i] != '\n')
                    i++;
            }
            else if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
            {
                int close = text.IndexOf("*/", i + 2);
                i = close < 0 ? text.Length : close + 2;
                sb.Append(' ');
            }
            else if (c == '"' || ((c == '@' || c == '$') && i + 1 < text.Length && (text[i + 1] == '"' || text[i + 1] == '@' || text[i + 1] == '$')))
            {
                // Skips any @ or $ prefix up to the opening quote and notes whether the string is
                // verbatim, where backslashes are not escapes.
                bool verbatim = false;
                while (text[i] != '"')
                {
                    verbatim |= text[i] == '@';
                    i++;
                }
                i++;
                while (i < text.Length && text[i] != '"')
                    i += (!verbatim && text[i] == '\\') ? 2 : 1;
                if (verbatim)
                {
                    // In a verbatim string a doubled quote is an escaped quote, so scanning
                    // continues after each "" pair to the real closing quote.
                    while (i + 1 < text.Length && text[i + 1] == '"')
                    {
                        i += 2;
                        while (i < text.Length && text[i] != '"')
                            i++;
                    }
                }
                i++;
                sb.Append(" \"\" ");
            }
            else if (c == '\'')
            {
                int close = text.IndexOf('\'', i + 2);
                if (close < 0)
                    close = text.Length - 1;
                string body = text.Substring(i + 1, close - i - 1);
                sb.Append(' ').Append(charValue(body)).Append(' ');
                i = close + 1;
            }
            else
            {
                sb.Append(c);
                i++;
            }
        }
        return sb.ToString();
    }

    static int charValue(string body)
    {
        if (body.Length == 1)
            return body[0];
        if (body.StartsWith("\\u") || body.StartsWith("\\x"))
            return Convert.ToInt32(body.Substring(2), 16);
        switch (body)
        {
            case "\\n": return '\n';
            case "\\r": return '\r';
            case "\\t": return '\t';
            case "\\0": return 0;
            case "\\'": return '\'';
            case "\\\"": return '"';
            case "\\\\": return '\\';
        }
        return 0;
    }

    static List<string> tokenize(string text)
    {
        List<string> tokens = new List<string>();
        int i = 0;
        while (i < text.Length)
        {
            char c = text[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
            }
            else if (char.IsLetterOrDigit(c) || c == '_')
            {
                int start = i;
                // Dotted names stay one token (System.Int32, CStates.MAIN_MENU).
                while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || (text[i] == '.' && i + 1 < text.Length && (char.IsLetter(text[i + 1]) || text[i + 1] == '_'))))
                    i++;
                tokens.Add(text.Substring(start, i - start));
            }
            else if ((c == '<' || c == '>') && i + 1 < text.Length && text[i + 1] == c)
            {
                tokens.Add(text.Substring(i, 2));
                i += 2;
            }
            else
            {
                tokens.Add(c.ToString());
                i++;
            }
        }
        return tokens;
    }
}

/// <summary>
/// An integer expression: literals (decimal, 0x hex), names, casts to integer types, unchecked(),
/// unary - + ~, and the binary operators * / % + - &lt;&lt; &gt;&gt; &amp; ^ | with C# precedence.
/// </summary>
class Expression
{
    readonly string _text;
    readonly Func<string, long> _resolve;
    /// <summary>
    /// Cursor into _text shared by all the parse methods; each one advances it past what it
    /// consumes.
    /// </summary>
    int _pos;

    internal Expression(string text, Func<string, long> resolve)
    {
        _text = text;
        _resolve = resolve;
    }

    internal long evaluate()
    {
        skipSpaces();
        if (_pos == _text.Length)
            throw new PackException("empty value");
        long value = parseBinary(0);
        skipSpaces();
        // The whole text has to be consumed, so any trailing operator this grammar lacks, such as
        // "==", is reported.
        if (_pos != _text.Length)
            throw new PackException("unexpected '" + _text.Substring(_pos) + "' in '" + _text + "'");
        return value;
    }

    /// <summary>
    /// Lowest precedence first. parseBinary(level) parses its operands at level + 1 and loops left
    /// to right, e.g. "1 + 2 * 3 &lt;&lt; 1" gives (1 + 6) &lt;&lt; 1 = 14.
    /// </summary>
    static readonly string[][] LEVELS = {
        new[] { "|" }, new[] { "^" }, new[] { "&" }, new[] { "<<", ">>" }, new[] { "+", "-" }, new[] { "*", "/", "%" } };

    long parseBinary(int level)
    {
        if (level == LEVELS.Length)
            return parseUnary();
        long left = parseBinary(level + 1);
        while (true)
        {
            skipSpaces();
            string op = null;
            foreach (string candidate in LEVELS[level])
            {
                // Rejecting "||" and "&&" keeps logical operators from being read as bitwise ones;
                // they stay unconsumed and evaluate reports them.
                if (string.CompareOrdinal(_text, _pos, candidate, 0, candidate.Length) == 0 && !(candidate == "|" && peek(1) == '|') && !(candidate == "&" && peek(1) == '&'))
                    op = candidate;
            }
            if (op == null)
                return left;
            _pos += op.Length;
            long right = parseBinary(level + 1);
            switch (op)
            {
                case "|": left |= right; break;
                case "^": left ^= right; break;
                case "&": left &= right; break;
                // Shift counts are cast to int, and C# uses only the low six bits of the count for
                // a long shift.
                case "<<": left <<= (int)right; break;
                case ">>": left >>= (int)right; break;
                case "+": left += right; break;
                case "-": left -= right; break;
                case "*": left *= right; break;
                case "/":
                case "%":
                    if (right == 0)
                        throw new PackException("division by zero in '" + _text + "'");
                    // Both operators truncate toward zero as in C#, e.g. -7 / 2 = -3 and -7 % 2 =
                    // -1.
                    left = op == "/" ? left / right : left % right;
                    break;
            }
        }
    }

    long parseUnary()
    {
        skipSpaces();
        if (_pos == _text.Length)
            throw new PackException("value missing at the end of '" + _text + "'");
        char c = _text[_pos];
        // Unary operators recurse, so "- -5" is 5 and "~0" is -1.
        if (c == '-') { _pos++; return -parseUnary(); }
        if (c == '+') { _pos++; return parseUnary(); }
        if (c == '~') { _pos++; return ~parseUnary(); }
        // A parenthesis is a cast only when it holds just a cast-type name, e.g. "(byte)300" gives
        // 44. Otherwise the cursor rewinds and the contents are parsed as a grouped expression, so
        // "(X)" with a constant X is a group.
        if (c == '(')
        {
            int save = _pos;
            _pos++;
            skipSpaces();
            string type = readName();
            skipSpaces();
            if (type != null && peek(0) == ')' && isCastType(type))
            {
                _pos++;
                return cast(type, parseUnary());
            }
            _pos = save + 1;
            long value = parseBinary(0);
            expect(')');
            return value;
        }
        if (char.IsDigit(c))
            return readNumber();
        string name = readName();
        if (name == null)
            throw new PackException("unexpected '" + c + "' in '" + _text + "'");
        // Both keywords only evaluate their parenthesized operand and return it unchanged.
        if (name == "unchecked" || name == "checked")
        {
            skipSpaces();
            expect('(');
            long value = parseBinary(0);
            expect(')');
            return value;
        }
        // Any other name goes to the resolver the constructor received: the declaration's scope or
        // the data file's usings.
        return _resolve(name);
    }

    static bool isCastType(string type)
    {
        switch (type)
        {
            case "int": case "short": case "byte": case "sbyte": case "long": case "uint": case "ushort": case "char":
            case "System.Int32": case "Int32": case "System.Int16": case "System.Byte": case "System.SByte": case "System.Int64":
                return true;
        }
        return false;
    }

    /// <summary>
    /// Applies the C# conversion, e.g. (sbyte)200 gives -56. Int32 and int use the default int
    /// truncation.
    /// </summary>
    static long cast(string type, long value)
    {
        switch (type)
        {
            case "short": case "System.Int16": return (short)value;
            case "byte": case "System.Byte": return (byte)value;
            case "sbyte": case "System.SByte": return (sbyte)value;
            case "ushort": case "char": return (ushort)value;
            case "uint": return (uint)value;
            case "long": case "System.Int64": return value;
            default: return (int)value;
        }
    }

    long readNumber()
    {
        int start = _pos;
        long value;
        if (_text[_pos] == '0' && (peek(1) == 'x' || peek(1) == 'X'))
        {
            _pos += 2;
            while (_pos < _text.Length && Uri.IsHexDigit(_text[_pos]))
                _pos++;
            string digits = _text.Substring(start + 2, _pos - start - 2);
            if (digits.Length == 0 || digits.Length > 16)
                throw new PackException("bad number in '" + _text + "'");
            // Up to 16 hex digits are read unsigned and reinterpreted as long, so
            // 0xFFFFFFFFFFFFFFFF is -1, while 0xFFFFFFFF stays 4294967295.
            value = (long)Convert.ToUInt64(digits, 16);
        }
        else
        {
            while (_pos < _text.Length && char.IsDigit(_text[_pos]))
                _pos++;
            if (!long.TryParse(_text.Substring(start, _pos - start), out value))
                throw new PackException("bad number in '" + _text + "'");
        }
        // Type suffixes such as U or L are skipped without affecting the value; a letter or digit
        // after them, as in "12ab", is an error.
        while (_pos < _text.Length && "uUlL".IndexOf(_text[_pos]) >= 0)
            _pos++;
        if (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_'))
            throw new PackException("bad number in '" + _text + "'");
        return value;
    }

    string readName()
    {
        int start = _pos;
        // Dots are part of the name, so "CStates.MAIN_MENU" reaches the resolver whole. A run that
        // is empty or starts with a digit returns null and restores the cursor.
        while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_' || _text[_pos] == '.'))
            _pos++;
        if (_pos == start || char.IsDigit(_text[start]))
        {
            _pos = start;
            return null;
        }
        return _text.Substring(start, _pos - start);
    }

    void expect(char c)
    {
        skipSpaces();
        if (peek(0) != c)
            throw new PackException("'" + c + "' expected in '" + _text + "'");
        _pos++;
    }

    char peek(int offset)
    {
        // Returns '\0' past the end, so lookahead at the end of the text needs no bounds check.
        return _pos + offset < _text.Length ? _text[_pos + offset] : '\0';
    }

    void skipSpaces()
    {
        while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
            _pos++;
    }
}
