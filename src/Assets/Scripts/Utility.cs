/*
 * Random helpers and a mapping from velocity to a four-way facing code.
 */
using UnityEngine;

public static class Utility
{
    public static int GenerateIntFromVector(Vector3 velocity)
    {
            float xComponent = Vector3.Dot(Vector3.right, velocity.normalized);
            float zComponent = Vector3.Dot(Vector3.forward, velocity.normalized);
        
            // The larger axis wins, ties going to z: (1, 0, -3) gives 3, and zero velocity also
            // gives 3.
            if (Mathf.Abs(xComponent) > Mathf.Abs(zComponent))    
                return velocity.x > 0 ? 2 : 4;
            else
                return velocity.z > 0 ? 1 : 3;
    }

    public static int GenerateRandomIntBetween(int minimum, int maximum)
    {
        // Integer Random.Range excludes its maximum, so adding 1 makes both bounds reachable.
        return Random.Range(minimum, maximum + 1);
    }

    public static float GenerateRandomFloatBetween(float minimum, float maximum)
    {
        return Random.Range(minimum, maximum);
    }

    public static bool GenerateBoolean()
    {
        return GenerateRandomIntBetween(0, 1) == 0;
    }
}
