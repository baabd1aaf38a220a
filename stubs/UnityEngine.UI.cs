// A plain stand-in for the Unity engine's UI text: it keeps its text and draws nothing.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
