// Stand-in for DOTween: src/lvlStart.cs imports its namespace and calls nothing of it.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}
