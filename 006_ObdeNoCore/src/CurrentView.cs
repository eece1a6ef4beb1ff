/*
 * What the user scenario screen shows: the intro, the scanner instructions, the code scanner, the
 * AR scene, or the end of the scenario.
 */
namespace ObdeNo.Core
{
    public enum CurrentView
    {
        Intro,
        QrScannerInstructions,
        QrScanner,
        Wikitude,
        AR = Wikitude,
        Finished
    }
}
