/*
 * Starts the portal in memory and requests the root page with a JSON module view model in the
 * query string. It then checks that the title class is applied and that the link text comes out in
 * the expected order.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using System.Text.RegularExpressions;
using Xunit;

namespace GALREVAN.PortalModules.UiLinkWebsite.Tests
{
    public class UiLinkWebsiteViewComponentTests
    {
        [Theory]
        [InlineData("Links", "", "ABC")]
        [InlineData("Links", "-Order", "CBA")]
        [InlineData("", "", "")]
        public async Task RendersGroupLinksInOrder(string type, string sort, string links)
        {
            using var portal = new WebApplicationFactory<Program>();
            // The triple-dollar raw string keeps single JSON braces literal, so only the
            // triple-braced values are interpolated.
            var html = await portal.CreateClient().GetStringAsync($$$"""/?moduleViewModel={"Title":"Links","ModuleConfig":{"Type":"{{{type}}}","Sort":"{{{sort}}}","TitleClass":"x"}}""");
            Assert.Contains("class=\"x\"", html);
            // Removing all whitespace and tags leaves only the text, so sort "-Order" expects
            // Links followed by CBA, and an empty type expects Links alone.
            Assert.Equal("Links" + links, Regex.Replace(html, @"\s|<[^>]*>", ""));
        }
    }
}
