/*
 * Loads a word translation table from an XML file and looks up the text of a numbered word in a
 * chosen language, falling back to a second language when the first is missing. CTranslationTable
 * deserializes the file once, in its constructor, through TRANSLATION_TABLESerializer, whose
 * CreateReader supplies XmlSerializationReaderTRANSLATION_TABLE. That reader builds a
 * TRANSLATION_TABLE holding ctWORD entries, each with ctWORDTRANSLATION items that carry Language
 * and Content attributes. GetTranslatedWord then searches the loaded WORD array by ID, starting
 * near the position the ID suggests. The writer class turns the same object tree back into XML
 * with matching element names and namespace.
 */
namespace Zallevia.Common.LanguageSupport.TranslationTable
{
	using System;
	using System.Xml.Serialization;
 
	/// <summary>
	/// Holds one loaded table plus the current and fallback language codes; every lookup reads the
	/// table built by Initialize, so an instance can only be used once its constructor has finished
	/// without throwing.
	/// </summary>
	public class CTranslationTable
	{
		/// <summary>
		/// Root of the deserialized file; it is cleared to null if loading fails, and the
		/// constructor has then already thrown.
		/// </summary>
		private	TRANSLATION_TABLE		translationTable;
		/// <summary>
		/// Second-choice language used by GetTranslatedWord when the requested language has no
		/// entry for a word; setting it to null turns the fallback off.
		/// </summary>
		private	string					fallBackLanguage = "EN";
		/// <summary>
		/// Language used by the one-argument GetTranslatedWord; it is set by the constructor and by
		/// DefaultTranslationLanguage.
		/// </summary>
		private	string					currentLanguage;

		/// <param name="sTranslationTableFile">The file including all the translation information</param>
		/// <param name="sApplicationLogFile">Not used.</param>
		public CTranslationTable(string sTranslationTableFile, string sApplicationLogFile) : 
								this(sTranslationTableFile, sApplicationLogFile, "EN")
		{
		}

		/// <param name="sTranslationTableFile">The file including all the translation information</param>
		/// <param name="sApplicationLogFile">Not used.</param>
		/// <param name="sLanguage">The displayed language (must not be empty or null)</param>
		public CTranslationTable(string sTranslationTableFile, string sApplicationLogFile, string sLanguage)
		{
			// Null is mapped to the empty string so that the one test below rejects both null and
			// empty language names with the same exception, before any file is opened.
			if (sLanguage == null) sLanguage = "";
			if (sLanguage.CompareTo("") == 0)
			{
				Exception e = new Exception("The NationalLanguage must not be empty or null!");
				throw(e);
			}
			currentLanguage = sLanguage;
			
			// The language is checked first, so an invalid language throws without touching the
			// file; any exception from Initialize passes straight out of the constructor.
			Initialize(sTranslationTableFile);	
		}

		/// <summary>
		/// Replaces the fallback language for later lookups; passing null makes a word with no
		/// entry in the requested language throw instead of falling back.
		/// </summary>
		public void FallBackLanguage(string sLanguage)
		{
			this.fallBackLanguage = sLanguage;
		}


		/// <summary>
		/// Write-only; unlike the constructor it accepts null or empty, and the value is only ever
		/// compared with == against each translation's Language in later lookups.
		/// </summary>
		public string DefaultTranslationLanguage
		{
			set {currentLanguage = value;}
		}

		/// <summary>
		/// Returns the Language codes of one WORD entry rather than a union across entries. The
		/// array is rebuilt for every word that has translations, so the result is that of the last
		/// such word in file order, or null when the table, its WORD array or every TRANSLATION
		/// array is null. Example: words with EN,DE and then EN,FR give {EN, FR}.
		/// </summary>
		public string[] GetISOLanguages()
		{
			string[]  sReturn = null;
			if (translationTable == null) return sReturn;
			if(translationTable.WORD == null) return sReturn;
			int iLength = translationTable.WORD.Length;
			
			for (int i=0; i<iLength; i++)
			{
				if(translationTable.WORD[i].TRANSLATION != null)
				{
					int iLength2 = translationTable.WORD[i].TRANSLATION.Length;
					sReturn = new string[iLength2];
					for (int j=0; j<iLength2; j++) sReturn[j] = translationTable.WORD[i].TRANSLATION[j].Language.ToString();
				}
			}
			return sReturn;
		}

		/// <summary>
		/// loads the translation table from the given file
		/// </summary>
		/// <param name="sTranslationTableFile">The path to the translationTable-file</param>
		private void Initialize(string sTranslationTableFile)
		{
			// Reading goes through XmlSerializationReaderTRANSLATION_TABLE via CreateReader; the
			// root element must be TRANSLATION_TABLE in the table namespace, and errors from the
			// reader reach the caller wrapped in InvalidOperationException by
			// XmlSerializer.Deserialize.
			XmlSerializer xmlSerializerObj = new TRANSLATION_TABLESerializer();
			System.IO.FileStream fileStreamObj = null;					
			
			try
			{
				fileStreamObj = System.IO.File.OpenRead(sTranslationTableFile);
				translationTable = (TRANSLATION_TABLE)xmlSerializerObj.Deserialize(fileStreamObj);
			}
			catch(Exception e)
			{
				// Clearing the field leaves no partial table behind before the exception is passed
				// on to the constructor's caller.
				translationTable = null;
				throw(e);
			}
			finally
			{
				// Runs on success and failure alike, so the file handle is released even when
				// deserialization throws.
				if(fileStreamObj != null){fileStreamObj.Close();}
			}
		}

		/// <summary>
		/// Looks the word up in currentLanguage, with the same fallback rules and exceptions as the
		/// two-argument overload.
		/// </summary>
		public string GetTranslatedWord(int iWordID)
		{
			return (GetTranslatedWord(iWordID, this.currentLanguage));
		}

		/// <summary>
		/// this methode returns the Text for the selected word within the given language
		/// </summary>
		/// <param name="iWordID">the ID of the selected word within the translation table</param>
		/// <param name="sLanguage">The NationalLanguage to use</param>
		/// <returns>the translated text</returns>
		public string GetTranslatedWord(int iWordID, string sLanguage)
		{
			// indistinguishable exception object for exception management
			Exception e = null;

			// The return string 
			string sReturn = null;

			// Check if the initialize() methode was called
			if (translationTable == null)
			{
				// A constructed instance has a null table only when deserialization returned null
				// instead of throwing.
				e = new Exception("The translation table == null, therefor not initialized!");
				throw(e);	
			}

			// Check if there is any entry within the translation table 
			if (translationTable.WORD == null)
			{
				// WORD is null when the root element had no WORD children, because the reader
				// stores ShrinkArray's result for an empty collection as null.
				e = new Exception("There is no entry within the translation table!");
				throw(e);
			}
			
			// The number of entrys within the translation table
			int numEntrys = translationTable.WORD.GetLength(0);

			//The current entry index within the translation table
			int current = iWordID-1;

			// The searching direction
			bool searchSmaller = true;
			
			// Is the iWordID greater then the origin WORD array index ??
			bool iDOutOfRange = false;

			// There is no entry into the langauge table, therefor there cannot be any entry for this item,
			// the methode should return NULL immediately!
			if (numEntrys == 0) return null;

			// Start at the end of the array
			if(iWordID > numEntrys-1)
			{
				// IDs above the last index start the search at the last entry and only walk
				// downward; the flag makes reaching index -1 final instead of turning the search
				// around. Example: with 3 entries and iWordID 7, indices 2, 1 and 0 are checked,
				// then the exception below is thrown.
				iDOutOfRange = true;
				current = numEntrys-1;
			}
			
			// Endless loop, because we don't know how often we'll search (the loop ends with a return or an exception-throw!)
			while (true)
			{
				// The index left the array
				if (current == -1 || current > numEntrys-1)
				{
					// If current > numEntrys-1, then the no entry was found
					if (current > numEntrys-1)
					{
						// Only the upward pass can run past the end, so reaching here means both
						// passes missed the ID.
						e = new System.Exception("The ID: " + iWordID.ToString () + " was not found within the translation table!");
						throw(e);
					}

					// If current == -1, then the no entry was found
					if (current == -1 & iDOutOfRange)
					{
						// With the out-of-range flag set, only the downward pass from the last
						// entry runs, so index -1 means every entry was checked.
						e = new System.Exception("The ID: " + iWordID.ToString () + " was not found within the translation table!");
						throw(e);
					}

					// If current == -1 & iDOutOfRange == false ? Change direction and search again from the last position to the top
					if (current == -1 && !iDOutOfRange)
					{
						// For an in-range ID the search first walks down from index iWordID-1 to
						// 0, then restarts at index iWordID and walks up to the end, so each entry
						// is checked once. Example: IDs stored as 3,1,2 with iWordID 2 check index
						// 1 (ID 1), then index 0 (ID 3), then turn and find ID 2 at index 2.
						// iWordID 0 starts at -1 and goes straight to the upward pass.
						current = iWordID;
						searchSmaller = false;
					}
				}
				// The index lies within the array
				else
				{
					// ENTRY FOUND ****************************************************************************************************
					if (translationTable.WORD[current].ID.CompareTo(iWordID.ToString()) == 0)
					{	
						// Check if there is a translation for the TranslationID within the TReanslationTable
						if (translationTable.WORD[current].TRANSLATION == null)
						{
							// The first entry whose ID string equals iWordID.ToString() is taken,
							// so a stored ID such as "07" never matches 7. A matched word without
							// TRANSLATION elements ends the search here and does not look for a
							// later entry with the same ID.
							e = new System.Exception("The ID: " + iWordID.ToString () + " WAS found within the translation table, but NO translation does exist!");
							throw(e);
						}

						// Number of translations within the translation table for this item
						int numOfTranslations = translationTable.WORD[current].TRANSLATION.GetLength(0);

						// Check if there is a translation for the TranslationID within the TReanslationTable
						if (numOfTranslations == 0)
						{
							e = new System.Exception("The ID: " + iWordID.ToString () + " WAS found within the translation table, but NO translation does exist!");
							throw(e);
						}

						// One pass over the translations: an exact match on sLanguage returns at
						// once, while a fallback match is remembered, and if several exist the
						// last one wins. Example: EN, DE, EN with sLanguage FR and fallback EN
						// returns the second EN content; with sLanguage DE it returns DE as soon
						// as it is reached.
						for (int i=0; i<numOfTranslations; i++)
						{
							// The comparison is ordinal and case-sensitive, so "en" does not match
							// "EN".
							if (translationTable.WORD[current].TRANSLATION[i].Language.ToString() == sLanguage)
							{
								// Content is null when the TRANSLATION element had no Content
								// attribute, and that null is returned as is.
								return translationTable.WORD[current].TRANSLATION[i].Content;
							}
							else
							{
								if (fallBackLanguage != null)
								{
									if (translationTable.WORD[current].TRANSLATION[i].Language.ToString() == fallBackLanguage)
									{
										// A fallback whose Content attribute was absent stores
										// null, which the check below then treats as no
										// translation.
										sReturn = translationTable.WORD[current].TRANSLATION[i].Content;
									}
								}
							}
						}
						if (sReturn != null) return sReturn;
						else
						{
							// Thrown when neither the requested nor the fallback language is
							// present for the matched word; the message names only the requested
							// language.
							e = new System.Exception("The ID: " + iWordID.ToString () + " WAS found within the translation table, but NO translation for the language: " + sLanguage + " does exist!");
							throw(e);
						}
					}
					// **********************************************************************************************END ENTRY FOUND
					// Define wether the next step should take us to the front, or the end of the table!
					else
					{
						// Steps in the current pass's direction; searchSmaller is true for the
						// downward pass and false after the turn-around.
						if (searchSmaller) current--;
						else current++;
					}
					
				}
			}
		}
	}

	/// <summary>
	/// Writes a TRANSLATION_TABLE tree as XML. Write5_TRANSLATION_TABLE is the entry point, and
	/// each WriteN method emits one element and its attributes, then writes its child elements by
	/// calling the next method down.
	/// </summary>
	public class XmlSerializationWriterTRANSLATION_TABLE : System.Xml.Serialization.XmlSerializationWriter
	{
		/// <summary>
		/// n and ns give the element name and namespace. A null object writes an xsi:nil element
		/// only when isNullable is set, and otherwise writes nothing. When needType is false the
		/// object must be exactly TRANSLATION_TABLE and not a subclass; when it is true an xsi:type
		/// attribute is added.
		/// </summary>
		void Write1_TRANSLATION_TABLE(string n, string ns, Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType)
			{
				System.Type t = o.GetType();
				if (t == typeof(Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE))
				{
				}
				else
				{
					throw CreateUnknownTypeException(o);
				}
			}
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("TRANSLATION_TABLE", "http://Zallevia.Common.LanguageSupport.TranslationTable");
			// Version is written as an unqualified attribute, and a null value is left out.
			WriteAttribute("Version", @"", ((Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE)o).Version);
			Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[] a_2 = ((Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE)o).WORD;
			if ((object)(a_2) != null)
			{
				for (int ia_2 = 0; ia_2 < ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[])a_2).Length; ia_2++)
				{
					// Each WORD is written with isNullable false, so null array elements are
					// skipped rather than written as nil elements.
					Write2_ctWORD("WORD", @"http://Zallevia.Common.LanguageSupport.TranslationTable", ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[])a_2)[ia_2], false, false);
				}
			}
			WriteEndElement(o);
		}

		void Write2_ctWORD(string n, string ns, Zallevia.Common.LanguageSupport.TranslationTable.ctWORD o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType)
			{
				System.Type t = o.GetType();
				if (t == typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORD))
				{
				}
				else
				{
					throw CreateUnknownTypeException(o);
				}
			}
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("ctWORD", "http://Zallevia.Common.LanguageSupport.TranslationTable");
			// ID is written as stored, without any check that it holds an integer.
			WriteAttribute("ID", @"", ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORD)o).ID);
			Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[] a_1 = ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORD)o).TRANSLATION;
			if ((object)(a_1) != null)
			{
				for (int ia_1 = 0; ia_1 < ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[])a_1).Length; ia_1++)
				{
					Write3_ctWORDTRANSLATION("TRANSLATION", @"http://Zallevia.Common.LanguageSupport.TranslationTable", ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[])a_1)[ia_1], false, false);
				}
			}
			WriteEndElement(o);
		}

		void Write3_ctWORDTRANSLATION(string n, string ns, Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType)
			{
				System.Type t = o.GetType();
				if (t == typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION))
				{
				}
				else
				{
					throw CreateUnknownTypeException(o);
				}
			}
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("ctWORDTRANSLATION", "http://Zallevia.Common.LanguageSupport.TranslationTable");
			WriteAttribute("Language", @"", ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION)o).Language);
			WriteAttribute("Content", @"", ((Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION)o).Content);
			WriteEndElement(o);
		}

		/// <summary>
		/// Writes an arbitrary object by its runtime type. The three table types go to their
		/// writers with needType true so that xsi:type is emitted, other types go to
		/// WriteTypedPrimitive, and a plain object becomes an empty element.
		/// </summary>
		void Write4_Object(string n, string ns, object o, bool isNullable, bool needType)
		{
			if ((object)o == null)
			{
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType)
			{
				System.Type t = o.GetType();
				if (t == typeof(object))
				{
				}
				else if (t == typeof(Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE))
				{
					Write1_TRANSLATION_TABLE(n, ns, (Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE)o, isNullable, true);
					return;
				}
				else if (t == typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORD))
				{
					Write2_ctWORD(n, ns, (Zallevia.Common.LanguageSupport.TranslationTable.ctWORD)o, isNullable, true);
					return;
				}
				else if (t == typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION))
				{
					Write3_ctWORDTRANSLATION(n, ns, (Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION)o, isNullable, true);
					return;
				}
				else
				{
					WriteTypedPrimitive(n, ns, o, true);
					return;
				}
			}
			WriteStartElement(n, ns, o);
			WriteEndElement(o);
		}

		protected override void InitCallbacks()
		{
		}

		/// <summary>
		/// Document entry point used by TRANSLATION_TABLESerializer.Serialize; a null object still
		/// produces a nil root element because the root is written as nullable, matching IsNullable
		/// on TRANSLATION_TABLE's root attribute.
		/// </summary>
		public void Write5_TRANSLATION_TABLE(object o)
		{
			WriteStartDocument();
			if ((object)o == null)
			{
				WriteNullTagLiteral(@"TRANSLATION_TABLE", @"http://Zallevia.Common.LanguageSupport.TranslationTable");
				return;
			}
			TopLevelElement();
			Write1_TRANSLATION_TABLE(@"TRANSLATION_TABLE", @"http://Zallevia.Common.LanguageSupport.TranslationTable", ((Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE)o), true, false);
		}
	}

	/// <summary>
	/// Builds a TRANSLATION_TABLE from XML by matching element and attribute names against the id
	/// fields filled by InitIDs. Names are compared as object references, which works because the
	/// reader's NameTable returns the same string instance for equal names.
	/// </summary>
	public class XmlSerializationReaderTRANSLATION_TABLE : System.Xml.Serialization.XmlSerializationReader
	{
		/// <summary>
		/// Empty-namespace atom; attributes must carry this namespace, so a namespace-prefixed
		/// Version, ID, Language or Content attribute is not recognised.
		/// </summary>
		string id4_Item;
		string id2_httpZalleviaCommonLanguageSupportTranslationTable;
		string id7_ID;
		string id9_ctWORDTRANSLATION;
		string id11_Content;
		string id6_ctWORD;
		string id3_Version;
		string id8_TRANSLATION;
		string id10_Language;
		string id5_WORD;
		string id1_TRANSLATION_TABLE;

		/// <summary>
		/// isNullable lets an xsi:nil root return null. checkType rejects an xsi:type other than
		/// TRANSLATION_TABLE in the table namespace, while an absent xsi:type is accepted.
		/// </summary>
		Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE Read1_TRANSLATION_TABLE(bool isNullable, bool checkType)
		{
			if (isNullable && ReadNull()) return null;
			if (checkType)
			{
				System.Xml.XmlQualifiedName xsiType = GetXsiType();
				if (!(xsiType == null || ((object)xsiType.Name == (object)id1_TRANSLATION_TABLE && (object)xsiType.Namespace == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable)))
				{
					throw CreateUnknownTypeException(xsiType);
				}
			}
			Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE o = new Zallevia.Common.LanguageSupport.TranslationTable.TRANSLATION_TABLE();
			Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[] a_2 = null;
			int ca_2 = 0;
			// Flags attributes already read, so a repeated Version attribute is passed to
			// UnknownNode instead of overwriting the first value.
			bool[] paramsRead_2 = new bool[2];
			while (Reader.MoveToNextAttribute())
			{
				if (!paramsRead_2[1] && ((object)Reader.LocalName == (object)id3_Version && (object)Reader.NamespaceURI == (object)id4_Item))
				{
					o.@Version = Reader.Value;
					paramsRead_2[1] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name))
				{
					// Unknown attributes and elements are handed to UnknownNode rather than
					// failing the read.
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// A self-closing root such as <TRANSLATION_TABLE/> is skipped and yields a table whose
			// WORD is null, since ShrinkArray with isNullable true turns an absent array into
			// null.
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				o.@WORD = (Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[])ShrinkArray(a_2, ca_2, typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORD), true);
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (!(Reader.NodeType == System.Xml.XmlNodeType.EndElement))
			{
				if (Reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if ((object)Reader.LocalName == (object)id5_WORD && (object)Reader.NamespaceURI == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable)
					{
						// EnsureArrayIndex grows the buffer as needed, so it can be longer than
						// ca_2; ShrinkArray below cuts it to exactly ca_2 entries.
						a_2 = (Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[])EnsureArrayIndex(a_2, ca_2, typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORD));
						a_2[ca_2++] = Read2_ctWORD(false, true);
					}
					else
					{
						// Elements other than WORD in the table namespace, including a WORD in
						// another namespace, go to UnknownNode, and the loop moves on.
						UnknownNode((object)o);
					}
				}
				else
				{
					UnknownNode((object)o);
				}
				Reader.MoveToContent();
			}
			o.@WORD = (Zallevia.Common.LanguageSupport.TranslationTable.ctWORD[])ShrinkArray(a_2, ca_2, typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORD), true);
			// Consumes the root's end tag after the children, leaving the reader past the element.
			ReadEndElement();
			return o;
		}

		/// <summary>
		/// Same pattern as Read1_TRANSLATION_TABLE one level down: it reads the ID attribute, then
		/// collects the TRANSLATION children into the array that GetTranslatedWord scans.
		/// </summary>
		Zallevia.Common.LanguageSupport.TranslationTable.ctWORD Read2_ctWORD(bool isNullable, bool checkType)
		{
			if (isNullable && ReadNull()) return null;
			if (checkType)
			{
				System.Xml.XmlQualifiedName xsiType = GetXsiType();
				if (!(xsiType == null || ((object)xsiType.Name == (object)id6_ctWORD && (object)xsiType.Namespace == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable)))
				{
					throw CreateUnknownTypeException(xsiType);
				}
			}
			Zallevia.Common.LanguageSupport.TranslationTable.ctWORD o = new Zallevia.Common.LanguageSupport.TranslationTable.ctWORD();
			Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[] a_1 = null;
			int ca_1 = 0;
			bool[] paramsRead_1 = new bool[2];
			while (Reader.MoveToNextAttribute())
			{
				if (!paramsRead_1[1] && ((object)Reader.LocalName == (object)id7_ID && (object)Reader.NamespaceURI == (object)id4_Item))
				{
					// ID is kept as the raw attribute text, with no integer parsing, which is why
					// lookups compare it as a string.
					o.@ID = Reader.Value;
					paramsRead_1[1] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name))
				{
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				o.@TRANSLATION = (Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[])ShrinkArray(a_1, ca_1, typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION), true);
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (!(Reader.NodeType == System.Xml.XmlNodeType.EndElement))
			{
				if (Reader.NodeType == System.Xml.XmlNodeType.Element)
				{
					if ((object)Reader.LocalName == (object)id8_TRANSLATION && (object)Reader.NamespaceURI == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable)
					{
						a_1 = (Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[])EnsureArrayIndex(a_1, ca_1, typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION));
						a_1[ca_1++] = Read3_ctWORDTRANSLATION(false, true);
					}
					else
					{
						UnknownNode((object)o);
					}
				}
				else
				{
					UnknownNode((object)o);
				}
				Reader.MoveToContent();
			}
			o.@TRANSLATION = (Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION[])ShrinkArray(a_1, ca_1, typeof(Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION), true);
			ReadEndElement();
			return o;
		}

		/// <summary>
		/// Reads the Language and Content attributes; each is set at most once, and a missing one
		/// stays null. Any child content goes to UnknownNode, so text inside a TRANSLATION element
		/// is never used as its content.
		/// </summary>
		Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION Read3_ctWORDTRANSLATION(bool isNullable, bool checkType)
		{
			if (isNullable && ReadNull()) return null;
			if (checkType)
			{
				System.Xml.XmlQualifiedName xsiType = GetXsiType();
				if (!(xsiType == null || ((object)xsiType.Name == (object)id9_ctWORDTRANSLATION && (object)xsiType.Namespace == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable)))
				{
					throw CreateUnknownTypeException(xsiType);
				}
			}
			Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION o = new Zallevia.Common.LanguageSupport.TranslationTable.ctWORDTRANSLATION();
			bool[] paramsRead_0 = new bool[2];
			while (Reader.MoveToNextAttribute())
			{
				if (!paramsRead_0[0] && ((object)Reader.LocalName == (object)id10_Language && (object)Reader.NamespaceURI == (object)id4_Item))
				{
					o.@Language = Reader.Value;
					paramsRead_0[0] = true;
				}
				else if (!paramsRead_0[1] && ((object)Reader.LocalName == (object)id11_Content && (object)Reader.NamespaceURI == (object)id4_Item))
				{
					o.@Content = Reader.Value;
					paramsRead_0[1] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name))
				{
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (!(Reader.NodeType == System.Xml.XmlNodeType.EndElement))
			{
				UnknownNode((object)o);
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}

		/// <summary>
		/// Reads an element of any type. With checkType, an xsi:type naming one of the three table
		/// types is sent to its reader with type checking off, a missing xsi:type reads the element
		/// as anyType, and other types go to ReadTypedPrimitive. Without checkType it returns a
		/// bare object after passing all attributes and children to UnknownNode.
		/// </summary>
		object Read4_Object(bool isNullable, bool checkType)
		{
			if (isNullable && ReadNull()) return null;
			if (checkType)
			{
				System.Xml.XmlQualifiedName xsiType = GetXsiType();
				if (xsiType == null) return ReadTypedPrimitive(new System.Xml.XmlQualifiedName(@"anyType", @"http://www.w3.org/2001/XMLSchema"));
				else if ((object)xsiType.Name == (object)id1_TRANSLATION_TABLE && (object)xsiType.Namespace == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable) return Read1_TRANSLATION_TABLE(isNullable, false);
				else if ((object)xsiType.Name == (object)id6_ctWORD && (object)xsiType.Namespace == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable) return Read2_ctWORD(isNullable, false);
				else if ((object)xsiType.Name == (object)id9_ctWORDTRANSLATION && (object)xsiType.Namespace == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable) return Read3_ctWORDTRANSLATION(isNullable, false);
				else return ReadTypedPrimitive(xsiType);
			}
			object o = new object();
			while (Reader.MoveToNextAttribute())
			{
				if (!IsXmlnsAttribute(Reader.Name))
				{
					UnknownNode(o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement)
			{
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (!(Reader.NodeType == System.Xml.XmlNodeType.EndElement))
			{
				UnknownNode(o);
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}

		protected override void InitCallbacks()
		{
		}

		/// <summary>
		/// Top-level read used by TRANSLATION_TABLESerializer.Deserialize. The first content node
		/// must be a TRANSLATION_TABLE element in the table namespace or an exception is thrown; a
		/// first node that is not an element leaves the result null.
		/// </summary>
		public object Read6_TRANSLATION_TABLE()
		{
			object toplevelObject = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element)
			{
				if ((object)Reader.LocalName == (object)id1_TRANSLATION_TABLE && (object)Reader.NamespaceURI == (object)id2_httpZalleviaCommonLanguageSupportTranslationTable)
				{
					toplevelObject = Read1_TRANSLATION_TABLE(true, true);
				}
				else
				{
					throw CreateUnknownNodeException();
				}
			}
			else
			{
				UnknownNode((object)null);
			}
			return toplevelObject;
		}

		/// <summary>
		/// Atomises every name and namespace in the reader's NameTable. The reference comparisons
		/// in the read methods depend on these fields being filled before reading starts, which
		/// XmlSerializationReader does when the reader is initialised.
		/// </summary>
		protected override void InitIDs()
		{
			id4_Item = Reader.NameTable.Add(@"");
			id2_httpZalleviaCommonLanguageSupportTranslationTable = Reader.NameTable.Add(@"http://Zallevia.Common.LanguageSupport.TranslationTable");
			id7_ID = Reader.NameTable.Add(@"ID");
			id9_ctWORDTRANSLATION = Reader.NameTable.Add(@"ctWORDTRANSLATION");
			id11_Content = Reader.NameTable.Add(@"Content");
			id6_ctWORD = Reader.NameTable.Add(@"ctWORD");
			id3_Version = Reader.NameTable.Add(@"Version");
			id8_TRANSLATION = Reader.NameTable.Add(@"TRANSLATION");
			id10_Language = Reader.NameTable.Add(@"Language");
			id5_WORD = Reader.NameTable.Add(@"WORD");
			id1_TRANSLATION_TABLE = Reader.NameTable.Add(@"TRANSLATION_TABLE");
		}
	}

	/// <summary>
	/// Binds XmlSerializer to the reader and writer classes above, so Deserialize and Serialize go
	/// through Read6_TRANSLATION_TABLE and Write5_TRANSLATION_TABLE.
	/// </summary>
	public class TRANSLATION_TABLESerializer : System.Xml.Serialization.XmlSerializer
	{
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReaderTRANSLATION_TABLE();
		}

		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
		{
			return new XmlSerializationWriterTRANSLATION_TABLE();
		}

		/// <summary>
		/// Accepts any reader without looking at its root element, so a mismatch surfaces only
		/// during Deserialize.
		/// </summary>
		public override bool CanDeserialize(System.Xml.XmlReader xmlReader)
		{
			return true;
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterTRANSLATION_TABLE)writer).Write5_TRANSLATION_TABLE(objectToSerialize);
		}

		/// <summary>
		/// The cast holds because the base class passes in the reader made by CreateReader.
		/// </summary>
		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			return ((XmlSerializationReaderTRANSLATION_TABLE)reader).Read6_TRANSLATION_TABLE();
		}
	}
}
