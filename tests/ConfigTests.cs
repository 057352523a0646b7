/*
 * Checks the XML mapping of the configuration types with XmlSerializer: one test parses a small
 * hand-written file and checks both the values it reads and those kept for what it omits; the
 * other round-trips a ConfigInfo whose KeyInfo is null.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ConfigDataReadsTheFileAndKeepsDefaultsForWhatItOmits()
        {
            // The file has no thumbnail, transfer-mode or date-type entries, so the later asserts
            // see the values the types keep when a file is silent.
            const string xml =
                "<Config version=\"3.0\"><ApiHost>localhost</ApiHost>" +
                "<Cards><Card MacAddress=\"00-11-22-33-44-55\"><UploadKey>abc</UploadKey>" +
                "<MediaTypes><Media Type=\"photo\"><Folder>pics</Folder></Media></MediaTypes>" +
                "</Card></Cards></Config>";

            XmlSerializer serializer = new XmlSerializer(typeof(LordaRex.Data.ConfigData));
            LordaRex.Data.ConfigData config = (LordaRex.Data.ConfigData)serializer.Deserialize(new StringReader(xml));

            // version is read from an attribute on the root, ApiHost from a child element.
            Assert.Equal("3.0", config.version);
            Assert.Equal("localhost", config.ApiHost);
            Assert.True(config.ShowThumbnailPreview);
            // Assert.Single fails unless exactly one item is present, and returns that item.
            LordaRex.Data.Card card = Assert.Single(config.Cards);
            Assert.Equal("00-11-22-33-44-55", card.MacAddress);
            Assert.Equal("abc", card.UploadKey);
            Assert.Equal(0x22, card.TransferMode);
            LordaRex.Data.Media media = Assert.Single(card.MediaTypes);
            Assert.Equal("photo", media.Type);
            Assert.Equal("pics", media.Folder);
            Assert.Equal(1, media.DateType);
        }

        [Fact]
        public void ConfigInfoRoundTripsAndLeavesOutANullKey()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigData.ConfigInfo));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, new ConfigData.ConfigInfo { SSIDName = "home" });

            // A null KeyInfo must be left out of the written XML entirely, and reading it back
            // must give null again.
            Assert.DoesNotContain("KeyInfo", writer.ToString());
            ConfigData.ConfigInfo info = (ConfigData.ConfigInfo)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal("home", info.SSIDName);
            Assert.Null(info.KeyInfo);
        }
    }
}
