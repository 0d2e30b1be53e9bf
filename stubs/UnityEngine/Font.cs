// Stand-in for UnityEngine.Font: a dynamic font and the characters asked of it (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }

        readonly HashSet<char> m_Characters = new HashSet<char>();

        // the characters put in the font's texture so far
        public void RequestCharactersInTexture(string characters)
        {
            if (characters != null) m_Characters.UnionWith(characters);
        }
    }
}
