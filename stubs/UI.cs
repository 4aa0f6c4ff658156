// Stand-in for Unity's UI components (UnityEngine.UI): Text, Image, Button; state only.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour { }
    public class Text : Graphic
    {
        string value = "";
        public string text { get { return value; } set { this.value = value ?? ""; } }
        public Font font;
    }
    public class Image : Graphic
    {
        public float fillAmount = 1f;
    }
    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }
    public class Button : Selectable { }
}
