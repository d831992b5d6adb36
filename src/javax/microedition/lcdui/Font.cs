namespace javax.microedition.lcdui
{
    /// <summary>
    /// Dummy implementation for testing purposes on CLDC profile only.
    /// You can use this to provoke exceptions when including API methods
    /// from new profiles, like MIDP.
    /// </summary>
    public
    class Font
    {
        /// <summary>
        /// Face, style and size values occupy separate bits, so they can be ORed together into one
        /// specifier.
        /// </summary>
        public const int FACE_MONOSPACE      = 32;
        public const int FACE_PROPORTIONAL   = 64;
        public const int FACE_SYSTEM         = 0;
        public const int FONT_INPUT_TEXT     = 1;
        public const int FONT_STATIC_TEXT    = 0;
        public const int SIZE_LARGE          = 16;
        public const int SIZE_MEDIUM         = 0;
        public const int SIZE_SMALL          = 8;
        public const int STYLE_BOLD          = 1;
        public const int STYLE_ITALIC        = 2;
        public const int STYLE_PLAIN         = 0;
        public const int STYLE_UNDERLINED    = 4;

        public virtual int charsWidth( char[] ch, int offset, int length )
        {
            return 0;
        }

        public virtual int charWidth( int ch )
        {
            return 0;
        }

        public virtual int getBaselinePosition()
        {
            return 0;
        }

        /// <summary>
        /// Returns null, so callers get no usable font from this class.
        /// </summary>
        public static Font getDefaultFont()
        {
            return null;
        }

        public virtual int getFace()
        {
            return 0;
        }

        public static Font getFont( int fontSpecifier )
        {
            return null;
        }

        public static Font getFont( int face, int style, int size )
        {
            return null;
        }

        public virtual int getHeight()
        {
            return 0;
        }

        public virtual int getSize()
        {
            return 0;
        }

        public virtual int getStyle()
        {
            return 0;
        }

        public virtual bool isBold()
        {
            return false;
        }

        public virtual bool isItalic()
        {
            return false;
        }

        public virtual bool isPlain()
        {
            return false;
        }

        public virtual bool isUnderlined()
        {
            return false;
        }

        public virtual int stringWidth( string str )
        {
            return 0;
        }

        public virtual int substringWidth( string str, int offset, int len )
        {
            return 0;
        }
    } // Font class
} // package
