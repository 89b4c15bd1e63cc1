// Stand-in for UnityEngine.UI.Dropdown: holds the chosen option.
namespace UnityEngine.UI
{
    public class Dropdown : Behaviour
    {
        public int value;
    }
}
