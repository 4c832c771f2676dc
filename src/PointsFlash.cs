/*
 * Hides this object's children one per step from the last toward the front, then shows them again
 * front to back, stepping after a random number of frames.
 */
using System.Collections.Generic;
using UnityEngine;

public class PointsFlash : MonoBehaviour
{
    List<Transform> teile = new List<Transform>();
    void Start()
    {
        foreach (Transform te in transform)
        {
            teile.Add(te);
        }
    }
    int aktuelles;
    int zuletzt_gewechselt;
    bool richtung;
    /// <summary>
    /// With four children, hiding takes indices 3, 2, 1 and showing takes 1, 2, 3; each pass ends
    /// after Count - 1 steps.
    /// </summary>
    void Wechseln()
    {
        GameObject obj;

        if (richtung == false)
        {
            obj = teile[teile.Count - aktuelles - 1].gameObject;
            obj.SetActive(false);
        }
        else
        {
            obj = teile[teile.Count - (teile.Count - aktuelles - 1)].gameObject;
            obj.SetActive(true);
        }

        aktuelles++;
        if (aktuelles == teile.Count - 1)
        {
            aktuelles = 0;
            richtung = !richtung;
        }

    }
    void Update()
    {
        zuletzt_gewechselt++;
        // Redrawn every frame; integer Range excludes 12, giving 3 to 11.
        int zufall_intervall = Random.Range(3, 12);
        if (zuletzt_gewechselt > zufall_intervall)
        {
            Wechseln();
            zuletzt_gewechselt = 0;
        }
    }

}
