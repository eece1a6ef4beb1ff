/*
 * Picks a display name for a symbol. It uses the first short-text value if the short-text
 * dictionary has entries, then the image file name without its extension (for example "valve.png"
 * gives "valve"), and otherwise a localized placeholder.
 */
using System.IO;
using System.Linq;
using QuasaDex.Resources.Core;

namespace ObdeNo.Core
{
	public static class SymbolExtensionMethods
	{
		public static string GetShortText(this Symbol symbol)
		{
			if (symbol.ShortText != null && symbol.ShortText.Count > 0)
			{
				return symbol.ShortText.Values.FirstOrDefault();
			}

			if (symbol.EncodedImage != null && !string.IsNullOrEmpty(symbol.EncodedImage.Filename))
			{
				return Path.GetFileNameWithoutExtension(symbol.EncodedImage.Filename);
			}

			return NMResources.GetString("SymbolScannerArSymbolNameUnavailable");
		}
    }
}
