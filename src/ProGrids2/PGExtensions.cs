/*
 * Extension helpers: a reference search over a Transform array, a sum of vector components, and a
 * camera view test.
 */
namespace ProGrids2{
    using UnityEngine;

    public static class PGExtensions
    {
        public static bool Contains(this Transform[] t_arr, Transform t)
        {
            for(int i = 0; i < t_arr.Length; i++)
            {
                if(t_arr[i] == t)
                    return true;
            }
            return false;
        }

        public static float Sum(this Vector3 v)
        {
            return v.x + v.y + v.z;
        }

        public static bool InFrustum(this Camera cam, Vector3 point)
        {
            var vp = cam.WorldToViewportPoint(point);

            // Viewport x and y within 0..1 are on screen; z of at least 0 means the point is not
            // behind the camera.
            return vp.x >= 0 && vp.x <= 1 && 
                   vp.y >= 0 && vp.y <= 1 && 
                   vp.z >= 0;
        }
    }
}
