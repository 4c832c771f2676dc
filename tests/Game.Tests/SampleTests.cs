// The sample and test scenes' scripts run (scenes as play/ registers them for `samples`).
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SampleTests
{
    /// <summary>
    /// Loads a scene on a fresh save folder, or on a given one to read back earlier saves, and runs
    /// one frame before the test inspects it. It returns the folder in use.
    /// </summary>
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
        // Runs 300 frames before the tracked objects are counted; the count must then lie between
        // 1 and 10.
        for (int i = 0; i < 300; i++) Engine.Frame();
        int count = UniqueObjectManager.TrackedObjects.Count;
        string[] names = UniqueObjectManager.TrackedObjects.Select(g => g.name).ToArray();
        Assert.InRange(count, 1, 10);
        // Quitting and then destroying the scene must write the saves. The count is read back from
        // the createdObjectCount tag, and sceneObjectsFile.txt must exist in the folder.
        Application.Quit();
        Close();
        Assert.Equal(count, ES2.Load<int>("createdObjectsFile.txt?tag=createdObjectCount"));
        Assert.True(File.Exists(Path.Combine(dir, "sceneObjectsFile.txt")));

        // Reopening on the same folder must rebuild the same objects in the same order. The
        // (Clone) suffix is stripped before the names are compared.
        Open("ES2_UniqueObjects", dir);
        Assert.Equal(names.Select(n => n.Replace("(Clone)", "")), UniqueObjectManager.TrackedObjects.Select(g => g.name.Replace("(Clone)", "")));
        Close();
    }

    [Fact]
    public void PrefabCopiesAreSavedLoadedAndDeleted()
    {
        string dir = Open("ES2_Prefabs");
        // Creates one random cube, then clicks the first element that Player.Screen numbers.
        Player.Do("click Create Random Cube"); Player.Do("click 1");
        Vector3 pos = GameObject.Find("Cube(Clone)").transform.localPosition;
        Application.Quit();
        Close();

        Open("ES2_Prefabs", dir);
        var copies = Engine.RootObjects.Where(g => g.name == "Cube(Clone)").ToList();
        // After the reload two cube copies are roots, and the first sits where the cube was before
        // quitting.
        Assert.Equal(2, copies.Count);
        Assert.Equal(pos, copies[0].transform.localPosition);
        // Deleting removes SavedPrefabs.txt and every cube copy from the scene.
        Player.Do("click Delete Saved Cube");
        Assert.False(File.Exists(Path.Combine(dir, "SavedPrefabs.txt")));
        Assert.Null(GameObject.Find("Cube(Clone)"));
    }

    [Fact]
    public void TextureGoesUpToTheLocalFolderAndDownOnReload()
    {
        string dir = Open("ES2_WebTexture");
        // The first load writes the texture file under ES2Web but leaves the material without a
        // texture. Loading the scene again must read back the exact four raw bytes.
        Assert.True(File.Exists(Path.Combine(dir, "ES2Web", "textureFile.txt")));
        Assert.Null(GameObject.Find("BlankObject").GetComponent<Renderer>().material.mainTexture);
        SceneManager.LoadScene("ES2_WebTexture");
        Engine.Frame();
        var tex = (Texture2D)GameObject.Find("BlankObject").GetComponent<Renderer>().material.mainTexture;
        Assert.Equal(new byte[] { 0, 255, 255, 0 }, tex.GetRawTextureData());
    }

    [Fact]
    public void DemoButtonSwitchesBetweenMoveInAndMoveOutAfterTheCooldown()
    {
        Open("GUIAnim_Demo");
        // The demo starts at speed 1 with auto animation off.
        Assert.Equal(1f, GUIAnimSystemFREE.Instance.m_GUISpeed);
        Assert.False(GUIAnimSystemFREE.Instance.m_AutoAnimation);
        Player.Do("click MoveIn");
        Player.Do("wait 1");
        Assert.DoesNotContain("GUI/Move", Player.Screen());   // hidden for the 4 s after a click
        // At 4.1 s after the click only MoveOut is offered. Clicking it shows MoveIn again once a
        // further 4.1 s have passed.
        Player.Do("wait 3.1");
        Assert.Equal("1. GUI/MoveOut [button]", Player.Screen());
        Player.Do("click 1");
        Player.Do("wait 4.1");
        Assert.Equal("1. GUI/MoveIn [button]", Player.Screen());
    }

    [Fact]
    public void SkyboxKeysCycleThePresets()
    {
        Open("FantasySkybox");
        // E steps from preset 1 to 2 (Sky_Day, with Light_Day active); two Q presses from 2 pass
        // back through 1 and wrap round to 4.
        Assert.Equal("01 of 04", Text("Text_ItemNum"));
        Assert.Equal("Night", Text("Text_Details"));
        Player.Do("key E");
        Assert.Equal("02 of 04", Text("Text_ItemNum"));
        Assert.Equal("Sky_Day", RenderSettings.skybox.name);
        Assert.True(GameObject.Find("SkyboxController").transform.Find("Light_Day").gameObject.activeSelf);
        Player.Do("key Q"); Player.Do("key Q");
        Assert.Equal("04 of 04", Text("Text_ItemNum"));
    }

    [Fact]
    public void SystemUiTestCountsClicks()
    {
        Open("Test_SystemUI");
        // Two clicks show a count of 2, and closing the panel leaves that text unchanged.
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
        // Runs until idle so the achievement pop-up's text is on screen; 2 s later the pop-up is
        // gone.
        Engine.RunUntilIdle();
        Assert.Contains("吸血鬼之王", Player.Screen());
        Player.Do("wait 2");
        Assert.DoesNotContain("UI_Pop_GetAchShow", Player.Screen());
    }
}
