// Stand-in for the DOTween plug-in (namespace DG.Tweening): UISNGend.cs and UICharge_Member.cs only name the
// namespace, so it holds just its entry class.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
