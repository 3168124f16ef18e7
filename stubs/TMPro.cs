// A plain stand-in for TextMesh Pro's text, which no package serves.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component
{
    public string text = "";
}
