using System.Linq;
using QuasaDex.Resources.Core;
using Xunit;

namespace Tests.QuasaDexResources
{
    public class QuasaDexResourcesTests
    {
        [Fact]
        public void TagsSplitTextIntoPlainAndFormattedComponents()
        {
            var service = new NMFormattedStringComponentsService();

            var components = service.GetFormattedComponents("Read [b]this[/b] and [link]that[/link]!");
            Assert.Equal(new[] { "Read |", "this|b", " and |", "that|link", "!|" },
                components.Select(c => c.Text + "|" + c.Format));

            var unclosed = service.GetFormattedComponents("a[b]c[d");
            Assert.Equal(new[] { "a|", "c[d|" }, unclosed.Select(c => c.Text + "|" + c.Format));
        }
    }
}
