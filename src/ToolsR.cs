/*
 * Static helpers for distance on the ground plane and for spawning a prefab across a set of
 * points.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using PreviewLabs;

public class ToolsR
{

    public static float Distance2Pos(Vector3 pos1, Vector3 pos2){
	
        // Vector3 is a struct, so this flattens only the local copies, never the caller's vectors.
        pos1.y = pos2.y = 0;
        return Vector3.Distance(pos1, pos2);
    }

    // Places count copies of pref at the spawn points in turn.
    public static void Spawn(GameObject pref, int count, Transform[] points){
        for (int i = 0; i < count; i++) {
            // With count 5 and 3 points, the indices used are 0, 1, 2, 0, 1. An empty array makes
            // the modulo divide by zero.
            Object.Instantiate(pref, points[i % points.Length].position, points[i % points.Length].rotation);
        }
    }

}
