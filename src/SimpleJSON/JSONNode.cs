using System.Collections.Generic;
using System.IO;

namespace SimpleJSON
{
    /// <summary>
    /// Base of the JSON tree. Every member is a neutral default that the node kinds override: a
    /// plain node has no children and writes nothing.
    /// </summary>
    public class JSONNode
    {
        public virtual JSONNode this[int aIndex]
        {
            get { return null; }
            set { }
        }

        public virtual JSONNode this[string aKey]
        {
            get { return null; }
            set { }
        }

        public virtual int Count
        {
            get { return 0; }
        }

        public virtual void Add(string aKey, JSONNode aItem)
        {
        }

        public virtual JSONNode Remove(int aIndex)
        {
            return null;
        }

        public virtual JSONNode Remove(JSONNode aNode)
        {
            return aNode;
        }

        public virtual IEnumerable<JSONNode> Children
        {
            get { yield break; }
        }

        public override string ToString()
        {
            return "";
        }

        public virtual string ToString(string aPrefix)
        {
            return ToString();
        }

        public virtual string ToJSON(int prefix)
        {
            return ToString();
        }

        public virtual void Serialize(BinaryWriter aWriter)
        {
        }
    }

    /// <summary>
    /// Stands for a node that does not exist yet, as JSONArray returns for a missing entry. Reading
    /// it gives nothing. The first write makes a real array, adds it to the parent (under the key,
    /// if it has one) and stores the value there; later writes go to the same array.
    /// </summary>
    public class JSONLazyCreator : JSONNode
    {
        private JSONNode m_Node;
        private string m_Key;
        private JSONArray m_Created;

        public JSONLazyCreator(JSONNode aNode)
        {
            m_Node = aNode;
            m_Key = null;
        }

        public JSONLazyCreator(JSONNode aNode, string aKey)
        {
            m_Node = aNode;
            m_Key = aKey;
        }

        private JSONArray attached()
        {
            if (m_Created == null)
            {
                m_Created = new JSONArray();
                m_Node.Add(m_Key, m_Created);
            }
            return m_Created;
        }

        public override JSONNode this[int aIndex]
        {
            get { return new JSONLazyCreator(this); }
            set { attached()[aIndex] = value; }
        }

        public override JSONNode this[string aKey]
        {
            get { return new JSONLazyCreator(this, aKey); }
            set { attached()[aKey] = value; }
        }

        public override void Add(string aKey, JSONNode aItem)
        {
            attached().Add(aKey, aItem);
        }
    }
}
