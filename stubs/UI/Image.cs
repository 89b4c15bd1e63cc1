// Stand-in for UnityEngine.UI.Image: holds its colour.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
    }
}
