// Stand-in for Spine's runtime: the types that src/Spine names, empty, since no script calls them.
namespace Spine
{
    public class AtlasPage { }
    public class Skeleton { }
    public class AnimationState { }
}

namespace Spine.Unity
{
    public class SkeletonRenderer : UnityEngine.MonoBehaviour { }
    public class SkeletonDataAsset : UnityEngine.Object { }
    public class MeshGenerator { }
}
