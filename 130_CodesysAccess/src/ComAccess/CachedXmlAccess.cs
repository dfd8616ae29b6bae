/*
 * Caches the XML text of project objects, keyed by type id and name, so each object is read from
 * the project once and writes stay in memory until Flush. ReadObject fills two dictionaries: the
 * working copy and an initial copy. WriteObject changes only the working copy. Flush sends to the
 * project each working entry that has no initial copy or that differs from it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CodesysAccess.ComAccess
{
    struct ObjectIdentifier
    {
        public string Type;
        public string Name;

        public ObjectIdentifier(string type, string name)
        {
            this.Type = type;
            this.Name = name;
        }

        public override bool Equals(Object obj)
        {
            // Equality compares Type and Name separately.
            if (!(obj is ObjectIdentifier))
                return false;
            ObjectIdentifier other = (ObjectIdentifier)obj;
            return this.Type == other.Type && this.Name == other.Name;
        }

        /// <summary>
        /// Concatenation lets ("ab","c") and ("a","bc") share a hash; Equals still tells them
        /// apart, so dictionary lookups stay correct.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.Type + this.Name).GetHashCode();
        }
    }

    class CachedXmlAccess
    {
        readonly InteropCodesys.IProject2 project;
        readonly Dictionary<ObjectIdentifier, string>  cachedConfiguration = new Dictionary<ObjectIdentifier, string>(128); 
        readonly Dictionary<ObjectIdentifier, string> initialCachedConfiguration = new Dictionary<ObjectIdentifier, string>(128);

        public CachedXmlAccess(InteropCodesys.IProject2 project)
        {
            this.project = project;
        }

        public string  ReadObject(string objectTypeId, string objectName)
        {
            ObjectIdentifier objectIdentifier = new ObjectIdentifier(objectTypeId, objectName);

            // A hit returns whatever was last written, or else the reformatted InnerXml of the
            // first read; only that first read returns the raw text.
            if (cachedConfiguration.ContainsKey(objectIdentifier))
            {
                // return from cache                
                return cachedConfiguration[objectIdentifier];
            }

            string plcXMLContent = project.ReadObject(objectName, objectTypeId);
            XmlDocument doc = new XmlDocument();
            // Malformed XML throws here, before anything is cached.
            doc.LoadXml(plcXMLContent);
            cachedConfiguration.Add(objectIdentifier, doc.InnerXml);//save unformated version as initial version
            initialCachedConfiguration.Add(objectIdentifier , doc.InnerXml);//save unformated version as initial version
            return plcXMLContent;
        }

        public void WriteObject(string objectTypeId, string objectName, string content)
        {            

            ObjectIdentifier objectIdentifier = new ObjectIdentifier(objectTypeId, objectName);

            if (!cachedConfiguration.ContainsKey(objectIdentifier))
            {
                // Nothing reaches the project until Flush, and content isn't parsed here.
                cachedConfiguration.Add(objectIdentifier, content);                
            }
            else
            {
                // overwrite cached item                
                cachedConfiguration[objectIdentifier] = content;
            }
        }

        public void Flush()
        {
            foreach (KeyValuePair<ObjectIdentifier, string> kvp in cachedConfiguration)
            {
                string initialItem = null;
                if (initialCachedConfiguration.ContainsKey(kvp.Key))
                {
                    XmlDocument doc = new XmlDocument();
                    // Comparison is plain string equality, so content that differs from the
                    // initial copy only in formatting is still written.
                    doc.LoadXml(initialCachedConfiguration[kvp.Key]);
                    initialItem = doc.InnerXml;
                }

                // The caches are kept after Flush, so a later Flush writes changed entries again.
                if (initialItem == null || kvp.Value != initialItem)
                {
                    // write only changed items

                    project.WriteObject(kvp.Key.Name, kvp.Key.Type, kvp.Value);
                }
            }
        }        
    }
}
