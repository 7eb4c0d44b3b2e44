/*
 * Stores an ordered list of JSON nodes and exposes it through the JSONNode interface. Index reads
 * outside the range yield a lazy placeholder, index writes outside it append, and keyed access
 * ignores the key. The two ToString forms, ToJSON and the binary Serialize all walk the same list
 * from first to last, so output keeps element order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
namespace SimpleJSON
{
    /// <summary>
	/// Represents an array inside json
    /// </summary>
   public class JSONArray : JSONNode, IEnumerable
    {
        /// <summary>
        /// Backing store for every member below; its insertion order is the array's order.
        /// </summary>
        private List<JSONNode> m_List = new List<JSONNode>();

        public JSONArray()
        {
        }

        public override JSONNode this[int aIndex]
        {
            get
            {
                // Out-of-range reads, negative ones included, never throw; they return a new
                // JSONLazyCreator tied to this array.
                if (aIndex < 0 || aIndex >= m_List.Count)
                    return new JSONLazyCreator(this);
                return m_List[aIndex];
            }
            set
            {
                // Any index outside 0..Count-1 appends rather than growing the list, so with 3
                // items, setting index 10 stores the value at index 3.
                if (aIndex < 0 || aIndex >= m_List.Count)
                    m_List.Add(value);
                else
                    m_List[aIndex] = value;
            }
        }

        public override JSONNode this[string aKey]
        {
            get { return new JSONLazyCreator(this); }
            // The key is discarded and the value is appended, the same as the unkeyed Add below.
            set { m_List.Add(value); }
        }

        public override int Count
        {
            get { return m_List.Count; }
        }

        public override void Add(string aKey, JSONNode aItem)
        {
            m_List.Add(aItem);
        }

        public override JSONNode Remove(int aIndex)
        {
            // An out-of-range index returns null instead of throwing.
            if (aIndex < 0 || aIndex >= m_List.Count)
                return null;
            JSONNode removed = m_List[aIndex];
            m_List.RemoveAt(aIndex);
            return removed;
        }

        public override JSONNode Remove(JSONNode aNode)
        {
            // List.Remove drops only the first element equal to aNode, and the argument is
            // returned whether or not anything was removed.
            m_List.Remove(aNode);
            return aNode;
        }

        public override IEnumerable<JSONNode> Children
        {
            get
            {
                foreach (JSONNode node in m_List)
                    yield return node;
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (JSONNode node in m_List)
                yield return node;
        }

        public override string ToString()
        {
            string result = "[ ";
            foreach (JSONNode node in m_List)
            {
                // A separator is added only once the string has grown past the opening "[ ". Two
                // children rendering as a and b give "[ a, b ]".
                if (result.Length > 2)
                    result += ", ";
                result += node.ToString();
            }
            result += " ]";
            return result;
        }

        public override string ToString(string aPrefix)
        {
            string result = "[ ";
            foreach (JSONNode node in m_List)
            {
                if (result.Length > 3)
                    result += ", ";
                result += "\n" + aPrefix + "   ";
                result += node.ToString(aPrefix + "   ");
            }
            result += "\n" + aPrefix + "]";
            return result;
        }

        public override string ToJSON(int prefix)
        {
            // With prefix 0 the indent is 2 spaces, and each nesting level adds 2 more; the
            // closing bracket uses the same indent as the elements.
            string indent = new string(' ', (prefix + 1) * 2);
            string result = "[ ";
            foreach (JSONNode node in m_List)
            {
                if (result.Length > 3)
                    result += ", ";
                result += "\n" + indent;
                result += node.ToJSON(prefix + 1);
            }
            result += "\n" + indent + "]";
            return result;
        }

        public override void Serialize(BinaryWriter aWriter)
        {
            // Writes a tag byte, then Count as a 4-byte int, then each child in list order, so a
            // reader must consume them in exactly this order.
            aWriter.Write((byte)1);
            aWriter.Write(m_List.Count);
            for (int i = 0; i < m_List.Count; i++)
            {
                m_List[i].Serialize(aWriter);
            }
        }
    }
}
