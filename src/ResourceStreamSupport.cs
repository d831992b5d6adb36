/*
 * Opens a resource stream through XNA's TitleContainer, appending the name directly to
 * Content/resources, so callers include the leading separator.
 */
using System;

using System.IO;
using Microsoft.Xna.Framework;

internal abstract class ResourceStreamSupport : ResourceSupport
{
    internal static readonly string RESOURCE_DIR_NAME = "Content/resources";
    internal static Stream getResourceStream(String resource)
    {
        return TitleContainer.OpenStream(ResourceStreamSupport.RESOURCE_DIR_NAME + resource);
    }
}
