// Stand-in for the Unity UI components that src/ uses (UnityEngine.UI Text, Button, Scrollbar):
// nothing is drawn; each keeps the values that the scripts set.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Scrollbar : Component
    {
    }
}
