/*
 * Holds one piece of text and an optional format name, both set only through the constructors;
 * Format stays null when the one-argument constructor is used.
 */
namespace QuasaDex.Resources.Core
{
    public class NMFormattedStringComponent
    {
        public NMFormattedStringComponent(string text)
        {
            Text = text;
        }

        public NMFormattedStringComponent(string text, string format) : this(text)
        {
            Format = format;
        }

        public string Text { get; private set; }

        public string Format { get; private set; }
    }
}
