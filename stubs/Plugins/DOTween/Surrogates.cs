// Stand-in for DOTween's DG.Tweening.Core.Surrogates (compatibility-mode wrappers that convert to and from Unity values).
using UnityEngine;

namespace DG.Tweening.Core.Surrogates
{
    public struct Vector2Wrapper
    {
        public Vector2 value;

        public Vector2Wrapper(Vector2 value)
        {
            this.value = value;
        }

        public static implicit operator Vector2(Vector2Wrapper v)
        {
            return v.value;
        }

        public static implicit operator Vector2Wrapper(Vector2 v)
        {
            return new Vector2Wrapper(v);
        }
    }
}
