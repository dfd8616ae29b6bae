/*
 * Produces an MD5 hex fingerprint of the PLC configuration. The card array is turned into XML, and
 * only the IO module list plus the DP master's comment are hashed. Before hashing, elements named
 * expanded are removed and a first card at %IX0.0 is dropped. CDATA markers and line breaks are
 * stripped too, so none of these differences change the hash.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Text;


namespace CodesysAccess.ComAccess
{
  public class ProjectHashHelper {

    public static string GetHashOfTornetorConfiguration(CodesysAccess.CardConfiguration.IOptionCard[] cardConfigurations){
      string plcContent = Project.GetPlcConfigurationAsXml(cardConfigurations, null);
      string hash = CalculateHash(plcContent);
      return hash;
    }

    public static string CalculateHash(string plcContent){
      

                XmlDocument doc =  new XmlDocument();
                doc.LoadXml(plcContent);
                doc.PreserveWhitespace = false;

                // select IO configuration
                XmlNode ioConfigNode = doc.SelectSingleNode("/configuration/module/module-list/module[@type-name='IO']/module-list");

                // select DP configuration
                XmlNode dpConfigNode = doc.SelectSingleNode("/configuration/module/module-list/module[@type-name='DPMaster']");


                // Compress XmlDocument
                RecurseXmlDocument(ioConfigNode);

                // Requires the IO module-list path in the XML, since ioConfigNode is read without
                // a check.
                XmlNode firstChild = ioConfigNode.FirstChild;
                if(firstChild != null && firstChild["iec-address"] != null){
                  if(firstChild["iec-address"].InnerText.Equals("%IX0.0")){
                    // the first card is a master9-card, do not hash
                    ioConfigNode.RemoveChild(firstChild);
                  }
                }

                // With no DP comment the literal "missing" is hashed, so an absent comment and an
                // empty one give different hashes.
                string  dpConfigHashString = "missing";
                if(dpConfigNode != null && dpConfigNode["common-properties"] != null && dpConfigNode["common-properties"]["comment"] != null){
                    dpConfigHashString = dpConfigNode["common-properties"]["comment"].InnerText;
                }

                string xmlInnerTextHash =  ioConfigNode.InnerXml + dpConfigHashString;
                xmlInnerTextHash = xmlInnerTextHash.Replace("<![CDATA[",String.Empty).Replace("]]>","");

                // remove duplicate CR LF gedoens
                xmlInnerTextHash = xmlInnerTextHash.Replace("\r\n",""); //windows

                // linux, obsolete apple use  "
                xmlInnerTextHash = xmlInnerTextHash.Replace("\r","");
                xmlInnerTextHash = xmlInnerTextHash.Replace("\n","");


                MD5   md5 = MD5.Create();
                // Encoding.ASCII turns each non-ASCII character into '?', so names that differ
                // only in such characters hash alike.
                byte[] data = md5.ComputeHash(Encoding.ASCII.GetBytes(xmlInnerTextHash));

                StringBuilder sBuilder = new StringBuilder();
                // create a hex string with uppercase characters for each byte
                for (int i = 0; i < data.Length; i++)
                {
                    // The 16 MD5 bytes give 32 uppercase hex characters.
                    sBuilder.Append(data[i].ToString("X2"));
                }
                // end hashing  ----------------------------------------

                // Return the hexadecimal string.
                return sBuilder.ToString();      
    }


        /// <summary>
        /// Walks depth first, children before following siblings, and removes each element named
        /// "expanded" in any case; removal comes after the visits, so the sibling chain is intact
        /// while it is walked. Each element name is printed.
        /// </summary>
        static private void RecurseXmlDocument(XmlNode node){
            // command aus projekt aus configuration entfernen ist nicht relevant und ändert sich aber hin und wieder
            if (node is XmlElement) {
                Console.WriteLine(node.Name);

                if (node.HasChildNodes) {
                    RecurseXmlDocument(node.FirstChild);
                }

                if (node.NextSibling != null) {
                    RecurseXmlDocument(node.NextSibling);
                }

                if (node.Name.ToLower().Equals("expanded")) {
                    node.ParentNode.RemoveChild(node);
                }
            } else if (node != null && node.NextSibling != null) {
                RecurseXmlDocument(node.NextSibling);
            }
        }
  }
}
