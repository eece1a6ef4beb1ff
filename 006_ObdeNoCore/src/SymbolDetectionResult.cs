/*
 * A detected symbol with its image, and the similar symbol found with it, if any.
 * SymbolDetectionIndex names both by their index in the scanner's symbol list; Similar is -1 when
 * there is none.
 */
namespace ObdeNo.Core
{
    public class SymbolDetectionResult
    {
        public SymbolDetectionResult(Symbol symbol, INativeImage image, Symbol secondarySymbol, INativeImage secondaryImage)
        {
            Symbol = symbol;
            Image = image;
            SecondarySymbol = secondarySymbol;
            SecondaryImage = secondaryImage;
        }

        public Symbol Symbol { get; }
        public INativeImage Image { get; }
        public Symbol SecondarySymbol { get; }
        public INativeImage SecondaryImage { get; }
    }

    public class SymbolDetectionIndex
    {
        public int Detected { get; set; }
        public int Similar { get; set; } = -1;
    }
}
