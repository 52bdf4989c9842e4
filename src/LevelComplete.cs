/*
 * Keeps a static cash amount that Program may preset from its second argument.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

	public static int cash;
}
