/// <summary>
/// Seals the three custom-font hooks inherited from FontSupport as no-ops: no font is created,
/// nothing is drawn and every width is 0.
/// </summary>
abstract class CustomFontSupport : FontSupport
{
	public sealed override FontData create_CustomFont(int font)
	{
		return null;
	}

	public sealed override void drawChar_CustomFont(NimbusGraphics g, int font, int c, int x, int y, int layer)
	{
	}

	public sealed override int charWidth_CustomFont(int font, int c)
	{
		return 0;
	}
}
