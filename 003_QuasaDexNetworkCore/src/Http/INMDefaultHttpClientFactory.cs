namespace QuasaDex.Network.Core.Http
{
    /// <summary>
    /// The platform's own factory, used by the pool when no custom INMHttpClientFactory is registered.
    /// </summary>
    public interface INMDefaultHttpClientFactory : INMHttpClientFactory
    {
    }
}
