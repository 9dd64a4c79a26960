// Stand-in for the game engine (UnityEngine): Transform (position, rotation and scale, local and composed from the parents). Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; } = Vector3.zero;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		// Setting the parent keeps the world position and rotation; it can activate or deactivate the object.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (value == parentTransform)
					return;
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				List<KeyValuePair<GameObject, bool>> before = Engine.ActiveStates(gameObject);
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
				Engine.ApplyActiveStates(before);
			}
		}

		// Detaches from the parent without keeping anything (when destroyed).
		internal void Detach()
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = null;
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		// A point in this transform's space to world space.
		Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * Vector3.Scale(Scale(), point);
		}

		Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = Quaternion.Inverse(rotation) * (point - position);
			Vector3 s = Scale();
			return new Vector3(Divide(p.x, s.x), Divide(p.y, s.y), Divide(p.z, s.z));
		}

		// The scale composed from the parents (no skew).
		Vector3 Scale()
		{
			return parentTransform == null ? localScale : Vector3.Scale(parentTransform.Scale(), localScale);
		}

		static float Divide(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		// Moves along the transform's own axes.
		public void Translate(Vector3 translation)
		{
			position = position + TransformDirection(translation);
		}

		// Turns by euler angles (degrees) around the transform's own axes.
		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles);
		}

		// Turns so that forward points at the target, keeping up as the world's up.
		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.sqrMagnitude > 0f)
				rotation = Quaternion.LookRotation(direction, Vector3.up);
		}

		// The direct child of that name, or null.
		public Transform Find(string name)
		{
			foreach (Transform child in children)
				if (child.gameObject.name == name)
					return child;
			return null;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}
	}
}
