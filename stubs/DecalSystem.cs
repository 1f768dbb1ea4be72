// Stand-in of the Edelweiss decal system (a renderer): its components only; a Decals asks its subclass for its
// mesh renderer when it starts, and keeps it.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour { }
	public class SkinnedDecalProjectorComponent : MonoBehaviour { }
	public class DecalProjectorGroup : MonoBehaviour { }
	public class SkinnedDecalProjectorGroup : MonoBehaviour { }
	public class DecalsMeshRenderer : MonoBehaviour { }
	public class SkinnedDecalsMeshRenderer : MonoBehaviour { }

	public abstract class Decals : MonoBehaviour
	{
		public DecalsMeshRenderer decalsMeshRenderer;
		protected abstract DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject);
		void Start() => decalsMeshRenderer = AddDecalsMeshRendererComponentToGameObject(gameObject);
	}

	public abstract class SkinnedDecals : MonoBehaviour
	{
		public SkinnedDecalsMeshRenderer skinnedDecalsMeshRenderer;
		protected abstract SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject);
		void Start() => skinnedDecalsMeshRenderer = AddSkinnedDecalsMeshRendererComponentToGameObject(gameObject);
	}
}
