/*
 * Defines an XML-serializable settings tree: a Config root carrying a version attribute, API host,
 * preview flag, a counter holder and a list of cards, each card holding keys, a transfer mode and
 * media entries. XmlSerializer builds each object through its parameterless constructor, so
 * elements absent from the XML keep the constructor defaults.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LordaRex.Data
{
    [XmlRoot("Config", IsNullable = true)]
    public class ConfigData
    {
        /// <summary>
        /// Written as an attribute on the Config element instead of a child element.
        /// </summary>
        [XmlAttribute]
        public string version { get; set; }

        public String ApiHost { get; set; }
        public bool ShowThumbnailPreview { get; set; }

        public MIB MIB { get; set; }

        /// <summary>
        /// The list is written as a wrapping Cards element with one Card child per entry.
        /// </summary>
        [XmlArray]
        public List<Card> Cards { get; set; }

        public ConfigData()
        {
            version = "2.0";
            ApiHost = "XapiX.eye.fi";
            ShowThumbnailPreview = true;
            MIB = new MIB();
            Cards = new List<Card>();
        }
    }

    public class MIB
    {
        public int ReceivedCounter { get; set; }

        public MIB()
        {
            ReceivedCounter = 0;
        }
    }

    public class Card
    {
        /// <summary>
        /// Each Card's MacAddress is an XML attribute, while its other properties become child
        /// elements.
        /// </summary>
        [XmlAttribute]
        public string MacAddress { get; set; }

        public string UploadKey { get; set; }

        public string DownsyncKey { get; set; }

        public int TransferMode { get; set; }
        public Int64 TransferModeTimestamp { get; set; }

        [XmlArray]
        public List<Media> MediaTypes { get; set; }

        public Card()
        {
            UploadKey = "00000000000000000000000000000000";
            MacAddress = "00-18-56-61-d2-65";
            TransferMode = 0x22;
            MediaTypes = new List<Media>();
            DownsyncKey = String.Empty;
        }

    }

    public class Media
    {
        [XmlAttribute]
        public String Type { get; set; }

        public String Folder { get; set; }
        public int AddDate { get; set; }

        public int DateType { get; set; }
        public String CustomDateFormat { get; set; }

        public Media()
        {
            DateType = 1;
            CustomDateFormat = String.Empty;
        }
    }

}
