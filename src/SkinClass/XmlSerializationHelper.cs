/*
 * Turns objects into XML strings and back with XmlSerializer. Serialize writes into a
 * StringBuilder with no XML declaration and, unless hasNamespace is true, with an empty namespace
 * map. Deserialize reads through an XmlReader, and DeSerialize<T> casts its result.
 * StringUTF8Writer reports UTF-8 as its encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
namespace CCWin.SkinClass
{
  public class XmlSerializationHelper
  {
    public static string Serialize(object obj, bool hasNamespace = false)
    {
      string result = string.Empty;
      try
      {
        // obj must be non-null, and its runtime type rather than its declared type picks the
        // serializer.
        XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer((obj).GetType());
        StringBuilder builder = new System.Text.StringBuilder();
        XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
        // Mapping the empty prefix to the empty namespace stops the serializer adding its default
        // xsi and xsd declarations.
        namespaces.Add("", "");
        XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
        settings.OmitXmlDeclaration = true;
        XmlWriter writer = XmlWriter.Create(builder, settings);
        try
        {
          if (hasNamespace)
          {
            serializer.Serialize(writer, obj);
          }
          else
          {
            serializer.Serialize(writer, obj, namespaces);
          }
          result = builder.ToString();
        }
        finally
        {
          if (writer != null)
          {
            writer.Dispose();
          }
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      return result;
    }

    public static object Deserialize(Type type, string xmlStr)
    {
      try
      {
        StringReader stringReader = new System.IO.StringReader(xmlStr);
        try
        {
          XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
          XmlReaderSettings readerSettings = new XmlReaderSettings();
          // Any DTD makes the reader throw, and the null resolver keeps external resources from
          // being loaded.
          readerSettings.DtdProcessing = DtdProcessing.Prohibit;
          readerSettings.XmlResolver = null;
          using (XmlReader xmlReader = XmlReader.Create(stringReader, readerSettings))
          {
            return serializer.Deserialize(xmlReader);
          }
        }
        finally
        {
          if (stringReader != null)
          {
            stringReader.Dispose();
          }
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    public static T DeSerialize<T>(string xmlstr)
    {
      return (T)Deserialize(typeof(T), xmlstr);
    }
  }
  public class StringUTF8Writer : StringWriter
  {
    public override Encoding Encoding
    {
      get
      {
        // StringWriter otherwise reports UTF-16, so an XmlWriter over this one declares utf-8
        // instead.
        return Encoding.UTF8;
      }
    }
  }
}
