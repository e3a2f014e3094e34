// Stand-in for TextMeshPro's UI text (TMPro): it holds the text it is given; nothing is drawn.
namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.Component
	{
		public string text;
	}
}
