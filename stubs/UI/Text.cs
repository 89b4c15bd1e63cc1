// Stand-in for UnityEngine.UI.Text: holds its text.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
