/*
 * States of a screen's content; Unknown comes first and is therefore the default value.
 */
namespace ObdeNo.Core
{
    public enum ContentState
    {
        Unknown,
        Loading,
        HasContent,
        NoContent
    }
}
