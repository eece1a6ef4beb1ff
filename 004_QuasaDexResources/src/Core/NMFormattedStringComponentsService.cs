/*
 * Splits text marked with bracketed tags such as [b]...[/b] into ordered pieces, each either plain
 * or carrying a format name. Every tag, opening or closing, flips between plain and formatted
 * state, so nesting is not tracked.
 */
using System;
using System.Collections.Generic;

namespace QuasaDex.Resources.Core
{
    public class NMFormattedStringComponentsService : INMFormattedStringComponentsService
    {
        private const char TagStartCharacter = '[';
        private const char TagEndCharacter = ']';
        private const string ClosingTagPrefix = "/";

        public IList<NMFormattedStringComponent> GetFormattedComponents(string formattedText)
        {
            List<NMFormattedStringComponent> components = new List<NMFormattedStringComponent>();
            int location = 0;
            int start, end;
            bool formatted = false;
            string format = null;
            // Example: for "a [b]bold[/b] c" the loop adds "a " as plain text and "bold" with
            // format "b", and the tail step then adds " c" as plain text.
            while ((start = formattedText.IndexOf(TagStartCharacter, location)) != -1)
            {
                end = formattedText.IndexOf(TagEndCharacter, start + 1);
                if (end != -1)
                {
                    format = formattedText.Substring(start + 1, end - (start + 1));
                    // The leading slash is dropped so closing tags yield the bare name. Text
                    // between tags takes the name of the tag that ends it.
                    if (format.StartsWith(ClosingTagPrefix, StringComparison.Ordinal))
                    {
                        format = format.Substring(1);
                    }
                }
                else
                {
                    // Without a closing bracket the scan stops, and the rest of the text,
                    // including the '[', becomes plain tail text.
                    break;
                }

                string substring = formattedText.Substring(location, start - location);
                if (substring.Length > 0)
                {
                    if (!formatted)
                    {
                        components.Add(new NMFormattedStringComponent(substring));
                    }
                    else
                    {
                        components.Add(new NMFormattedStringComponent(substring, format));
                    }
                }

                // Flips on every tag, even when the text before it was empty and was skipped.
                formatted = !formatted;

                location = end + 1;
            }

            // Trailing text is always added as plain text, even when a tag was left open.
            if (location < formattedText.Length)
            {
                string substring = formattedText.Substring(location);
                components.Add(new NMFormattedStringComponent(substring));
            }

            return components;
        }
    }
}
