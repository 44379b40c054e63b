/*
 * Registers a "cube" debug-console command that spawns a cube primitive at the world origin.
 */
using IngameDebugConsole;
using UnityEngine;

public class TestScript : MonoBehaviour
{
    [ConsoleMethod( "cube", "Creates a cube at specified position", new string[] { } )]
    public static void CreateCubeAt()
    {
        GameObject cube = GameObject.CreatePrimitive( PrimitiveType.Cube );
        // No arguments are taken, so every cube lands at the origin.
        cube.transform.position = Vector3.zero;
    }
}
