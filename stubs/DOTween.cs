// Stand-in for DOTween: src/ names its namespace in `using` and calls nothing of it.
namespace DG.Tweening
{
}
