/*
 * Checks CsvJoin quoting, GetNameValuePairs parsing and HexStringToBytes on one sample each.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Base.Tests
{
    public class CsvTextTests
    {
        [Fact]
        public void CsvJoinNameValuePairsAndHexTextFollowTheirFormats()
        {
            var items = new List<string> { "plain", "a,b", "say \"hi\"", "", "two\nlines" };
            var csv = items.CsvJoin();

            // Only items with a comma, a quote or a line break are quoted, with inner quotes
            // doubled; the empty item stays bare.
            Assert.Equal("plain,\"a,b\",\"say \"\"hi\"\"\",,\"two\nlines\"", csv);
            // A quoted value keeps its semicolon, and a name without = maps to an empty string.
            Assert.Equal(new Dictionary<string, string> { ["Server"] = "db;1", ["Trusted"] = "" }, "Server=\"db;1\";Trusted".GetNameValuePairs());
            Assert.True("0A-1b".HexStringToBytes(out var bytes));
            Assert.Equal(new byte[] { 0x0A, 0x1B }, bytes);
        }
    }
}
