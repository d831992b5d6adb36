/*
 * Holds the text fields of one product, linked to the next product through _next.
 */
using Microsoft.Xna.Framework;

internal class ProductInfo
{
	internal string productIdentifier = null;
	internal string localizedDescription = null;
	internal string localizedTitle = null;
	internal string price = null;
	internal ProductInfo _next = null;
}
