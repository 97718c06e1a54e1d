// Stand-in for the host's drawing database: the product's registry key, and the images attached
// to a drawing, listed under their names.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HostApplicationServices
    {
        private static readonly HostApplicationServices current = new HostApplicationServices();

        public static HostApplicationServices Current { get { return current; } }

        /// <summary>
        /// The key under HKEY_LOCAL_MACHINE where the host and its plug-ins keep their settings.
        /// </summary>
        public string RegistryProductRootKey { get { return "Software\\HostStandIn\\R1"; } }
    }

    public struct ObjectId
    {
        private readonly DBObject dbObject;

        internal ObjectId(DBObject dbObject)
        {
            this.dbObject = dbObject;
        }

        /// <summary>
        /// An erased object stays in the drawing, marked erased, until the drawing is purged.
        /// </summary>
        public bool IsErased { get { return dbObject != null && dbObject.IsErased; } }

        internal DBObject DBObject { get { return dbObject; } }
    }

    class DBObject
    {
        public bool IsErased { get; set; }
    }

    public struct DBDictionaryEntry
    {
        private readonly string key;
        private readonly ObjectId value;

        public DBDictionaryEntry(string key, ObjectId value)
        {
            this.key = key;
            this.value = value;
        }

        public string Key { get { return key; } }

        public ObjectId Value { get { return value; } }
    }

    public class Database
    {
        private readonly List<DBDictionaryEntry> imageDictionary = new List<DBDictionaryEntry>();

        /// <summary>
        /// Every image the drawing holds, under the name it is listed by, in the order attached.
        /// </summary>
        public IList<DBDictionaryEntry> ImageDictionary { get { return imageDictionary.AsReadOnly(); } }

        /// <summary>
        /// What the host's attach command does: a new image, listed under its name.
        /// </summary>
        public ObjectId AttachImage(string name)
        {
            ObjectId id = new ObjectId(new DBObject());
            imageDictionary.Add(new DBDictionaryEntry(name, id));
            return id;
        }

        /// <summary>
        /// What the host's erase command does to the images listed under that name.
        /// </summary>
        public void EraseImage(string name)
        {
            foreach (DBDictionaryEntry entry in imageDictionary)
            {
                if (entry.Key == name)
                {
                    entry.Value.DBObject.IsErased = true;
                }
            }
        }
    }
}
