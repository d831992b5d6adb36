/*
 * Wraps an XNA Texture2D loaded through the game's content manager. createImage turns a resource
 * file name into an asset name and loads it, and the size getters read the texture's bounds.
 */
using Microsoft.Xna.Framework.Graphics;

namespace javax.microedition.lcdui
{
   /// <summary>
   /// Image backed by an XNA texture loaded through the content manager.
   /// </summary>
   public class Image
   {
      internal static readonly string RESOURCE_DIR_NAME = "resources";

      private Texture2D _imageTexture;

      private Image(Texture2D texture)
      {
         _imageTexture = texture;
      }

      public static Image createImage(string name)
      {
         // Drops the last four characters, such as ".png", and adds the directory prefix, so
         // "/logo.png" loads "resources/logo". Names shorter than four characters throw.
         string assetName = RESOURCE_DIR_NAME + name.Remove(name.Length - 4);
         Texture2D texture = XnaGame.contentManager.Load<Texture2D>(assetName);
         return new Image(texture);
      }

      public Texture2D getXnaTexture2D()
      {
         return _imageTexture;
      }

      public int getWidth()
      {
         return _imageTexture.Bounds.Width;
      }

      public int getHeight()
      {
         return _imageTexture.Bounds.Height;
      }
   }
}
