/*
 * Converts CGenericEvent objects to and from XML through one XmlSerializer held by a lazily
 * created shared instance. Serializing writes to a memory stream and returns its bytes. The string
 * entry points encode the text to bytes and pass them to the byte deserializer, which logs any
 * failure and returns null.
 */
using Telvirex.TWS.GenericClass;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNia.Tools
{
	public class CGenericEventSerializer
	{
		private XmlSerializer genericXMLserializer;
		private XmlWriterSettings settings;
		private XmlSerializerNamespaces serNameSpaces;

		/// <summary>
		/// Created on the first read of Instance, so the serializer is built once and then reused.
		/// </summary>
		static private CGenericEventSerializer _instance;
		static public CGenericEventSerializer Instance
		{
			get
			{
				if(_instance == null)
				{
					_instance = new CGenericEventSerializer();
				}
				return _instance;
			}
		}


		/// <summary>
		/// Parses the message and discards the result, so a failure shows only in the log.
		/// </summary>
		public static void TestDeserialize(string message)
		{
			Instance.deserializeXmlToGenericEvent(message);
		}


		#region Constructeur et destructeur

		public CGenericEventSerializer()
		{
			//Serialization

			genericXMLserializer = new XmlSerializer(typeof(CGenericEvent), "");

			settings = new XmlWriterSettings();
			settings.Indent = true;		

			// Mapping an empty prefix to an empty namespace keeps the serializer from adding its
			// usual xsi and xsd namespace declarations to the root element.
			serNameSpaces = new XmlSerializerNamespaces();
			serNameSpaces.Add("", "");
		}

		#endregion

		#region Sérialisez

		public byte[] serializeGenericEventFromObject(CGenericEvent genericEvent)
		{
			//Serialization
			MemoryStream memStream = null;
			
			// A null event gives null rather than an empty array, so callers must check for null.
			if (genericEvent != null) 
			{
				memStream = new MemoryStream(); 

				genericXMLserializer.Serialize(memStream,genericEvent, serNameSpaces);

				return memStream.ToArray();
			}
			
			return null;
			 
		}


		#endregion

		#region Désérialisez

		public CGenericEvent deserializeXmlToGenericEvent(string xml) 
		{
			// The text becomes UTF-8 bytes before parsing, so both string overloads end in the
			// same byte path and its error handling.
			Encoding ec = System.Text.Encoding.GetEncoding(System.Text.Encoding.UTF8.BodyName);
			return deserializeByteToGenericEvent(ec.GetBytes(xml));

		}

		public CGenericEvent deserializeXmlToGenericEvent(string xml, String encodingName) 
		{
			// Here the caller names the encoding used to turn the string into bytes.
			Encoding ec = System.Text.Encoding.GetEncoding(encodingName);
			return deserializeByteToGenericEvent(ec.GetBytes(xml));

		}

		/// <summary>
		/// The encoding name is not used; malformed XML is logged and returns null.
		/// </summary>
		public CGenericEvent deserializeByteToGenericEvent(byte[] bytes, String encodingName)
		{
			CGenericEvent genericEvent=null;

			try
			{
				genericEvent = (CGenericEvent)genericXMLserializer.Deserialize(new MemoryStream(bytes));
			}
			catch (Exception ex)
			{DaldaTor.CLogger.Error(ex);}
			
			return genericEvent;
		}

		public CGenericEvent deserializeByteToGenericEvent(byte[] bytes)
		{
			CGenericEvent genericEvent=null;
			
			 try 
			 { 
				 Encoding ec = System.Text.Encoding.GetEncoding(System.Text.Encoding.UTF8.BodyName);

					// Any parsing exception is caught and logged, which leaves genericEvent null
					// for the caller.
					genericEvent = (CGenericEvent) genericXMLserializer.Deserialize
					(
						new MemoryStream(bytes)
					);
			 }catch(Exception ex)
			 {DaldaTor.CLogger.Error(ex);}
			
			return genericEvent;
		}	

		#endregion

	}
}
