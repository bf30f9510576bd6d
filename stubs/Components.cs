// Stand-in for Unity's engine: animation, sound and asset components. They keep the state that the
// game's scripts set, to be read back; they play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		// The state last played.
		public string state { get; private set; }

		public void Play (string stateName) => state = stateName;
		public void SetBool (string name, bool value) => bools[name] = value;
		public bool GetBool (string name) => bools.TryGetValue (name, out bool value) && value;
	}

	public class Animation : Behaviour
	{
		string clip;

		public void Play (string animation) => clip = animation;
		public void CrossFade (string animation) => clip = animation;
		public bool IsPlaying (string name) => clip == name;
	}

	public class AudioSource : Behaviour
	{
		public bool playOnAwake = true;

		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;

		// Enabling a source with playOnAwake starts it; disabling one stops it.
		internal override void Switched () => isPlaying = enabled && playOnAwake && gameObject.activeInHierarchy;
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class TextMesh : Component
	{
	}
}
