/*
 * Buffer bundle handed to MeshGeneratorDelegate callbacks: vertex count, positions, UVs, colors
 * and the generator.
 */
using UnityEngine;

namespace Spine.Unity {
	public delegate void MeshGeneratorDelegate (MeshGeneratorBuffers buffers);

	public struct MeshGeneratorBuffers {
		public int vertexCount;
		public Vector3[] vertexBuffer;
		public Vector2[] uvBuffer;
		public Color32[] colorBuffer;
		
		public MeshGenerator meshGenerator;
	}
}
