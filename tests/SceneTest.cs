using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene "a1", empty PlayerPrefs and a seeded Random, and does
/// Unity's part: makes objects, runs frames, sends clicks and contacts.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Time.time = 0;
        AudioListener.volume = 1;
        Screen.orientation = ScreenOrientation.Unknown;
        Social.reported.Clear();
        SceneManager.scenes.Clear();
        SceneManager.LoadScene("a1");
        Random.InitState(7);
    }

    protected static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.transform.position = new Vector3(x, y);
        obj.AddComponent<Collider2D>();
        return obj;
    }

    protected static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static Component Add(GameObject obj, System.Type type)
    {
        return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);
    }

    protected static Player Hud(GameObject player)
    {
        Player hud = player.AddComponent<Player>();
        hud.CountText = Add<UnityEngine.UI.Text>("coins");
        hud.Count2Text = Add<UnityEngine.UI.Text>("diamonds");
        hud.WaterText = Add<UnityEngine.UI.Text>("water");
        hud.LifeText = Add<UnityEngine.UI.Text>("life");
        return hud;
    }

    protected static GameObject Ui(string name)
    {
        return Add<UnityEngine.UI.Image>(name).gameObject;
    }

    /// <summary>
    /// A contact as the host reports it: each object gets the other's collider.
    /// </summary>
    protected static void Touch(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
    {
        a.SendMessage(message, b.GetComponent<Collider2D>());
        b.SendMessage(message, a.GetComponent<Collider2D>());
    }

    /// <summary>
    /// Gives a loader its loading screen, bar and text, under the names that all loaders use.
    /// </summary>
    protected static T Loader<T>(T loader) where T : MonoBehaviour
    {
        loader.GetType().GetField("LoadingScreen0").SetValue(loader, Add<UnityEngine.UI.Image>("loading screen"));
        loader.GetType().GetField("LoadingBar").SetValue(loader, Add<UnityEngine.UI.Image>("loading bar"));
        loader.GetType().GetField("LoadingText").SetValue(loader, Add<UnityEngine.UI.Text>("loading text"));
        return loader;
    }

    protected static void Frames(int count)
    {
        PlayerLoop.Run(count);
    }

    protected static List<GameObject> Named(string name)
    {
        return GameObject.scene.FindAll(obj => obj.name == name);
    }
}
