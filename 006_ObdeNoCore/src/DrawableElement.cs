namespace ObdeNo.Core
{
    public class DrawableElement
    {
    }
}
