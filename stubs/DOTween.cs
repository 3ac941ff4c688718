// Stand-in for DOTween: CharacterPro.cs imports this namespace and uses nothing of it.
namespace DG.Tweening.Core
{
}
