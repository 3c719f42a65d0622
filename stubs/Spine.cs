// Stand-in for the Spine animation runtime (Spine, Spine.Unity, Spine.Unity.Modules): it keeps the
// animation on each track, the queued ones, the skin and the skeleton's alpha; nothing is drawn.
// Every animation is taken to last clip_seconds, so a queued one follows after that time.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
	public class TrackEntry
	{
		public string name;
		public float delay;
		public float time;
	}

	public class AnimationState
	{
		public const float clip_seconds = 0.5f;
		readonly Dictionary<int, TrackEntry> current = new Dictionary<int, TrackEntry>();
		readonly Dictionary<int, List<TrackEntry>> queued = new Dictionary<int, List<TrackEntry>>();

		public TrackEntry SetAnimation(int track, string name, bool loop)
		{
			var entry = new TrackEntry { name = name };
			current[track] = entry;
			queue(track).Clear();
			return entry;
		}

		/// <summary>Plays after the one before it: after delay seconds, or at its end when delay is 0 or less.</summary>
		public TrackEntry AddAnimation(int track, string name, bool loop, float delay)
		{
			var entry = new TrackEntry { name = name, delay = delay };
			if (!current.ContainsKey(track)) current[track] = entry;
			else queue(track).Add(entry);
			return entry;
		}

		public void ClearTracks()
		{
			current.Clear();
			queued.Clear();
		}

		/// <summary>The name of the animation playing on the track, or null.</summary>
		public string current_name(int track)
		{
			TrackEntry entry;
			return current.TryGetValue(track, out entry) ? entry.name : null;
		}

		public void update(float delta)
		{
			foreach (var track in new List<int>(current.Keys))
			{
				var entry = current[track];
				entry.time += delta;
				var next = queue(track);
				while (next.Count > 0)
				{
					float start = next[0].delay > 0 ? next[0].delay : clip_seconds + next[0].delay;
					if (entry.time < start) break;
					next[0].time = entry.time - start;
					entry = next[0];
					next.RemoveAt(0);
				}
				current[track] = entry;
			}
		}

		List<TrackEntry> queue(int track)
		{
			if (!queued.ContainsKey(track)) queued[track] = new List<TrackEntry>();
			return queued[track];
		}
	}

	public class Skeleton
	{
		public float a = 1;
		public string skin;
		public readonly Dictionary<string, string> attachments = new Dictionary<string, string>();

		public void SetSkin(string name) { skin = name; }
		public void SetToSetupPose() { attachments.Clear(); }
		public void SetAttachment(string slot, string attachment) { attachments[slot] = attachment; }
	}
}

namespace Spine.Unity
{
	public class SkeletonAnimation : MonoBehaviour
	{
		public Spine.AnimationState state = new Spine.AnimationState();
		public Spine.Skeleton skeleton = new Spine.Skeleton();

		/// <summary>The animation on track 0; setting it plays that one in a loop.</summary>
		public string AnimationName
		{
			get { return state.current_name(0); }
			set { state.SetAnimation(0, value, true); }
		}

		void Update() { state.update(Time.deltaTime); }
	}
}

namespace Spine.Unity.Modules
{
	public class SkeletonGhost : MonoBehaviour
	{
		public bool ghostingEnabled = true;
	}
}
