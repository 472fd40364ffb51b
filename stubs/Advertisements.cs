// Stand-in for Unity's ad service: it shows no ad and prints a line saying that one is shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() => System.Console.WriteLine("An ad is shown");
	}
}
