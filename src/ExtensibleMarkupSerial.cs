using UnityEngine;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

/// <summary>
/// Shares a single XmlSerializer across every type.
/// </summary>
public static class  ExtensibleMarkupSerial 
{
	private static XmlSerializer xmlInstance = null;	

	public static object deSerialize(string content, Type t)
	{
		// Empty or whitespace-only content returns null without parsing.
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
		// No external resolver, so no outside DTDs or entities are fetched.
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
			text = string.Empty;
		}
			
		return text;
	}

	private static XmlSerializer getXml(Type t)
	{
		// Built once for the first type requested; later calls with a different type reuse this
		// serializer.
		if(xmlInstance == null)
		{
			Type[] extraTypes = TypeRelation.getRelationTypes();
            if (extraTypes != null)
            {
				xmlInstance = new XmlSerializer(t, extraTypes);
            }
            else
            {
            	xmlInstance = new XmlSerializer (t);
            }
		}
		
		return xmlInstance;
	}


}
