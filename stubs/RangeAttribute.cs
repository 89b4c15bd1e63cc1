// Stand-in for UnityEngine.RangeAttribute: an inspector hint, nothing more.
using System;

namespace UnityEngine
{
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}
