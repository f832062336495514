// Stand-in for the game engine's UnityEngine library (not the engine): the built-in components the
// game's scripts use. They keep their state and record what they were asked to do; nothing is
// simulated, rendered or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Impulse }

	public sealed class AudioClip : Object { }

	public sealed class Texture : Object { }

	public sealed class Material : Object
	{
		public Texture mainTexture;
	}

	public sealed class AudioSource : Behaviour
	{
		float sourceVolume = 1;
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		/// <summary>Every clip that Play or PlayOneShot sounded, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public float volume { get { return sourceVolume; } set { sourceVolume = Math.Clamp(value, 0f, 1f); } }

		public void Play() { isPlaying = true; played.Add(clip); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { played.Add(oneShot); }
	}

	public sealed class Animation : Behaviour
	{
		/// <summary>The clip playing now, or null.</summary>
		public string playing;
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop() { playing = null; }
	}

	public sealed class Camera : Behaviour { }

	public sealed class Renderer : Component
	{
		Material ownMaterial;
		public bool enabled = true;
		public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		/// <summary>An impulse on a body of mass 1 changes its velocity by the force.</summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
	}

	public static class Physics
	{
		public static Vector3 gravity;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction / direction.magnitude; }
	}

	public struct RaycastHit
	{
		public Vector3 normal;
	}

	public sealed class Collider : Component
	{
		public bool isTrigger;

		/// <summary>Hits the plane through this collider's position that faces its up.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 normal = transform.up;
			float facing = Vector3.Dot(normal, ray.direction);
			if (Math.Abs(facing) < 1e-6f) return false;
			float distance = Vector3.Dot(normal, transform.position - ray.origin) / facing;
			if (distance < 0 || distance > maxDistance) return false;
			hitInfo.normal = normal;
			return true;
		}
	}

	/// <summary>What OnCollisionEnter receives: the other object's collider.</summary>
	public sealed class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }
		public readonly Collider collider;
		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public sealed class GUIText : Behaviour
	{
		public string text;
	}

	public sealed class GUITexture : Behaviour
	{
		/// <summary>Pixel rectangle, offset by the object's position taken as a screen fraction.</summary>
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return new Rect(pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}
}
