/*
 * Holds one flag that GameLogicScript sets while an answer is being judged.
 */
using UnityEngine;

[System.Serializable]
public class ButtonLogicScript : MonoBehaviour
{
	public bool touched;
}
