#if !(UNITY_5_0 || UNITY_5_1 || UNITY_5_2 || UNITY_5_3_OR_NEWER)
#define IS_UNITY_4x
#endif

using UnityEngine;

namespace Spine.Unity.Examples {
	public enum SpineBeginnerBodyState {
		Idle, Running, Jumping
	}
}
