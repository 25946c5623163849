/*
 * Checks the CorePlatform base helpers by example: Unix epoch conversion, the string extensions,
 * enum description lookup, the StringConverter JSON converter, and how DocumentDbBase builds
 * document ids and partitions. Most string tests call each helper twice, once through the
 * CoreStringExt alias and once as an extension method, and expect the same answer from both. The
 * cases aim at edges: negative and fractional seconds, quoted delimiters, missing names, enum
 * members without a description, empty JSON strings and negative ids.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.DocumentDb;
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Helper;
using Bratero.CorePlatform.Library.Base.Telemetry;
using Newtonsoft.Json;
using Xunit;
using CoreStringExt = Bratero.CorePlatform.Library.Base.Extensions.StringExt;

namespace Base.Tests
{
    public class EpochTests
    {
        [Fact]
        public void ConvertsBetweenDateTimeAndUnixSeconds()
        {
            // One day after the epoch converts to 86400 seconds, and the third assert checks that
            // the conversion round-trips.
            Assert.Equal(86400, new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToEpochTime());
            Assert.Equal(new DateTime(2017, 7, 14, 2, 40, 0, DateTimeKind.Utc), 1500000000L.ToDateTimeFromUnixEpoch());
            Assert.Equal(1500000000L, 1500000000L.ToDateTimeFromUnixEpoch().ToEpochTime());
        }

        [Fact]
        public void PartSecondsAreTruncatedTowardZero()
        {
            // 12.9 seconds gives 12 and -1.5 gives -1, so the fraction is cut toward zero;
            // flooring would give -2 in the negative case.
            Assert.Equal(12, DateTimeExt.UnixEpoch.AddSeconds(12.9).ToEpochTime());
            Assert.Equal(-1, DateTimeExt.UnixEpoch.AddSeconds(-1.5).ToEpochTime());
        }
    }

    public class StringExtTests
    {
        private const string Expanded = "30302d31612d32622d33632d34642d35652d36662d3730";

        [Theory]
        [InlineData("00-1A-2B-3C-4D-5E-6F-70", "001A2B3C4D5E6F70")]
        [InlineData(Expanded, "001a2b3c4d5e6f70")]
        [InlineData("30302d31612d32622d33632d34642d35652d36662d4142", "004o3e2u7d6a8aSV")]
        [InlineData("41422d", "41422d")]
        public void GetNormalMacReadsDashedAndExpandedForms(string mac, string expected)
        {
            // Each case pairs an input with the MAC text the helper must return, and the last
            // input comes back unchanged.
            Assert.Equal(expected, CoreStringExt.GetNormalMac(mac));
            // Callers that import the Extensions namespace (018 WfiCgwAppMessage) bind to 022's copy.
            Assert.Equal(expected, mac.GetNormalMac());
        }

        [Fact]
        public void FormatByNameTakesEachNameFromTheFirstArgumentThatHasIt()
        {
            var args = new object[] { new { Id = 7 }, new { Name = "pump", Id = 9 } };
            // Id is read from the first object (7, padded to 007 by D3) even though the second
            // object also has one, and Name exists only in the second object. A name that no
            // argument has throws ArgumentException.
            Assert.Equal("007-pump", CoreStringExt.FormatByName("{Id:D3}-{Name}", args));
            Assert.Equal("007-pump", "{Id:D3}-{Name}".FormatByName(args));
            Assert.Throws<ArgumentException>(() => CoreStringExt.FormatByName("{Missing}", args));
        }

        [Theory]
        [InlineData("a,\"b,c\",\"say \"\"hi\"\"\",", ',', new[] { "a", "b,c", "say \"hi\"", "" })]
        [InlineData("x;\"y;z\"", ';', new[] { "x", "y;z" })]
        [InlineData("", ',', new[] { "" })]
        public void SplitListHonoursQuotes(string text, char delimiter, string[] expected)
        {
            // The first case shows that a trailing delimiter adds a final empty item and that
            // doubled quotes inside a quoted field become a single quote. Empty text gives one
            // empty item, not an empty list.
            Assert.Equal(new List<string>(expected), CoreStringExt.SplitList(text, delimiter));
            Assert.Equal(new List<string>(expected), text.SplitList(delimiter));
        }

        [Theory]
        [InlineData("a.b.c", "a.b_c")]
        [InlineData("abc", "abc")]
        public void ReplaceLastOccurrenceChangesOnlyTheLastMatch(string source, string expected)
        {
            // Only the second dot of a.b.c is replaced, and a source without the search text comes
            // back as it was.
            Assert.Equal(expected, CoreStringExt.ReplaceLastOccurrence(source, ".", "_"));
            Assert.Equal(expected, source.ReplaceLastOccurrence(".", "_"));
        }
    }

    public class EnumAndJsonTests
    {
        [Theory]
        [InlineData("E-DATA", ManualDataSourceType.Mde)]
        [InlineData("Transcendance", ManualDataSourceType.Transcendance)]
        public void GetValueFromDescriptionMatchesTheTextOrTheUndescribedName(string text, ManualDataSourceType expected)
        {
            // E-DATA matches Mde through its description, while Transcendance matches by member
            // name, which the test name limits to members that have no description.
            Assert.Equal(expected, EnumDescripions.GetValueFromDescription<ManualDataSourceType>(text));
        }

        [Theory]
        [InlineData("Mde")]
        [InlineData("nothing")]
        public void GetValueFromDescriptionThrowsWhenNothingMatches(string text)
        {
            // Mde is a member name, but that member has a description, so its bare name is
            // refused.
            Assert.Throws<ArgumentException>(() => EnumDescripions.GetValueFromDescription<ManualDataSourceType>(text));
        }

        [Fact]
        public void GetDescriptionGivesTheTextElseTheNameElseTheNumber()
        {
            // The last case casts 4, which has no member, and gets back the number as text.
            Assert.Equal("E-DATA", ManualDataSourceType.Mde.GetDescription());
            Assert.Equal("Synlab", EnumDescripions.GetDescription(ManualDataSourceType.Synlab));
            Assert.Equal("Downstream E-Data", EnumDescripions.GetDescription<Enum>(ManualDataSourceType.DownstreamEData));
            Assert.Equal("4", ((ManualDataSourceType)4).GetDescription());
        }

        private class Holder
        {
            /// <summary>
            /// The converter is attached to each property, so both the plain and the nullable enum
            /// go through it.
            /// </summary>
            [JsonConverter(typeof(StringConverter))]
            public ManualDataSourceType Source { get; set; }

            [JsonConverter(typeof(StringConverter))]
            public ManualDataSourceType? Optional { get; set; }
        }

        [Theory]
        [InlineData("{\"Source\":\"\"}", ManualDataSourceType.Lims)]
        [InlineData("{\"Source\":\"Synlab\"}", ManualDataSourceType.Synlab)]
        [InlineData("{\"Source\":66}", ManualDataSourceType.DownstreamEData)]
        public void StringConverterMapsEmptyToTheFirstMember(string json, ManualDataSourceType expected)
        {
            // An empty string becomes Lims, the first member; a name or a raw number such as 66 is
            // read as well. Serializing writes the member name back as a string.
            var holder = JsonConvert.DeserializeObject<Holder>(json);
            Assert.Equal(expected, holder.Source);
            Assert.Contains("\"Source\":\"" + expected + "\"", JsonConvert.SerializeObject(holder));
        }

        [Fact]
        public void StringConverterKeepsNullForANullableEnum()
        {
            // For the nullable property, both JSON null and an empty string give null rather than
            // the first member.
            Assert.Null(JsonConvert.DeserializeObject<Holder>("{\"Optional\":null}").Optional);
            Assert.Null(JsonConvert.DeserializeObject<Holder>("{\"Optional\":\"\"}").Optional);
        }
    }

    public class DocumentDbBaseTests
    {
        [Theory]
        [InlineData(42, "Nxc-42", "42")]
        [InlineData(1005, "Nxc-1005", "5")]
        [InlineData(-2005, "Nxc--2005", "5")]
        public void DefaultIdIsSourceAndIdAndPartitionIsIdModulo1000(long id, string documentId, string partition)
        {
            var doc = new DocumentDbBase();
            var point = new ContextPoint(DataSourceType.Nxc, id, TelemetryForm.Main);
            // The id joins source and id with a dash, so -2005 gives Nxc--2005. The partition is
            // the id modulo 1000 without its sign: 1005 and -2005 both give 5, where C#'s
            // remainder for -2005 would be -5.
            Assert.Equal(documentId, doc.GetDocumentId(point));
            Assert.Equal(partition, doc.GetPartition(point));
        }

        [Fact]
        public void CustomIdFormatCanUseTheConstant()
        {
            // In the custom format {0} is the source, {1} the id and {2} the constant passed to
            // the constructor, here cfg, which gives cfg:Nxc:42.
            var doc = new DocumentDbBase("cfg", "{2}:{0}:{1}");
            Assert.Equal("cfg:Nxc:42", doc.GetDocumentId(new ContextPoint(DataSourceType.Nxc, 42, TelemetryForm.Main)));
        }
    }
}
