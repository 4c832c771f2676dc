// Issue 12: the sample and test scenes' scripts run (scenes as play/ registers them for `samples`).
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SampleTests
{
    static string Open(string scene, string dir = null)
    {
        dir = Fresh.Save(dir);
        Player.RegisterSamples();
        SceneManager.LoadScene(scene);
        Engine.Frame();
        return dir;
    }

    // Destroys the scene so OnDestroy runs (ES2UniqueID keeps a static list), as closing the player would.
    static void Close()
    {
        foreach (GameObject g in Engine.RootObjects.ToList()) Object.Destroy(g);
        Engine.Frame();
    }

    static string Text(string path) => GameObject.Find(path).GetComponent<Text>().text;

    [Fact]
    public void UniqueObjectsAreSavedAtQuitAndLoadedAtStart()
    {
        string dir = Open("ES2_UniqueObjects");
        for (int i = 0; i < 300; i++) Engine.Frame();
        int count = UniqueObjectManager.TrackedObjects.Count;
        string[] names = UniqueObjectManager.TrackedObjects.Select(g => g.name).ToArray();
        Assert.InRange(count, 1, 10);
        Application.Quit();
        Close();
        Assert.Equal(count, ES2.Load<int>("createdObjectsFile.txt?tag=createdObjectCount"));
        Assert.True(File.Exists(Path.Combine(dir, "sceneObjectsFile.txt")));

        Open("ES2_UniqueObjects", dir);
        Assert.Equal(names.Select(n => n.Replace("(Clone)", "")), UniqueObjectManager.TrackedObjects.Select(g => g.name.Replace("(Clone)", "")));
        Close();
    }

    [Fact]
    public void PrefabCopiesAreSavedAndLoaded()
    {
        string dir = Open("ES2_Prefabs");
        var mgr = GameObject.Find("PrefabManager").GetComponent<PrefabManager>();
        MethodInfo create = typeof(PrefabManager).GetMethod("CreateRandomPrefab", BindingFlags.Instance | BindingFlags.NonPublic);
        create.Invoke(mgr, null); create.Invoke(mgr, null);
        Vector3 pos = GameObject.Find("Cube(Clone)").transform.localPosition;
        Application.Quit();
        Close();

        Open("ES2_Prefabs", dir);
        var copies = Engine.RootObjects.Where(g => g.name == "Cube(Clone)").ToList();
        Assert.Equal(2, copies.Count);
        Assert.Equal(pos, copies[0].transform.localPosition);
    }

    [Fact]
    public void TextureGoesUpToTheLocalFolderAndDownOnReload()
    {
        string dir = Open("ES2_WebTexture");
        Assert.True(File.Exists(Path.Combine(dir, "ES2Web", "textureFile.txt")));
        Assert.Null(GameObject.Find("BlankObject").GetComponent<Renderer>().material.mainTexture);
        SceneManager.LoadScene("ES2_WebTexture");
        Engine.Frame();
        var tex = (Texture2D)GameObject.Find("BlankObject").GetComponent<Renderer>().material.mainTexture;
        Assert.Equal(new byte[] { 0, 255, 255, 0 }, tex.GetRawTextureData());
    }

    [Fact]
    public void DemoSetsTheAnimatorAndSwitchesToMoveOutAfterTheCooldown()
    {
        Open("GUIAnim_Demo");
        Assert.Equal(1f, GUIAnimSystemFREE.Instance.m_GUISpeed);
        Assert.False(GUIAnimSystemFREE.Instance.m_AutoAnimation);
        var demo = GameObject.Find("Demo").GetComponent<Demo>();
        FieldInfo timer = typeof(Demo).GetField("m_Timer", BindingFlags.Instance | BindingFlags.NonPublic);
        timer.SetValue(demo, 4f); // what the MoveIn button sets (an OnGUI button: no console click)
        Player.Do("wait 4.1");
        Assert.False((bool)typeof(Demo).GetField("m_IsMoveIn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(demo));
    }

    [Fact]
    public void SkyboxKeysCycleThePresets()
    {
        Open("FantasySkybox");
        Engine.RunUntilIdle();
        Assert.Equal("01 of 04", Text("Text_ItemNum"));
        Assert.Equal("Night", Text("Text_Details"));
        Player.Do("key E");
        Engine.Frame();
        Assert.Equal("02 of 04", Text("Text_ItemNum"));
        Assert.Equal("Sky_Day", RenderSettings.skybox.name);
        Assert.True(GameObject.Find("SkyboxController").transform.Find("Light_Day").gameObject.activeSelf);
        Player.Do("key Q"); Engine.Frame();
        Player.Do("key Q"); Engine.Frame();
        Assert.Equal("04 of 04", Text("Text_ItemNum"));
    }

    [Fact]
    public void SystemUiTestCountsClicks()
    {
        Open("Test_SystemUI");
        Player.Do("click ButtonAdd");
        Player.Do("click ButtonAdd");
        Assert.Equal("2了", Text("TestPanel/Text"));
        Player.Do("click ButtonClose");
        Assert.Equal("2了", Text("TestPanel/Text"));
    }

    [Fact]
    public void AchievementPopupShowsA001AndCloses()
    {
        Open("Test_AchPopup");
        Engine.RunUntilIdle();
        Assert.Contains("吸血鬼之王", Player.Screen());
        Player.Do("wait 2");
        Assert.DoesNotContain("UI_Pop_GetAchShow", Player.Screen());
    }
}
