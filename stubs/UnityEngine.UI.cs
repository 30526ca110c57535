// Stand-in for Unity's UI text and image.
namespace UnityEngine.UI;

public class Text : Behaviour { public string text; }
public class Image : Behaviour { public Sprite sprite; }
