using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a test on an empty engine with the example's scene builders registered.
static class Host
{
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
    }

    // Loads the Level scene with level n selected and runs its Awake and Start.
    public static GamePlay Level(int n)
    {
        Start();
        GameManager.Instance.selected_Level = n;
        SceneManager.LoadScene("Level");
        Engine.Step(0.02f);
        Engine.Step(0.02f);
        return Object.FindObjectOfType<GamePlay>();
    }

    // A scene object that physics hands to the scripts as the other collider.
    public static Collider Thing(string name, string tag = "Untagged")
    {
        GameObject thing = new GameObject(name);
        thing.tag = tag;
        return thing.AddComponent<BoxCollider>();
    }
}
