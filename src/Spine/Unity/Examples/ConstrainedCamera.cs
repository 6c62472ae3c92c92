/*
 * Each frame, after the regular updates, eases this camera toward the target plus offset, with
 * each axis clamped into the min–max box.
 */
using UnityEngine;

namespace Spine.Unity.Examples {
	public class ConstrainedCamera : MonoBehaviour {
		public Transform target;
		public Vector3 offset;
		public Vector3 min;
		public Vector3 max;
		public float smoothing = 5f;

		void LateUpdate () {
			Vector3 targetCamPos = target.position + offset;

			targetCamPos.x = Mathf.Clamp(targetCamPos.x, min.x, max.x);
			targetCamPos.y = Mathf.Clamp(targetCamPos.y, min.y, max.y);
			targetCamPos.z = Mathf.Clamp(targetCamPos.z, min.z, max.z);
			// Closes smoothing × deltaTime of the remaining gap per frame, about 8% at 5 and 60
			// fps.
			transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
		}
	}
}
