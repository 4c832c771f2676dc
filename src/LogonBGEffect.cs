/*
 * Animates child UI Images by counting Update calls rather than elapsed time, so its pace follows
 * the frame rate. Start finds three layer images and four main images under this object, then
 * loads a black sprite, a main folder and twelve layer folders, sorting the layer folders by
 * letter and stage. Each frame, Update advances a 0–700 cycle counter and a 0–30 swap counter. The
 * cycle counter selects one of four stages, during which SwapLayerSprites redraws one layer at a
 * time with a random frame, while UpdateMainImages reveals the main images one by one and then
 * blanks the layers until the cycle restarts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class LogonBGEffect : MonoBehaviour 
{
    /// <summary>
    /// Order matters: layer 0, 1 and 2 are driven by groups A, B and C respectively in
    /// SwapLayerSprites.
    /// </summary>
    List<Transform> layerImages = new List<Transform>();
    List<Transform> mainImages = new List<Transform>();
    /// <summary>
    /// Indexed by stage 0–3, so entry 2 holds the frames of folder 03 for layer A.
    /// </summary>
    List<Sprite[]> groupASprites = new List<Sprite[]>();
    List<Sprite[]> groupBSprites = new List<Sprite[]>();
    List<Sprite[]> groupCSprites = new List<Sprite[]>();
    private Sprite[] spritesA01;
    private Sprite[] spritesA02;
    private Sprite[] spritesA03;
    private Sprite[] spritesA04;
    private Sprite[] spritesB01;
    private Sprite[] spritesB02;
    private Sprite[] spritesB03;
    private Sprite[] spritesB04;
    private Sprite[] spritesC01;
    private Sprite[] spritesC02;
    private Sprite[] spritesC03;
    private Sprite[] spritesC04;
    private Sprite[] mainSprites;
    /// <summary>
    /// Cycles 0–30, so each layer gets a new frame once every 31 Update calls.
    /// </summary>
    private int swapTick;
    /// <summary>
    /// Cycles 0–700; below 480 it selects the layer stage, and it also times the main-image
    /// reveals.
    /// </summary>
    private int cycleTick;
    private Sprite blackSprite;
    void Start () 
    {
        layerImages.Add(transform.Find("Im_A"));
        layerImages.Add(transform.Find("Im_B"));
        layerImages.Add(transform.Find("Im_C"));
        mainImages.Add(transform.Find("Im_01"));
        mainImages.Add(transform.Find("Im_02"));
        mainImages.Add(transform.Find("Im_03"));
        mainImages.Add(transform.Find("Im_04"));
        blackSprite = Resources.Load<Sprite>("Pics/UI/Effect/Black/Black");
        spritesA01 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/A/01/");
        spritesA02 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/A/02/");
        spritesA03 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/A/03/");
        spritesA04 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/A/04/");
        spritesB01 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/B/01/");
        spritesB02 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/B/02/");
        spritesB03 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/B/03/");
        spritesB04 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/B/04/");
        spritesC01 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/C/01/");
        spritesC02 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/C/02/");
        spritesC03 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/C/03/");
        spritesC04 = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/C/04/");
        mainSprites = Resources.LoadAll<Sprite>("Pics/UI/Effect/BG/Main/");
        groupASprites.Add(spritesA01);
        groupASprites.Add(spritesA02);
        groupASprites.Add(spritesA03);
        groupASprites.Add(spritesA04);
        groupBSprites.Add(spritesB01);
        groupBSprites.Add(spritesB02);
        groupBSprites.Add(spritesB03);
        groupBSprites.Add(spritesB04);
        groupCSprites.Add(spritesC01);
        groupCSprites.Add(spritesC02);
        groupCSprites.Add(spritesC03);
        groupCSprites.Add(spritesC04);
    }
    void UpdateMainImages() 
    {
        // Update increments before calling here, so 0 is reached only after the counter wraps from
        // 700; on the first pass the main images keep their starting sprites.
        if(cycleTick == 0)
        {
            for(int i = 0;i < mainImages.Count;i ++)
            {
                mainImages[i].GetComponent<Image>().sprite = blackSprite;
            }
        }
        else if(cycleTick == 120)
        {
            mainImages[0].GetComponent<Image>().sprite = mainSprites[0];
        }
        else if(cycleTick == 240)
        {
            mainImages[1].GetComponent<Image>().sprite = mainSprites[1];
        }
        else if(cycleTick == 360)
        {
            mainImages[2].GetComponent<Image>().sprite = mainSprites[2];
        }
        else if(cycleTick == 480)
        {
            mainImages[3].GetComponent<Image>().sprite = mainSprites[3];
        }
        else if(cycleTick > 480)
        {
            for(int i = 0;i < layerImages.Count;i ++)
            {
                layerImages[i].GetComponent<Image>().sprite = blackSprite;
            }
        }
    }
    void Update () 
    {
        cycleTick ++;
        if(cycleTick > 700)
        {
            cycleTick = 0;
        }
        swapTick ++;
        if(swapTick > 30)
        {
            swapTick = 0;
        }
        // Each stage lasts 120 frames; from 480 onward no stage runs, so the layers are left to
        // UpdateMainImages.
        if(cycleTick < 120)
        {
            SwapLayerSprites(0);
        }
        else if(cycleTick >= 120 && cycleTick < 240)
        {
            SwapLayerSprites(1);
        }
        else if(cycleTick >= 240 && cycleTick < 360)
        {
            SwapLayerSprites(2);
        }
        else if(cycleTick >= 360 && cycleTick < 480)
        {
            SwapLayerSprites(3);
        }
        UpdateMainImages();
    }
    int RandomFrameIndex()
    {
        // The int overload excludes the upper bound, giving 0–3, so every layer folder must hold
        // at least four sprites.
        return Random.Range(0, 4);
    }
    void SwapLayerSprites(int index)
    {
        // The slots 0, 10 and 20 stagger the three layers, so each changes at a different moment
        // within the 31-frame swap period.
        if(swapTick == 0)
        {
            Sprite sprite = groupASprites[index][RandomFrameIndex()];
            layerImages[0].GetComponent<Image>().sprite = sprite;
        }
        else if(swapTick == 10)
        {
            Sprite sprite = groupBSprites[index][RandomFrameIndex()];
            layerImages[1].GetComponent<Image>().sprite = sprite;
        }
        else if(swapTick == 20)
        {
            Sprite sprite = groupCSprites[index][RandomFrameIndex()];
            layerImages[2].GetComponent<Image>().sprite = sprite;
        }
    }
}
