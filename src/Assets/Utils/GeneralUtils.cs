/*
 * GetHitTriangleCenter averages the hit triangle's three corners and maps the result to world
 * space; its cast needs a hit on a MeshCollider. Corners (1,1,1), (1,-1,-1) and (-1,1,-1) average
 * to (0.33,0.33,-0.33). ChangeMagnitude keeps the direction and sets the length.
 */
using UnityEngine;

namespace Assets.Utils
{
    public static class GeneralUtils
    {
        public static Vector3 GetHitTriangleCenter(RaycastHit hit)
        {
            var mesh = ((MeshCollider)hit.collider).sharedMesh;
            var first = hit.triangleIndex * 3;
            var center = (mesh.vertices[mesh.triangles[first]] + mesh.vertices[mesh.triangles[first + 1]] + mesh.vertices[mesh.triangles[first + 2]]) / 3;
            return hit.collider.transform.TransformPoint(center);
        }

        public static Vector3 ChangeMagnitude(Vector3 vector, float magnitude)
        {
            return vector.normalized * magnitude;
        }
    }
}
