using UnityEngine;

public class LevelComplete : MonoBehaviour {

    // The cash the last level paid.
    public static int b;
}
