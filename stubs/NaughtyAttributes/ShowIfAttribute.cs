// Stand-in for NaughtyAttributes' ShowIf: an editor-only attribute that does nothing at run time.
using System;

namespace NaughtyAttributes
{
    public class ShowIfAttribute : Attribute
    {
        public ShowIfAttribute(string condition)
        {
        }

        public ShowIfAttribute(string enumName, object enumValue)
        {
        }
    }
}
