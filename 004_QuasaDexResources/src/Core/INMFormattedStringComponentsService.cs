/*
 * Declares splitting tagged text into an ordered list of text pieces.
 */
using System.Collections.Generic;

namespace QuasaDex.Resources.Core
{
    public interface INMFormattedStringComponentsService
    {
        IList<NMFormattedStringComponent> GetFormattedComponents(string formattedText);
    }
}
