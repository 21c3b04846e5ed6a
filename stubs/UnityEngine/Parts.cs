// Stand-in for the Unity engine's parts (not the engine itself): renderer, collider, animator,
// audio and particles, as the game's scripts use them; nothing is drawn or heard.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class Collider : Component
	{
		/// <summary>
		/// A 1x1x1 box centred on the object.
		/// </summary>
		public Bounds bounds
		{
			get { return new Bounds(transform.position, new Vector3(1, 1, 1)); }
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		/// <summary>
		/// Touching boxes count as intersecting.
		/// </summary>
		public bool Intersects(Bounds other)
		{
			Vector3 d = center - other.center;
			return System.Math.Abs(d.x) <= (size.x + other.size.x) / 2
				&& System.Math.Abs(d.y) <= (size.y + other.size.y) / 2
				&& System.Math.Abs(d.z) <= (size.z + other.size.z) / 2;
		}
	}

	/// <summary>
	/// While enabled, its state's normalizedTime grows by 1 each second.
	/// </summary>
	public class Animator : Behaviour
	{
		internal float normalizedTime;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { normalizedTime = normalizedTime };
		}
	}

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	/// <summary>
	/// Every sound lasts one second.
	/// </summary>
	public class AudioSource : Behaviour
	{
		double end = -1;

		public bool isPlaying
		{
			get { return Engine.time < end; }
		}

		public void Play()
		{
			end = Engine.time + 1;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool enabled = true;
	}
}
