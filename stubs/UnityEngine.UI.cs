// Stand-in for Unity's UI text, which no registry serves.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text;
}
