/*
 * Converts objects to and from XML text with XmlSerializer, keeping one serializer per type in a
 * static cache. The related types from TypeRelation are passed to each serializer, so
 * SerializeMetadata subclasses can be written and read through base-class lists. Both public
 * methods log exceptions and return a neutral value, null or an empty string, instead of throwing.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Shares one XmlSerializer per type.
/// </summary>
public static class  ExtensibleMarkupSerial 
{
	private static Dictionary<Type, XmlSerializer> xmlInstances = new Dictionary<Type, XmlSerializer>();

	public static object deSerialize(string content, Type t)
	{
		// Blank or whitespace-only content returns null without creating a serializer.
		if(content.Trim().Length > 0)
		{
			object retorno = null;

			try{
			    XmlSerializer serializer = getXml(t); 

			    retorno = ExtensibleMarkupSerial.deSerialize(content, serializer);

			}catch(Exception e){
				DEBUG_LOG.PUT_MESSAGE(e.ToString());
				retorno = null;
			}

			return retorno;
		}

		return null;
	}

	private static object deSerialize(string content, XmlSerializer xml)
	{
		object retorno = null;

		StringReader reader = new StringReader(content);
		XmlTextReader xmlReader = new XmlTextReader(reader);
		// A null resolver keeps the reader from loading any external resource the XML refers to;
		// whitespace handling and normalization are set before reading begins.
		xmlReader.XmlResolver = null;
		xmlReader.WhitespaceHandling = WhitespaceHandling.Significant;
		xmlReader.Normalization = true;

			retorno = xml.Deserialize(xmlReader);

		return retorno;
	}


	public static string serialize(object content, Type t)
	{
		string text = string.Empty;

		try{
			XmlSerializer serializer = getXml(t);
			
			TextWriter writer = new StringWriter();
			
			serializer.Serialize(writer, content);
			
			text = writer.ToString();

		}catch(Exception e){
			DEBUG_LOG.PUT_MESSAGE(e.ToString());
			// On failure the caller gets an empty string, which deSerialize would turn back into
			// null.
			text = string.Empty;
		}
			
		return text;
	}

	private static XmlSerializer getXml(Type t)
	{
		// Built once per requested type and kept for later calls with the same type.
		XmlSerializer xmlInstance;
		if(!xmlInstances.TryGetValue(t, out xmlInstance))
		{
			// The related types are computed once in TypeRelation's static constructor; when it
			// found none, a serializer for the bare type is built.
			Type[] extraTypes = TypeRelation.getRelationTypes();
            if (extraTypes != null)
            {
				xmlInstance = new XmlSerializer(t, extraTypes);
            }
            else
            {
            	xmlInstance = new XmlSerializer (t);
            }
			xmlInstances[t] = xmlInstance;
		}
		
		return xmlInstance;
	}


}
