/*
 * Turns the meshes under a GameObject into line wireframes by giving each renderer a mesh copy
 * whose triangles become edge pairs. ToWireFrame runs the skinned-mesh pass and then the
 * plain-mesh pass. ToWireFrameAtType gathers one renderer type and sends the array to the matching
 * converter. Both converters copy the mesh before editing it, so the shared mesh asset keeps its
 * triangles.
 */
namespace Next.Rendering
{
    using UnityEngine;

    public static class WireFrameRenderer
    {
        public static void ToWireFrameAtType<T>(this GameObject target, bool includeInactive = false)
            where T : Renderer
        {
            var renderers = target.GetComponentsInChildren<T>(includeInactive);
            if (renderers == null || renderers.Length == 0)
            {
                return;
            }

            // The array's runtime type follows T, so a T of plain Renderer matches neither branch
            // and nothing is converted.
            if (renderers is SkinnedMeshRenderer[])
            {
                (renderers as SkinnedMeshRenderer[]).ToWireFrameFromSkinnedMeshRenderer();
            }
            else if (renderers is MeshRenderer[])
            {
                (renderers as MeshRenderer[]).ToWireFrameFromMeshRenderer();
            }
        }

        public static void ToWireFrame(this GameObject target, bool includeInactive = false)
        {
            target.ToWireFrameAtType<SkinnedMeshRenderer>(includeInactive);
            target.ToWireFrameAtType<MeshRenderer>(includeInactive);
        }

        private static void ToWireFrameFromSkinnedMeshRenderer(this SkinnedMeshRenderer[] renderers)
        {
            if (renderers == null || renderers.Length == 0)
            {
                return;
            }

            SkinnedMeshRenderer target = null;

            for (int i = 0, imax = renderers.Length; i < imax; ++i)
            {
                target = renderers[i];
                // The copy is assigned back so that only this renderer draws the line topology.
                var mesh = Object.Instantiate(target.sharedMesh);
                target.sharedMesh = mesh;
                for (int j = 0; j < target.sharedMesh.subMeshCount; ++j)
                {
                    target.sharedMesh.SetIndices(ConvertLineIndices(mesh.GetTriangles(j)), MeshTopology.Lines, j);
                }
            }
        }

        private static void ToWireFrameFromMeshRenderer(this MeshRenderer[] renderers)
        {
            if (renderers == null || renderers.Length == 0)
            {
                return;
            }

            MeshRenderer target = null;

            for (int i = 0, imax = renderers.Length; i < imax; ++i)
            {
                target = renderers[i];
                // A MeshRenderer draws the mesh held by the MeshFilter on the same object, so that
                // filter's mesh is copied.
                var filter = target.GetComponent<MeshFilter>();
                var mesh = Object.Instantiate(filter.sharedMesh);
                filter.sharedMesh = mesh;
                // Only submesh 0 is rewritten here, so any further submeshes keep triangle
                // topology.
                var triangles = filter.sharedMesh.GetTriangles(0);
                filter.sharedMesh.SetIndices(ConvertLineIndices(triangles), MeshTopology.Lines, 0);
            }
        }

        /// <summary>
        /// Each triangle (a,b,c) becomes edges a-b, b-c and c-a, so 3 indices yield 6: {0,1,2}
        /// gives {0,1,1,2,2,0}, and an edge shared by two triangles is written twice.
        /// </summary>
        private static int[] ConvertLineIndices(this int[] triangles)
        {
            var lineIndices = new int[triangles.Length * 2];
            var index = 0;
            for (int i = 0; i < triangles.Length; i += 3)
            {
                lineIndices[index++] = triangles[i + 0];
                lineIndices[index++] = triangles[i + 1];
                lineIndices[index++] = triangles[i + 1];
                lineIndices[index++] = triangles[i + 2];
                lineIndices[index++] = triangles[i + 2];
                lineIndices[index++] = triangles[i + 0];
            }

            return lineIndices;
        }
    }
}
