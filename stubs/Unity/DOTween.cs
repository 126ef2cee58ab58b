// Stand-in for DOTween's DG.Tweening (not on these machines): the scripts only name the namespace.
namespace DG.Tweening
{
}
