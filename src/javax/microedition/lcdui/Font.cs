namespace javax.microedition.lcdui
{
    /// <summary>
    /// The system font. It has no glyphs of its own: it measures and draws with the game's small
    /// bitmap font, in its dark or light shade (see Graphics.drawChar).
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

        private static readonly Font _systemFont = new Font();

        /// <summary>
        /// The bitmap font that draws the system font in this colour: dark text with the dark
        /// font, light text with the light one.
        /// </summary>
        internal FontData _bitmapFont( int rgb )
        {
            int brightness = ( ( rgb >> 16 ) & 0xFF ) + ( ( rgb >> 8 ) & 0xFF ) + ( rgb & 0xFF );
            return FontSupport.getFont( brightness < 3 * 128 ? CFonts.SMALL_DARK : CFonts.SMALL_LIGHT );
        }

        public virtual int charWidth( int ch )
        {
            return _bitmapFont( 0 ).charWidth( ch );
        }

        public virtual int getBaselinePosition()
        {
            return _bitmapFont( 0 ).getBaselineOffset();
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

        /// <summary>
        /// Every face, style and size gets the one system font.
        /// </summary>
        public static Font getFont( int face, int style, int size )
        {
            return _systemFont;
        }

        public virtual int getHeight()
        {
            return _bitmapFont( 0 ).getHeight();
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
