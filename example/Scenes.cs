// The example's scenes, built in code as Unity would load them: each object with the fields an
// inspector would set. Art is blank: placeholder sprites, clips and animator controllers that
// carry only a name.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.scenes[0] = Splash;
        Engine.scenes[5] = Loading;
    }

    /// <summary>Scene 0: the splash fades, then loads the menu.</summary>
    static void Splash()
    {
        GameObject splash = Make("Splash", null, 0f, 0f);
        splash.AddComponent<Image>().sprite = Art<Sprite>("splash");
        GameObject logo = Make("Logo", splash, 0f, 0f);
        logo.AddComponent<Image>().sprite = Art<Sprite>("logo");
        logo.SetActive(false);
        DUCt fade = splash.AddComponent<DUCt>();
        fade.zastimer = 3f;
        fade.zastavka = logo;
    }

    /// <summary>Scene 5: loads the scene numbered GameLevel.</summary>
    static void Loading()
    {
        GameObject loading = Make("Loading", null, 0f, 0f);
        loading.AddComponent<Image>().sprite = Art<Sprite>("loading");
        loading.AddComponent<DownLoad>();
    }

    static GameObject Make(string name, GameObject parent, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    static T Art<T>(string name) where T : UnityEngine.Object, new()
    {
        return new T { name = name };
    }
}
