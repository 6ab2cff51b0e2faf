// Stands in for BepInEx, UnityEngine and the game.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BepInEx
{
    public class BepInPlugin : System.Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin : MonoBehaviour;
}

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public float sqrMagnitude => x * x + y * y + z * z;
    }
    public class Transform { public Vector3 position; }
    public class MonoBehaviour
    {
        public Transform transform = new();
        public MonoBehaviour child;
        /// <summary>
        /// Returns only the one child field cast to T, or null; Unity's version also checks the
        /// object itself and searches all of its descendants.
        /// </summary>
        public T GetComponentInChildren<T>() where T : MonoBehaviour => child as T;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class Button : MonoBehaviour;
}

public class Location { public string locationName; public Transform mapLocator; }
public class Bed : MonoBehaviour { public string BuilderID; }
public class WorldScene
{
    public static WorldScene code = new();
    public List<Location> locationsList = new();
    public List<Bed> Beds = new();
}
public class WorldManager { public bool IsSpawnPointShared; }
public class SaveManager { public string CurrentCharacterGuid; }
public class Mainframe
{
    public static Mainframe code = new();
    public WorldManager WorldManager = new();
    public SaveManager SaveManager = new();
}
public class UIDeath
{
    public List<Button> InteractBtns = new();
    public void Open()
    {
        foreach (var bed in WorldScene.code.Beds)
        {
            InteractBtns.Add(new Button { child = new Text { text = "Bed" } });
        }
    }
}
