// Stand-in for Unity's UI (UnityEngine.UI): a Text shows its text, a Button is pressable or not.
// The example reads them to print what is on screen.
namespace UnityEngine.UI
{
    public class Text : Object
    {
        public string text { get; set; } = "";
    }

    public class Button : Object
    {
        public bool interactable { get; set; } = true;
    }
}
