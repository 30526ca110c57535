/*
 * Serializable bullet counter, raised by digging and spent by firing.
 */
using UnityEngine;

[System.Serializable]
public class Statistics
{
	public int collectedBullets;
}
