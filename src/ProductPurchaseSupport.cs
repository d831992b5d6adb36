using System;
using java.lang;
using javax.microedition.lcdui;
using Exception = System.Exception;
using Math = System.Math;

// This class provides an interface for in-game product
// purchases, based on in-game IDs.
//
// The platform-dependent subclasses just override
// the methods for which a different implementation is needed.

internal abstract /* platform */ class ProductPurchaseSupport : OpenFeintSupport {
  // Fetches the product information from the game's on-line shop
  // page for the specified product IDs.
  // This needs to be called prior to the getProductInfo() call
  // for this product ID.
  //
  // It returns false if the platform does not support this function.
  internal virtual bool fetchProductInfo(String[] productIds) {
    // This default means the platform has no shop support.
    return false;
  }

  // Gets the product info for the specified product ID.
  // Returns null if the information is not available.
  internal virtual ProductInfo getProductInfo(String productId) {
    return null;
  }

  // Initiates the purchase of a specified product ID.
  internal virtual void purchaseProduct(String productId) {
    // NO-OP
  }

  // Returns true if this product ID has already been purchased.
  internal virtual bool isProductPurchased(String productId) {
    return false;
  }

  // Notifies the product purchase support that the product
  // ID has been delivered to the player.
  internal virtual void productDelivered(String productId) {
    // NO-OP
  }
}
