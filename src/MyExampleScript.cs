/*
 * Unity component holding a public int array and string, each with a default value.
 */
using UnityEngine;

public class MyExampleScript : MonoBehaviour {
    public int[] intArray = new int[] { 1, 2, 3, 4, 5 };
    public string myString = "myString";
}
