/*
 * Maps one changelog XML element: its lang attribute becomes Language and its text content becomes
 * Note.
 */
using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU
{
    public class Changelog
    {
        //<changelog lang="en">no message</changelog>
        [XmlAttribute( "lang" )]
        public String Language { get; set; }

        [XmlText]
        public String Note { get; set; }
    }
}
