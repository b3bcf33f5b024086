/*
 * Static helpers that write any object as XML through XmlSerializer and read it back, either on a
 * caller's stream or on a file path; the path overloads open the file and pass it to the stream
 * overloads.
 */
namespace RenmeVel
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    [Serializable()]
    public static class XmlUtil
    {
        public static void Serialize(Stream stream, object graph)
        {
            // The serializer is built from the runtime type, so a derived instance is written with
            // its own members.
            XmlSerializer serializer = new XmlSerializer(graph.GetType());
            serializer.Serialize(stream, graph);
        }
        public static void Serialize(String path, object graph)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                Serialize(stream, graph);
                stream.Close();
            }
        }
        public static T Deserialize<T>(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }
        public static T Deserialize<T>(String path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open))
            {
                return Deserialize<T>(stream);
            }
        }
    }
}
