// Stand-in for Unity UI: a Text whose text, when set, is printed as a line, as a screen would show it.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown;
		public string text { get => shown; set => System.Console.WriteLine(shown = value); }
	}
}
